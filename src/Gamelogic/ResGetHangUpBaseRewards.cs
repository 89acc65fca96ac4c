/*
 * Defines the response carrying idle reward data for a span of time, encoding and decoding itself
 * in the protobuf binary format. The outer message holds a status, an interval in seconds, a
 * nested rewards message and an experience message. The nested HangUpRewards type inside Types
 * pairs an experience amount stored as a double with an item reward list. At both levels,
 * CalculateSize and WriteTo walk fields in the same order with the same default checks, so their
 * results agree. MergeFrom reads until the input ends, creating nested messages on first sight and
 * merging later occurrences into them.
 */
#pragma warning disable 1591, 0612, 3021
#region Desiger generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  /// <summary>
  /// 获取单位时间里挂机的基础奖励数据
  /// </summary>
  public sealed class ResGetHangUpBaseRewards : pb::IMessage {
    private static readonly pb::MessageParser<ResGetHangUpBaseRewards> _parser = new pb::MessageParser<ResGetHangUpBaseRewards>(() => new ResGetHangUpBaseRewards());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetHangUpBaseRewards> Parser { get { return _parser; } }

    /// <summary>
    /// Tags follow field number times eight plus wire type: 10 and 26 and 34 are length-delimited
    /// fields 1, 3 and 4, and 16 is varint field 2.
    /// </summary>
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int TimeIntervalFieldNumber = 2;
    /// <summary>
    /// Zero is the default and is not written, so an interval of 0 reads back the same as a missing
    /// one.
    /// </summary>
    private int timeInterval_;
    /// <summary>
    /// 具体挂机时间 单位：秒
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TimeInterval {
      get { return timeInterval_; }
      set {
        timeInterval_ = value;
      }
    }

    public const int RewardsFieldNumber = 3;
    private global::Gamelogic.ResGetHangUpBaseRewards.Types.HangUpRewards rewards_;
    /// <summary>
    /// 具体挂机的奖励
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ResGetHangUpBaseRewards.Types.HangUpRewards Rewards {
      get { return rewards_; }
      set {
        rewards_ = value;
      }
    }

    public const int ExpDataFieldNumber = 4;
    private global::Gamelogic.UserExpData expData_;
    /// <summary>
    /// 经验数据
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.UserExpData ExpData {
      get { return expData_; }
      set {
        expData_ = value;
      }
    }

    /// <summary>
    /// Nested messages are written whenever they are non-null, even if every field inside them is a
    /// default, in which case only the tag and a zero length byte appear.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (TimeInterval != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(TimeInterval);
      }
      if (rewards_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Rewards);
      }
      if (expData_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(ExpData);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // ComputeMessageSize covers the nested message's length prefix plus its body, and the extra
      // 1 is its tag byte; for example, a nested body of 5 bytes costs 1 + 1 + 5 = 7.
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (TimeInterval != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TimeInterval);
      }
      if (rewards_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Rewards);
      }
      if (expData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ExpData);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag yields 0 when the input is exhausted, ending the loop; a later value for
      // TimeInterval replaces an earlier one.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognized tags are skipped and their bytes discarded.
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
            TimeInterval = input.ReadInt32();
            break;
          }
          case 26: {
            // The rewards object is created only when absent, so a second rewards entry in the
            // input merges into the first rather than replacing it.
            if (rewards_ == null) {
              rewards_ = new global::Gamelogic.ResGetHangUpBaseRewards.Types.HangUpRewards();
            }
            input.ReadMessage(rewards_);
            break;
          }
          case 34: {
            if (expData_ == null) {
              expData_ = new global::Gamelogic.UserExpData();
            }
            input.ReadMessage(expData_);
            break;
          }
        }
      }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// 挂机奖励数据
      /// </summary>
      public sealed class HangUpRewards : pb::IMessage {
        private static readonly pb::MessageParser<HangUpRewards> _parser = new pb::MessageParser<HangUpRewards>(() => new HangUpRewards());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<HangUpRewards> Parser { get { return _parser; } }

        /// <summary>
        /// Field 1 is a double using the 64-bit fixed wire type, which gives tag 9 rather than 8.
        /// </summary>
        public const int ExpFieldNumber = 1;
        private double exp_;
        /// <summary>
        /// 经验值 
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public double Exp {
          get { return exp_; }
          set {
            exp_ = value;
          }
        }

        public const int GetRewardsFieldNumber = 2;
        private global::Gamelogic.GetRewardList getRewards_;
        /// <summary>
        /// 道具奖励
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Gamelogic.GetRewardList GetRewards {
          get { return getRewards_; }
          set {
            getRewards_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          // Negative zero compares equal to 0D and is omitted, so it reads back as positive zero;
          // NaN compares unequal and is written.
          if (Exp != 0D) {
            output.WriteRawTag(9);
            output.WriteDouble(Exp);
          }
          if (getRewards_ != null) {
            output.WriteRawTag(18);
            output.WriteMessage(GetRewards);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (Exp != 0D) {
            // A double always takes eight bytes on the wire, so the size is a constant 1 tag byte
            // + 8 = 9, with no per-value calculation.
            size += 1 + 8;
          }
          if (getRewards_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetRewards);
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          // Reading stops at the end of the nested message's bytes, because ReadMessage limits the
          // input to its declared length and ReadTag then returns 0.
          while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              default:
                input.SkipLastField();
                break;
              case 9: {
                Exp = input.ReadDouble();
                break;
              }
              case 18: {
                // The reward list is allocated on first encounter and merged into afterwards, so
                // repeated entries combine.
                if (getRewards_ == null) {
                  getRewards_ = new global::Gamelogic.GetRewardList();
                }
                input.ReadMessage(getRewards_);
                break;
              }
            }
          }
        }

      }

    }
    #endregion

  }

  #endregion

}

#endregion Designer generated code
