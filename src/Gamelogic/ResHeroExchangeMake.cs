/*
 * Reads and writes a response made of two nested messages, a ReqStatus and a UserHeroInfo, in
 * protobuf wire format. Either may be null. WriteTo and CalculateSize skip a null one, and
 * MergeFrom allocates each only when its tag arrives.
 */
#pragma warning disable CS0612, CS1591, CS3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages
namespace Gamelogic {
  /// <summary>
  /// 兑换返回信息
  /// </summary>
  public sealed class ResHeroExchangeMake : pb::IMessage {
    private static readonly pb::MessageParser<ResHeroExchangeMake> _parser = new pb::MessageParser<ResHeroExchangeMake>(() => new ResHeroExchangeMake());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResHeroExchangeMake> Parser { get { return _parser; } }
    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private Gamelogic.ReqStatus reqStatus_;
    /// <summary>
    /// 状态
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "NewHero" field.</summary>
    public const int NewHeroFieldNumber = 2;
    /// <summary>
    /// Unlike ResHeroExchangeCall, the hero here is a UserHeroInfo rather than a ShowUserHeroInfo,
    /// so the two responses parse their field 2 bytes with different types.
    /// </summary>
    private Gamelogic.UserHeroInfo newHero_;
    /// <summary>
    /// 用户英雄
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Gamelogic.UserHeroInfo NewHero {
      get { return newHero_; }
      set {
        newHero_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        // Tags 10 and 18 are fields 1 and 2 with wire type 2, each followed by the nested
        // message's length and bytes.
        output.WriteMessage(ReqStatus);
      }
      if (newHero_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(NewHero);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (newHero_ != null) {
        // For a nested hero of 130 bytes this adds 1 tag byte, 2 bytes of length varint and the
        // 130 bytes, 133 in all.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(NewHero);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags, including any with field numbers above 2, are skipped.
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
            // Allocated on first occurrence so that repeated tag 18 data merges into one object.
            if (newHero_ == null) {
              newHero_ = new global::Gamelogic.UserHeroInfo();
            }
            input.ReadMessage(newHero_);
            break;
          }
        }
      }
    }

  }

}
#endregion Messages

#endregion Designer generated code
