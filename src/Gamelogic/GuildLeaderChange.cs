/*
 * Holds the two protobuf messages for the leader-change exchange. ReqGuildLeaderChange carries two
 * string user ids. ResGuildLeaderChange carries a nested ReqStatus and one string id. In each type
 * the static Parser builds an empty instance and fills it through MergeFrom. WriteTo and
 * CalculateSize walk the same fields in the same order with the same default tests, so the
 * computed size matches the bytes written. Empty strings and null messages are never put on the
 * wire, and on read they stay at their defaults.
 */
using pb = global::Google.Protobuf;

namespace Gamelogic {

  #region Messages
  /// <summary>
  /// 转让会长
  /// </summary>
  public sealed class ReqGuildLeaderChange : pb::IMessage {
    /// <summary>
    /// Shared by every parse; the factory lambda gives each parse a new empty instance, so parsed
    /// messages do not share field state.
    /// </summary>
    private static readonly pb::MessageParser<ReqGuildLeaderChange> _parser = new pb::MessageParser<ReqGuildLeaderChange>(() => new ReqGuildLeaderChange());

    /// <summary>Field number for the "UserId" field.</summary>
    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, so the field always holds a string
        // and WriteTo and CalculateSize can read Length without a null check.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "OperateUserId" field.</summary>
    public const int OperateUserIdFieldNumber = 2;
    private string operateUserId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string OperateUserId {
      get { return operateUserId_; }
      set {
        operateUserId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqGuildLeaderChange> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 is (1 << 3) | 2: field 1, length-delimited. An empty id is not written, so a reader
      // cannot tell an empty id from a missing one.
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (OperateUserId.Length != 0) {
        // Tag 18 is (2 << 3) | 2: field 2, length-delimited string.
        output.WriteRawTag(18);
        output.WriteString(OperateUserId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        // One tag byte plus the length prefix and the UTF-8 bytes; for "abc" that is 1 + 1 + 3 =
        // 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (OperateUserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(OperateUserId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at end of input, which ends the loop. If a field number repeats, the
      // later value overwrites the earlier one.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags this type does not handle are skipped and their data is dropped, so input with
            // extra fields still parses.
            input.SkipLastField();
            break;
          case 10: {
            UserId = input.ReadString();
            break;
          }
          case 18: {
            OperateUserId = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 转让会长结果
  /// </summary>
  public sealed class ResGuildLeaderChange : pb::IMessage {
    private static readonly pb::MessageParser<ResGuildLeaderChange> _parser = new pb::MessageParser<ResGuildLeaderChange>(() => new ResGuildLeaderChange());

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "NewLeaderId" field.</summary>
    public const int NewLeaderIdFieldNumber = 2;
    private string newLeaderId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string NewLeaderId {
      get { return newLeaderId_; }
      set {
        newLeaderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGuildLeaderChange> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // The status goes out only when an instance has been assigned. A null reqStatus_ writes
      // nothing, and the reader's field stays null.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (NewLeaderId.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(NewLeaderId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        // ComputeMessageSize counts the nested message's CalculateSize plus its varint length
        // prefix.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (NewLeaderId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(NewLeaderId);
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
            // A nested status is merged into the existing instance instead of being replaced, so
            // two tag-10 entries combine their fields.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            NewLeaderId = input.ReadString();
            break;
          }
        }
      }
    }

  }

  #endregion

}
