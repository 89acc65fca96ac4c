/*
 * Carries the outcome of a guild battle update as a protobuf message: a status, a score change, a
 * score and a reward list. WriteTo and CalculateSize skip a zero score value or a null
 * sub-message. MergeFrom rebuilds the fields from tags 10, 16, 24 and 34 and skips any other tag.
 */
using pb = global::Google.Protobuf;
namespace Gamelogic {

  public sealed class ResGuildBattleUpdateResult : pb::IMessage {
    private static readonly pb::MessageParser<ResGuildBattleUpdateResult> _parser = new pb::MessageParser<ResGuildBattleUpdateResult>(() => new ResGuildBattleUpdateResult());

    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }
    public const int MyScoreDeltaFieldNumber = 2;
    /// <summary>
    /// A negative MyScoreDelta is written as a ten-byte sign-extended varint, so -20 adds 1 + 10 =
    /// 11 to the size.
    /// </summary>
    private int myScoreDelta_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MyScoreDelta {
      get { return myScoreDelta_; }
      set {
        myScoreDelta_ = value;
      }
    }
    public const int MyScoreFieldNumber = 3;
    private int myScore_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MyScore {
      get { return myScore_; }
      set {
        myScore_ = value;
      }
    }
    public const int RewardsFieldNumber = 4;
    /// <summary>
    /// Null means no rewards: nothing is written for it, and after a parse with no tag 34 the
    /// property stays null, so readers must check for null.
    /// </summary>
    private global::Gamelogic.GetRewardList rewards_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.GetRewardList Rewards {
      get { return rewards_; }
      set {
        rewards_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGuildBattleUpdateResult> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // A zero delta is not written and reads back as 0, the same as an absent one.
      if (MyScoreDelta != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(MyScoreDelta);
      }
      if (MyScore != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(MyScore);
      }
      if (rewards_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Rewards);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (MyScoreDelta != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MyScoreDelta);
      }
      if (MyScore != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MyScore);
      }
      // The term is one byte for tag 34, (4 << 3) | 2, plus the reward list's length prefix and
      // body.
      if (rewards_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Rewards);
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
          case 16: {
            // A repeated tag 16 overwrites the earlier delta; the values are not added together.
            MyScoreDelta = input.ReadInt32();
            break;
          }
          case 24: {
            MyScore = input.ReadInt32();
            break;
          }
          case 34: {
            // Created on first sight of tag 34; a later tag 34 reads its body into this same
            // instance instead of starting a new one.
            if (rewards_ == null) {
              rewards_ = new global::Gamelogic.GetRewardList();
            }
            input.ReadMessage(rewards_);
            break;
          }
        }
      }
    }
  }
}
