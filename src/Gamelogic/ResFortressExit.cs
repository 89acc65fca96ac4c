/*
 * Protobuf response with three fields: an optional status message, an optional reward list message
 * and a pass flag. WriteTo leaves out null sub-messages and a false flag, and CalculateSize
 * applies the same rules so both agree on the byte count. MergeFrom creates each sub-message on
 * first sight and merges into it when the field appears again.
 */
using pb = global::Google.Protobuf;

namespace Gamelogic {
  public sealed class ResFortressExit : pb::IMessage {

    private static readonly pb::MessageParser<ResFortressExit> _parser = new pb::MessageParser<ResFortressExit>(() => new ResFortressExit());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ResFortressExit> Parser { get { return _parser; } }

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "GetRewards" field.</summary>
    public const int GetRewardsFieldNumber = 2;
    /// <summary>
    /// Stays null until it is assigned or read from input, which is why WriteTo and CalculateSize
    /// check for null before using it.
    /// </summary>
    private GetRewardList getRewards_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public GetRewardList GetRewards {
      get { return getRewards_; }
      set {
        getRewards_ = value;
      }
    }

    /// <summary>Field number for the "IsAllPass" field.</summary>
    public const int IsAllPassFieldNumber = 3;
    private bool isAllPass_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsAllPass {
      get { return isAllPass_; }
      set {
        isAllPass_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        // Tag 10 is field 1 and tag 18 is field 2, both length-delimited. WriteMessage writes the
        // nested size and then the nested bytes.
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (getRewards_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(GetRewards);
      }
      // Only true is written, because false is the default and is left out.
      if (IsAllPass != false) {
        output.WriteRawTag(24);
        output.WriteBool(IsAllPass);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (getRewards_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetRewards);
      }
      if (IsAllPass != false) {
        // A bool always takes one tag byte plus one value byte.
        size += 1 + 1;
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
          case 10: {
            // The object is created on first sight of field 1. After that, ReadMessage merges into
            // it, so a repeated field 1 combines with the earlier data.
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // Same create-then-merge pattern as above, here for field 2.
            if (getRewards_ == null) {
              getRewards_ = new GetRewardList();
            }
            input.ReadMessage(getRewards_);
            break;
          }
          case 24: {
            // Tag 24 is field 3 as a varint, and any non-zero varint reads as true.
            IsAllPass = input.ReadBool();
            break;
          }
        }
      }
    }

  }
}
