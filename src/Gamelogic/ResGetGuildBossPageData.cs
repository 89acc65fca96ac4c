/*
 * Response holding a nested ReqStatus plus three int32 counters as protobuf fields 1 to 4. WriteTo
 * writes only fields that differ from their defaults, CalculateSize returns exactly the byte count
 * WriteTo produces, and MergeFrom reads the same tags back. A change to one method's tags or
 * conditions must therefore be made in all three.
 */
using pb = global::Google.Protobuf;

namespace Gamelogic {
  public sealed class ResGetGuildBossPageData : pb::IMessage {
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Left null until it is assigned or parsed; WriteTo and CalculateSize treat null as absent.
    /// </summary>
    private ReqStatus reqStatus_;
    /// <summary>
    ///状态
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "CurFloorId" field.</summary>
    public const int CurFloorIdFieldNumber = 2;
    private int curFloorId_;
    /// <summary>
    ///当前层数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CurFloorId {
      get { return curFloorId_; }
      set {
        curFloorId_ = value;
      }
    }

    /// <summary>Field number for the "AllFloorNum" field.</summary>
    public const int AllFloorNumFieldNumber = 3;
    private int allFloorNum_;
    /// <summary>
    ///总层数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int AllFloorNum {
      get { return allFloorNum_; }
      set {
        allFloorNum_ = value;
      }
    }

    /// <summary>Field number for the "TodayRemainder" field.</summary>
    public const int TodayRemainderFieldNumber = 4;
    private int todayRemainder_;
    /// <summary>
    ///今日剩余挑战次数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TodayRemainder {
      get { return todayRemainder_; }
      set {
        todayRemainder_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetGuildBossPageData> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<ResGetGuildBossPageData> _parser = new pb::MessageParser<ResGetGuildBossPageData>(() => new ResGetGuildBossPageData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // A value of 0 is not written, so after a round trip a counter of 0 and a missing counter
      // look the same.
      if (CurFloorId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(CurFloorId);
      }
      if (AllFloorNum != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(AllFloorNum);
      }
      // Tag 32 is field 4 as a varint; 16 and 24 before it are fields 2 and 3.
      if (TodayRemainder != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(TodayRemainder);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (CurFloorId != 0) {
        // For CurFloorId 5 this adds 1 + 1 = 2 bytes; values from 128 up to 16383 need 3.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurFloorId);
      }
      if (AllFloorNum != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AllFloorNum);
      }
      if (TodayRemainder != 0) {
        // With ReqStatus null and counters of 5, 10 and 3, the total is 2 + 2 + 2 = 6 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TodayRemainder);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Stops when ReadTag returns 0 at the end of input; for repeated scalar tags, the last value
      // wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Created lazily, so an absent status leaves the property null, while a repeated tag
            // 10 merges into the same object.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            CurFloorId = input.ReadInt32();
            break;
          }
          case 24: {
            AllFloorNum = input.ReadInt32();
            break;
          }
          case 32: {
            TodayRemainder = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}
