/*
 * Defines a request and its reply for settling a challenge at a grid slot. The request carries a
 * user id, a slot and a success flag, and the reply carries a status message, the slot and a
 * reward message. Both classes follow one pattern: WriteTo emits only non-default fields in
 * field-number order, CalculateSize mirrors those checks to predict the byte count, and MergeFrom
 * loops over tags until the end of the stream, overwriting scalars and merging nested messages.
 * The reply's GetReward is encoded through that type's own serialization.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages

  /// <summary>
  /// 结算救济他人
  /// </summary>
  public sealed class ReqOpenAdventureThrone : pb::IMessage {
    private static readonly pb::MessageParser<ReqOpenAdventureThrone> _parser = new pb::MessageParser<ReqOpenAdventureThrone>(() => new ReqOpenAdventureThrone());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqOpenAdventureThrone> Parser { get { return _parser; } }

    public const int UserIdFieldNumber = 1;
    /// <summary>
    /// Initialised to an empty string so the Length checks never see null, and the setter keeps it
    /// that way.
    /// </summary>
    private string userId_ = "";
    /// <summary>
    /// 用户ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        // Throws ArgumentNullException on null. MergeFrom uses the same path when it decodes field
        // 1.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int GridIdFieldNumber = 2;
    private int gridId_;
    /// <summary>
    /// 当前格子位置
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GridId {
      get { return gridId_; }
      set {
        gridId_ = value;
      }
    }

    public const int IsSuccessFieldNumber = 3;
    /// <summary>
    /// False is the default, so an unsuccessful result is simply absent from the wire.
    /// </summary>
    private bool isSuccess_;
    /// <summary>
    /// 挑战是否成功
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsSuccess {
      get { return isSuccess_; }
      set {
        isSuccess_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (GridId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(GridId);
      }
      // Only true is written, as tag 24 (field 3, varint) followed by the single byte 1.
      if (IsSuccess != false) {
        output.WriteRawTag(24);
        output.WriteBool(IsSuccess);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (GridId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GridId);
      }
      if (IsSuccess != false) {
        // A bool varint is always one byte, so a true flag adds exactly the tag byte plus one.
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
            input.SkipLastField();
            break;
          case 10: {
            UserId = input.ReadString();
            break;
          }
          case 16: {
            GridId = input.ReadInt32();
            break;
          }
          case 24: {
            // ReadBool treats any non-zero varint as true.
            IsSuccess = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 结算救济他人返回
  /// </summary>
  public sealed class ResOpenAdventureThrone : pb::IMessage {
    private static readonly pb::MessageParser<ResOpenAdventureThrone> _parser = new pb::MessageParser<ResOpenAdventureThrone>(() => new ResOpenAdventureThrone());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResOpenAdventureThrone> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    /// <summary>
    /// 指令状态
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int GridIdFieldNumber = 2;
    private int gridId_;
    /// <summary>
    /// 当前格子位置
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GridId {
      get { return gridId_; }
      set {
        gridId_ = value;
      }
    }

    public const int GetRewardFieldNumber = 3;
    /// <summary>
    /// A null reward leaves field 3 out. Once set, its encoded length is computed by the nested
    /// message itself.
    /// </summary>
    private global::Gamelogic.GetReward getReward_;
    /// <summary>
    /// 奖励
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.GetReward GetReward {
      get { return getReward_; }
      set {
        getReward_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (GridId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(GridId);
      }
      // Tag 26 is field 3 with wire type 2, and the writer prefixes the nested bytes with their
      // length.
      if (getReward_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(GetReward);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (GridId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GridId);
      }
      if (getReward_ != null) {
        // For example, a reward whose own size is 10 adds 1 tag byte + 1 length byte + 10 = 12.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetReward);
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
            // A later GridId overwrites an earlier one.
            GridId = input.ReadInt32();
            break;
          }
          case 26: {
            // Creates the reward only when it is first seen and then merges into it, so split
            // occurrences of field 3 combine.
            if (getReward_ == null) {
              getReward_ = new global::Gamelogic.GetReward();
            }
            input.ReadMessage(getReward_);
            break;
          }
        }
      }
    }

  }

  #endregion

}
