/*
 * Holds a status message, a room id and a list of rounds, and converts this three-level tree to
 * and from protobuf wire bytes. Each round holds a round number and a list of entries, and each
 * entry holds a user id, two strings and a record id. Every level follows the same scheme: WriteTo
 * emits fields in field-number order skipping defaults, CalculateSize counts the same bytes, and
 * MergeFrom loops over tags until the input ends. Lists are written and read through static
 * FieldCodec objects that carry each list's tag and element parser. Parsing descends into each
 * nested type through its own Parser and MergeFrom.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  public sealed class ResGetOnePersonalBResultData : pb::IMessage {
    private static readonly pb::MessageParser<ResGetOnePersonalBResultData> _parser = new pb::MessageParser<ResGetOnePersonalBResultData>(() => new ResGetOnePersonalBResultData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetOnePersonalBResultData> Parser { get { return _parser; } }

    public ResGetOnePersonalBResultData() {
    }

    /// <summary>Field number for the "reqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "knockoutRoundInfoList" field.</summary>
    public const int KnockoutRoundInfoListFieldNumber = 2;
    /// <summary>
    /// The codec fixes tag 18, (field 2 &lt;&lt; 3) | wire type 2, and the element Parser, so
    /// writing and reading the list need no per-element tag logic.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.ResGetOnePersonalBResultData.Types.PersonalBKnockoutRoundInfo> _repeated_knockoutRoundInfoList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.ResGetOnePersonalBResultData.Types.PersonalBKnockoutRoundInfo.Parser);
    /// <summary>
    /// Readonly and exposed without a setter, so callers fill or clear this list in place; it
    /// starts empty, and an empty list writes no bytes.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.ResGetOnePersonalBResultData.Types.PersonalBKnockoutRoundInfo> knockoutRoundInfoList_ = new pbc::RepeatedField<global::Gamelogic.ResGetOnePersonalBResultData.Types.PersonalBKnockoutRoundInfo>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.ResGetOnePersonalBResultData.Types.PersonalBKnockoutRoundInfo> KnockoutRoundInfoList {
      get { return knockoutRoundInfoList_; }
    }

    /// <summary>Field number for the "roomId" field.</summary>
    public const int RoomIdFieldNumber = 3;
    private int roomId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RoomId {
      get { return roomId_; }
      set {
        roomId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // ReqStatus is written only when an instance has been assigned; a null status produces no
      // field 1 at all.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Each round is written as its own tag 18 followed by a length prefix and the round's bytes,
      // in list order; nothing is written for an empty list.
      knockoutRoundInfoList_.WriteTo(output, _repeated_knockoutRoundInfoList_codec);
      if (RoomId != 0) {
        // Tag 24 is (field 3 << 3) | varint wire type 0.
        output.WriteRawTag(24);
        output.WriteInt32(RoomId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      // The list's size sums, per element, one tag byte plus the length prefix and payload; a
      // round with RoundNum 2 and no entries is 2 bytes, so it contributes 1 + 1 + 2 = 4.
      size += knockoutRoundInfoList_.CalculateSize(_repeated_knockoutRoundInfoList_codec);
      if (RoomId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoomId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Field 1 is created on first sight, and later occurrences merge into the same
            // instance.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // Each tag-18 occurrence appends one parsed round, so elements accumulate across reads
            // and any existing entries are kept.
            knockoutRoundInfoList_.AddEntriesFrom(input, _repeated_knockoutRoundInfoList_codec);
            break;
          }
          case 24: {
            RoomId = input.ReadInt32();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the ResGetOnePersonalBResultData message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// Nested message with a round number and a list of KnockInfo entries, encoded with the same
      /// rules as the outer message and used as the element type of KnockoutRoundInfoList.
      /// </summary>
      public sealed class PersonalBKnockoutRoundInfo : pb::IMessage {
        private static readonly pb::MessageParser<PersonalBKnockoutRoundInfo> _parser = new pb::MessageParser<PersonalBKnockoutRoundInfo>(() => new PersonalBKnockoutRoundInfo());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<PersonalBKnockoutRoundInfo> Parser { get { return _parser; } }

        public PersonalBKnockoutRoundInfo() {
        }

        /// <summary>Field number for the "roundNum" field.</summary>
        public const int RoundNumFieldNumber = 1;
        private int roundNum_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int RoundNum {
          get { return roundNum_; }
          set {
            roundNum_ = value;
          }
        }

        /// <summary>Field number for the "knockInfoList" field.</summary>
        public const int KnockInfoListFieldNumber = 2;
        /// <summary>
        /// Tag 18 here is field 2 of this nested message; tags are numbered per message, so it does
        /// not clash with the outer list's identical tag.
        /// </summary>
        private static readonly pb::FieldCodec<global::Gamelogic.ResGetOnePersonalBResultData.Types.PersonalBKnockoutRoundInfo.Types.KnockInfo> _repeated_knockInfoList_codec
            = pb::FieldCodec.ForMessage(18, global::Gamelogic.ResGetOnePersonalBResultData.Types.PersonalBKnockoutRoundInfo.Types.KnockInfo.Parser);
        /// <summary>
        /// Like the outer list, it is created once and only mutated in place.
        /// </summary>
        private readonly pbc::RepeatedField<global::Gamelogic.ResGetOnePersonalBResultData.Types.PersonalBKnockoutRoundInfo.Types.KnockInfo> knockInfoList_ = new pbc::RepeatedField<global::Gamelogic.ResGetOnePersonalBResultData.Types.PersonalBKnockoutRoundInfo.Types.KnockInfo>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Gamelogic.ResGetOnePersonalBResultData.Types.PersonalBKnockoutRoundInfo.Types.KnockInfo> KnockInfoList {
          get { return knockInfoList_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          if (RoundNum != 0) {
            output.WriteRawTag(8);
            output.WriteInt32(RoundNum);
          }
          // Written after RoundNum so fields stay in field-number order; each KnockInfo becomes a
          // tag 18 plus length-prefixed bytes.
          knockInfoList_.WriteTo(output, _repeated_knockInfoList_codec);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (RoundNum != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoundNum);
          }
          // The round's size is its RoundNum bytes plus, for each entry, the tag 18 byte, the
          // length prefix and the entry's own CalculateSize.
          size += knockInfoList_.CalculateSize(_repeated_knockInfoList_codec);
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              default:
                input.SkipLastField();
                break;
              case 8: {
                // RoundNum 0 is never on the wire, so a parsed round without tag 8 reads as 0.
                RoundNum = input.ReadInt32();
                break;
              }
              case 18: {
                knockInfoList_.AddEntriesFrom(input, _repeated_knockInfoList_codec);
                break;
              }
            }
          }
        }

        #region Nested types
        /// <summary>Container for nested types declared in the PersonalBKnockoutRoundInfo message type.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static class Types {
          /// <summary>
          /// Innermost message: a 64-bit user id, two strings and an integer record id, the element
          /// type of KnockInfoList.
          /// </summary>
          public sealed class KnockInfo : pb::IMessage {
            private static readonly pb::MessageParser<KnockInfo> _parser = new pb::MessageParser<KnockInfo>(() => new KnockInfo());
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static pb::MessageParser<KnockInfo> Parser { get { return _parser; } }

            public KnockInfo() {
            }

            /// <summary>Field number for the "userId" field.</summary>
            public const int UserIdFieldNumber = 1;
            private long userId_;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public long UserId {
              get { return userId_; }
              set {
                userId_ = value;
              }
            }

            /// <summary>Field number for the "userIconId" field.</summary>
            public const int UserIconIdFieldNumber = 2;
            private string userIconId_ = "";
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public string UserIconId {
              get { return userIconId_; }
              set {
                // Null is rejected, keeping the string non-null for the .Length checks in WriteTo
                // and CalculateSize.
                userIconId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
              }
            }

            /// <summary>Field number for the "name" field.</summary>
            public const int NameFieldNumber = 3;
            private string name_ = "";
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public string Name {
              get { return name_; }
              set {
                name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
              }
            }

            /// <summary>Field number for the "recordId" field.</summary>
            public const int RecordIdFieldNumber = 4;
            private int recordId_;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public int RecordId {
              get { return recordId_; }
              set {
                recordId_ = value;
              }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public void WriteTo(pb::CodedOutputStream output) {
              // UserId is a 64-bit varint behind tag 8; a 0 id is omitted like any other default.
              if (UserId != 0L) {
                output.WriteRawTag(8);
                output.WriteInt64(UserId);
              }
              if (UserIconId.Length != 0) {
                output.WriteRawTag(18);
                output.WriteString(UserIconId);
              }
              if (Name.Length != 0) {
                output.WriteRawTag(26);
                output.WriteString(Name);
              }
              if (RecordId != 0) {
                output.WriteRawTag(32);
                // Tag 32 is (field 4 << 3) | varint wire type 0.
                output.WriteInt32(RecordId);
              }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public int CalculateSize() {
              int size = 0;
              if (UserId != 0L) {
                // A large id costs more: UserId 1,000,000 needs a three-byte varint, so 4 bytes
                // with its tag.
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(UserId);
              }
              if (UserIconId.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(UserIconId);
              }
              if (Name.Length != 0) {
                // String fields cost a tag byte, a UTF-8 length prefix and the bytes: Name "abc"
                // takes 1 + 1 + 3 = 5 bytes.
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
              }
              if (RecordId != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(RecordId);
              }
              return size;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public void MergeFrom(pb::CodedInputStream input) {
              uint tag;
              while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                  default:
                    // Tags this entry does not know are skipped and discarded.
                    input.SkipLastField();
                    break;
                  case 8: {
                    // Fields may arrive in any order; each case just overwrites its own value.
                    UserId = input.ReadInt64();
                    break;
                  }
                  case 18: {
                    // ReadString decodes UTF-8 and passes through the setter, so the non-null rule
                    // also holds after parsing.
                    UserIconId = input.ReadString();
                    break;
                  }
                  case 26: {
                    Name = input.ReadString();
                    break;
                  }
                  case 32: {
                    RecordId = input.ReadInt32();
                    break;
                  }
                }
              }
            }

          }

        }
        #endregion

      }

    }
    #endregion

  }

}

#endregion Designer generated code
