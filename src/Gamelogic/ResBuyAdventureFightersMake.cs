/*
 * Response message with a ReqStatus submessage, a list of ReplayUserHeroInfo messages and an int32
 * diamond count. WriteTo emits fields 1, 2 and 3 in that order, skipping the status when null and
 * the count when zero. CalculateSize sums the same pieces, so its result matches WriteTo's output.
 * MergeFrom appends each tag 18 entry to HeroList and overwrites CurDiamond on each tag 24.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace Gamelogic {

  /// <summary>
  /// 改变冒险战士
  /// </summary>
  public sealed class ResBuyAdventureFightersMake : pb::IMessage {
    private static readonly pb::MessageParser<ResBuyAdventureFightersMake> _parser = new pb::MessageParser<ResBuyAdventureFightersMake>(() => new ResBuyAdventureFightersMake());

    /// <summary>
    /// 请求状态
    /// </summary>
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    /// <summary>
    /// 新的战士
    /// </summary>
    public const int HeroListFieldNumber = 2;
    private static readonly pb::FieldCodec<global::Gamelogic.ReplayUserHeroInfo> _repeated_heroList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.ReplayUserHeroInfo.Parser);
    /// <summary>
    /// The list reference is read-only, so callers change its contents through HeroList but cannot
    /// replace it.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo> heroList_ = new pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo>();
    /// <summary>
    /// 目前的钻石数
    /// </summary>
    public const int CurDiamondFieldNumber = 3;
    private int curDiamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResBuyAdventureFightersMake> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo> HeroList {
      get { return heroList_; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CurDiamond {
      get { return curDiamond_; }
      set {
        curDiamond_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // An empty list writes nothing.
      heroList_.WriteTo(output, _repeated_heroList_codec);
      if (CurDiamond != 0) {
        // Tag 24 is field 3 with wire type 0 (3 << 3 | 0), a plain varint.
        output.WriteRawTag(24);
        output.WriteInt32(CurDiamond);
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      // Two heroes of 4 and 6 bytes add (1 + 1 + 4) + (1 + 1 + 6) = 14.
      size += heroList_.CalculateSize(_repeated_heroList_codec);
      if (CurDiamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurDiamond);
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
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // Each occurrence parses one nested message and appends it, so parsing into a
            // non-empty instance keeps the heroes already there.
            heroList_.AddEntriesFrom(input, _repeated_heroList_codec);
            break;
          }
          case 24: {
            CurDiamond = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code
