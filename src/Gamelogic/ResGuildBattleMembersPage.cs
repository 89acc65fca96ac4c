/*
 * Carries a ReqStatus, a list of GuildBattleMemberInfo entries, an int32 FighterNum and a
 * CurFighterList string, converting them to and from the Protocol Buffers wire format. Fields are
 * written in field-number order, with the member list between the status and FighterNum; the list
 * codec decodes each entry through GuildBattleMemberInfo.Parser. CalculateSize follows the same
 * inclusion rules as WriteTo, so the two agree. MergeFrom merges the status into an existing
 * object, appends members and overwrites the scalar fields.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Gamelogic
{
    public sealed class ResGuildBattleMembersPage : pb::IMessage
    {
        private static readonly pb::MessageParser<ResGuildBattleMembersPage> _parser = new pb::MessageParser<ResGuildBattleMembersPage>(() => new ResGuildBattleMembersPage());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<ResGuildBattleMembersPage> Parser { get { return _parser; } }

        /// <summary>Field number for the "ReqStatus" field.</summary>
        public const int ReqStatusFieldNumber = 1;
        /// <summary>
        /// Optional nested message: null means absent and is not written.
        /// </summary>
        private ReqStatus reqStatus_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ReqStatus ReqStatus {
          get { return reqStatus_; }
          set {
            reqStatus_ = value;
          }
        }

        /// <summary>Field number for the "MemberList" field.</summary>
        public const int MemberListFieldNumber = 2;
        /// <summary>
        /// Tag 18 is field 2, length-delimited; each member becomes one tagged, length-prefixed
        /// sub-message.
        /// </summary>
        private static readonly pb::FieldCodec<global::Gamelogic.GuildBattleMemberInfo> _repeated_memberList_codec
            = pb::FieldCodec.ForMessage(18, global::Gamelogic.GuildBattleMemberInfo.Parser);
        /// <summary>
        /// No setter, so the list is filled in place, and parsing appends rather than replacing.
        /// </summary>
        private readonly pbc::RepeatedField<global::Gamelogic.GuildBattleMemberInfo> memberList_ = new pbc::RepeatedField<global::Gamelogic.GuildBattleMemberInfo>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public pbc::RepeatedField<global::Gamelogic.GuildBattleMemberInfo> MemberList {
          get { return memberList_; }
        }

        /// <summary>Field number for the "FighterNum" field.</summary>
        public const int FighterNumFieldNumber = 3;
        private int fighterNum_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int FighterNum {
          get { return fighterNum_; }
          set {
            fighterNum_ = value;
          }
        }

        /// <summary>Field number for the "CurFighterList" field.</summary>
        public const int CurFighterListFieldNumber = 4;
        /// <summary>
        /// A single string, not a repeated field, and nothing here parses its contents. It starts
        /// empty and the setter rejects null.
        /// </summary>
        private string curFighterList_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string CurFighterList {
          get { return curFighterList_; }
          set {
            curFighterList_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output) {
          if (reqStatus_ != null) {
            output.WriteRawTag(10);
            output.WriteMessage(ReqStatus);
          }
          // Written whether or not the other fields are present; an empty list contributes no
          // bytes.
          memberList_.WriteTo(output, _repeated_memberList_codec);
          if (FighterNum != 0) {
            // Tag 24 is field 3 as a varint; tag 34 below is field 4 as length-delimited.
            output.WriteRawTag(24);
            output.WriteInt32(FighterNum);
          }
          if (CurFighterList.Length != 0) {
            output.WriteRawTag(34);
            output.WriteString(CurFighterList);
          }
        }

        /// <summary>
        /// Example: no status, two members each of own size 4, and FighterNum 5 give 2 × (1 + 1 +
        /// 4) = 12 bytes for the list plus 1 + 1 = 2 for FighterNum, 14 in all.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize() {
          int size = 0;
          if (reqStatus_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
          }
          size += memberList_.CalculateSize(_repeated_memberList_codec);
          if (FighterNum != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(FighterNum);
          }
          if (CurFighterList.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(CurFighterList);
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              default:
                input.SkipLastField();
                break;
              // An existing status is merged into; a new one is created only when none is held.
              case 10: {
                if (reqStatus_ == null) {
                  reqStatus_ = new ReqStatus();
                }
                input.ReadMessage(reqStatus_);
                break;
              }
              case 18: {
                // Each occurrence appends one member decoded with GuildBattleMemberInfo.Parser.
                memberList_.AddEntriesFrom(input, _repeated_memberList_codec);
                break;
              }
              case 24: {
                FighterNum = input.ReadInt32();
                break;
              }
              case 34: {
                CurFighterList = input.ReadString();
                break;
              }
            }
          }
        }
    }
}
