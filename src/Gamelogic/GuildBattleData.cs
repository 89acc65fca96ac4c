/*
 * Describes the knockout rounds of a guild battle and a guild's apply state as protobuf messages.
 * KnockoutRoundInfo carries a round number plus a list of per-guild entries (ID, icon, name, win
 * flag), KnockoutRoundInfoList wraps a list of those rounds, and GuildBattleApplyData holds an
 * apply flag, a segment and an optional KnockoutRoundInfoList. Writing works from the outside in:
 * each parent writes its children as length-prefixed messages whose lengths come from the child's
 * CalculateSize, so every class must keep WriteTo and CalculateSize in step. Reading runs the same
 * path, with each MergeFrom handing embedded bytes to the child's parser or MergeFrom.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {
#region Messages
public sealed class KnockoutRoundInfo : pb::IMessage {
  private static readonly pb::MessageParser<KnockoutRoundInfo> _parser = new pb::MessageParser<KnockoutRoundInfo>(() => new KnockoutRoundInfo());
  /// <summary>
  /// Codec for field 2 as embedded messages. 18 is field 2 with wire type 2 (length-delimited), and
  /// this value must match the case label in MergeFrom.
  /// </summary>
  private static readonly pb::FieldCodec<Types.GuildKnockInfo> _repeated_guildKnockInfoList_codec = pb::FieldCodec.ForMessage(18, Types.GuildKnockInfo.Parser);
  /// <summary>
  /// The list is readonly and created here, so it is never null. Callers add and remove entries
  /// through the getter instead of replacing the list.
  /// </summary>
  private readonly pbc::RepeatedField<Types.GuildKnockInfo> guildKnockInfoList_ = new pbc::RepeatedField<Types.GuildKnockInfo>();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<KnockoutRoundInfo> Parser { get { return _parser; } }
  public const int RoundNumFieldNumber = 1;
  private int roundNum_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int RoundNum {
    get { return roundNum_; }
    set {
      roundNum_ = value;
    }
  }

  public const int GuildKnockInfoListFieldNumber = 2;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<Types.GuildKnockInfo> GuildKnockInfoList {
    get { return guildKnockInfoList_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (RoundNum != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(RoundNum);
    }
    // Writes one tag-18, length-prefixed record per entry, in list order. An empty list writes
    // nothing.
    guildKnockInfoList_.WriteTo(output, _repeated_guildKnockInfoList_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (RoundNum != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoundNum);
    }
    // Example: two entries whose own sizes are 5 and 12 add (1+1+5) + (1+1+12) = 21, counting a
    // tag byte and a one-byte length for each.
    size += guildKnockInfoList_.CalculateSize(_repeated_guildKnockInfoList_codec);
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
          RoundNum = input.ReadInt32();
          break;
        }
        case 18: {
          // Each tag-18 record appends one entry, so merging into a non-empty instance adds to the
          // entries already there rather than replacing them.
          guildKnockInfoList_.AddEntriesFrom(input, _repeated_guildKnockInfoList_codec);
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>
  /// Static holder that scopes GuildKnockInfo as KnockoutRoundInfo.Types.GuildKnockInfo.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static class Types {
    public sealed class GuildKnockInfo : pb::IMessage {
      private static readonly pb::MessageParser<GuildKnockInfo> _parser = new pb::MessageParser<GuildKnockInfo>(() => new GuildKnockInfo());

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pb::MessageParser<GuildKnockInfo> Parser { get { return _parser; } }
      public const int GuildIDFieldNumber = 1;
      private long guildID_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public long GuildID {
        get { return guildID_; }
        set {
          guildID_ = value;
        }
      }

      public const int IconFieldNumber = 2;
      private int icon_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int Icon {
        get { return icon_; }
        set {
          icon_ = value;
        }
      }

      public const int NameFieldNumber = 3;
      private string name_ = "";
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public string Name {
        get { return name_; }
        set {
          name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }

      public const int IsWinFieldNumber = 4;
      private bool isWin_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public bool IsWin {
        get { return isWin_; }
        set {
          isWin_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void WriteTo(pb::CodedOutputStream output) {
        if (GuildID != 0L) {
          output.WriteRawTag(8);
          output.WriteInt64(GuildID);
        }
        if (Icon != 0) {
          output.WriteRawTag(16);
          output.WriteInt32(Icon);
        }
        if (Name.Length != 0) {
          output.WriteRawTag(26);
          output.WriteString(Name);
        }
        // False is the proto3 default and is omitted, so a reader that sees no tag 32 leaves IsWin
        // false.
        if (IsWin != false) {
          output.WriteRawTag(32);
          output.WriteBool(IsWin);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int CalculateSize() {
        int size = 0;
        if (GuildID != 0L) {
          size += 1 + pb::CodedOutputStream.ComputeInt64Size(GuildID);
        }
        if (Icon != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(Icon);
        }
        if (Name.Length != 0) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
        }
        if (IsWin != false) {
          // One tag byte plus one byte for the bool, which is only written when it is true.
          size += 1 + 1;
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            default:
              // Unknown tags are skipped and not kept, so rewriting this entry later drops them.
              input.SkipLastField();
              break;
            case 8: {
              GuildID = input.ReadInt64();
              break;
            }
            case 16: {
              Icon = input.ReadInt32();
              break;
            }
            case 26: {
              Name = input.ReadString();
              break;
            }
            case 32: {
              IsWin = input.ReadBool();
              break;
            }
          }
        }
      }

    }

  }
  #endregion

}

public sealed class KnockoutRoundInfoList : pb::IMessage {
  private static readonly pb::MessageParser<KnockoutRoundInfoList> _parser = new pb::MessageParser<KnockoutRoundInfoList>(() => new KnockoutRoundInfoList());
  /// <summary>
  /// 10 is field 1, length-delimited. It must equal the case label in MergeFrom for rounds to be
  /// read back.
  /// </summary>
  private static readonly pb::FieldCodec<KnockoutRoundInfo> _repeated_knockoutRoundInfoList_codec = pb::FieldCodec.ForMessage(10, KnockoutRoundInfo.Parser);
  private readonly pbc::RepeatedField<KnockoutRoundInfo> knockoutRoundInfoList_ = new pbc::RepeatedField<KnockoutRoundInfo>();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<KnockoutRoundInfoList> Parser { get { return _parser; } }
  /// <summary>
  /// The trailing underscore keeps the property name from matching its class name, which C# does
  /// not allow for members.
  /// </summary>
  public const int KnockoutRoundInfoList_FieldNumber = 1;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<KnockoutRoundInfo> KnockoutRoundInfoList_ {
    get { return knockoutRoundInfoList_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // This message has only this repeated field, so an empty list serializes to zero bytes.
    knockoutRoundInfoList_.WriteTo(output, _repeated_knockoutRoundInfoList_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    size += knockoutRoundInfoList_.CalculateSize(_repeated_knockoutRoundInfoList_codec);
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
          // Appends each round record in stream order, so repeated tags accumulate into one list.
          knockoutRoundInfoList_.AddEntriesFrom(input, _repeated_knockoutRoundInfoList_codec);
          break;
        }
      }
    }
  }

}

public sealed class GuildBattleApplyData : pb::IMessage {
  private static readonly pb::MessageParser<GuildBattleApplyData> _parser = new pb::MessageParser<GuildBattleApplyData>(() => new GuildBattleApplyData());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<GuildBattleApplyData> Parser { get { return _parser; } }
  public const int IsApplyFieldNumber = 1;
  private bool isApply_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsApply {
    get { return isApply_; }
    set {
      isApply_ = value;
    }
  }

  public const int MySegmentFieldNumber = 2;
  private int mySegment_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int MySegment {
    get { return mySegment_; }
    set {
      mySegment_ = value;
    }
  }

  public const int KnockoutCompleteInfoFieldNumber = 3;
  /// <summary>
  /// Null means absent: WriteTo and CalculateSize skip this field when it is null, whereas the
  /// scalars are skipped when they hold their default value.
  /// </summary>
  private KnockoutRoundInfoList knockoutCompleteInfo_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public KnockoutRoundInfoList KnockoutCompleteInfo {
    get { return knockoutCompleteInfo_; }
    set {
      // Accepts null, which clears the field. A non-null instance with no rounds is still written,
      // as tag 26 with a zero length, two bytes in all.
      knockoutCompleteInfo_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (IsApply != false) {
      output.WriteRawTag(8);
      output.WriteBool(IsApply);
    }
    if (MySegment != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(MySegment);
    }
    if (knockoutCompleteInfo_ != null) {
      output.WriteRawTag(26);
      // WriteMessage prefixes the nested bytes with their length, which it takes from the child's
      // CalculateSize.
      output.WriteMessage(KnockoutCompleteInfo);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (IsApply != false) {
      size += 1 + 1;
    }
    if (MySegment != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(MySegment);
    }
    if (knockoutCompleteInfo_ != null) {
      // ComputeMessageSize counts the length prefix as well as the nested bytes, matching what
      // WriteMessage emits.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(KnockoutCompleteInfo);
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
        case 8: {
          IsApply = input.ReadBool();
          break;
        }
        case 16: {
          MySegment = input.ReadInt32();
          break;
        }
        case 26: {
          // Merges into any existing instance instead of replacing it, so if tag 26 appears twice
          // the two round lists are concatenated.
          if (knockoutCompleteInfo_ == null) {
            knockoutCompleteInfo_ = new KnockoutRoundInfoList();
          }
          // ReadMessage reads the length prefix and limits the child's MergeFrom to that many
          // bytes before control returns to this loop.
          input.ReadMessage(knockoutCompleteInfo_);
          break;
        }
      }
    }
  }

}

#endregion
}
