/*
 * Carries the reply to a hero power refresh and converts it to and from protobuf wire format. The
 * reply holds a ReqStatus, a bool IsNeedRefresh and an optional nested ActivityHeroPowerData.
 * False and null values are left off the wire. WriteTo sends OnePowerRank whenever it is non-null,
 * whatever IsNeedRefresh holds, so keeping the two consistent is up to whoever fills the message.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Designer generated code
  #region Messages
  public sealed class ResRefreshActivityHeroPower : pb::IMessage {
    private static readonly pb::MessageParser<ResRefreshActivityHeroPower> _parser = new pb::MessageParser<ResRefreshActivityHeroPower>(() => new ResRefreshActivityHeroPower());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResRefreshActivityHeroPower> Parser { get { return _parser; } }

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "IsNeedRefresh" field.</summary>
    public const int IsNeedRefreshFieldNumber = 2;
    private bool isNeedRefresh_;
    /// <summary>
    ///是否需要刷新
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsNeedRefresh {
      get { return isNeedRefresh_; }
      set {
        isNeedRefresh_ = value;
      }
    }

    /// <summary>Field number for the "OnePowerRank" field.</summary>
    public const int OnePowerRankFieldNumber = 3;
    /// <summary>
    /// Null means not sent, and the setter stores the reference as given, including null.
    /// </summary>
    private global::Gamelogic.ActivityHeroPowerData onePowerRank_;
    /// <summary>
    ///英雄战力排行数据 是否需要刷新为false时下发为null
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ActivityHeroPowerData OnePowerRank {
      get { return onePowerRank_; }
      set {
        onePowerRank_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Tag 16 is field 2 as a varint. False is the default and is not written, so a reader sees
      // false both when it was sent as false and when it was omitted.
      if (IsNeedRefresh != false) {
        output.WriteRawTag(16);
        output.WriteBool(IsNeedRefresh);
      }
      if (onePowerRank_ != null) {
        // Tag 26 is field 3 with the length-delimited wire type (3 << 3 | 2).
        output.WriteRawTag(26);
        output.WriteMessage(OnePowerRank);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (IsNeedRefresh != false) {
        // A true bool costs one tag byte plus a one-byte varint, so this fixed 2 needs no size
        // call.
        size += 1 + 1;
      }
      if (onePowerRank_ != null) {
        // One tag byte plus the nested message's length prefix and body, as counted by
        // ComputeMessageSize.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(OnePowerRank);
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
            IsNeedRefresh = input.ReadBool();
            break;
          }
          case 26: {
            // An OnePowerRank that is already present is merged into, not replaced. A fresh one is
            // made only when the field is null.
            if (onePowerRank_ == null) {
              onePowerRank_ = new global::Gamelogic.ActivityHeroPowerData();
            }
            input.ReadMessage(onePowerRank_);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
