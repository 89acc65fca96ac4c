/*
 * Represents a response with three nested messages (a ReqStatus, a ShowUserHeroInfo hero and a
 * GoodData item) plus a current diamond count, and converts it to and from protobuf wire format. A
 * nested message counts as present when its reference is non-null and is written length-delimited;
 * the integer is written only when non-zero. MergeFrom creates each nested object the first time
 * its tag appears and merges further data into it. Readers should therefore null-check all three
 * before use.
 */
#pragma warning disable CS0612, CS1591, CS3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages
namespace Gamelogic {
  /// <summary>
  /// 响应消息
  /// </summary>
  public sealed class ResHeroExchangeCall : pb::IMessage {
    private static readonly pb::MessageParser<ResHeroExchangeCall> _parser = new pb::MessageParser<ResHeroExchangeCall>(() => new ResHeroExchangeCall());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResHeroExchangeCall> Parser { get { return _parser; } }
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
        // The setters for the three message fields accept null, which is how a field is left out
        // of the output.
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "NewHero" field.</summary>
    public const int NewHeroFieldNumber = 2;
    private Gamelogic.ShowUserHeroInfo newHero_;
    /// <summary>
    /// 用户英雄
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Gamelogic.ShowUserHeroInfo NewHero {
      get { return newHero_; }
      set {
        newHero_ = value;
      }
    }

    /// <summary>Field number for the "ChangeItem" field.</summary>
    public const int ChangeItemFieldNumber = 3;
    /// <summary>
    /// Stays null unless the sender set it; MergeFrom creates it only when tag 26 appears.
    /// </summary>
    private Gamelogic.GoodData changeItem_;
    /// <summary>
    /// 《变成了同类型或者前置英雄传承装备，如果用户已经拥有了同类型的装备或者所有前置英雄传承的装备，
    /// 则本次请求兑换的对象改为入魔回收站折算出的该武器的专属碎片和入魔时间
    /// 5个单位时间的数量，1个单位为5分钟》
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Gamelogic.GoodData ChangeItem {
      get { return changeItem_; }
      set {
        changeItem_ = value;
      }
    }

    /// <summary>Field number for the "CurDiamond" field.</summary>
    public const int CurDiamondFieldNumber = 4;
    private int curDiamond_;
    /// <summary>
    /// 当前钻石
    /// </summary>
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
        // WriteMessage prefixes the nested bytes with their length, which is why tags 10, 18 and
        // 26 use wire type 2.
        output.WriteMessage(ReqStatus);
      }
      if (newHero_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(NewHero);
      }
      if (changeItem_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(ChangeItem);
      }
      if (CurDiamond != 0) {
        output.WriteRawTag(32);
        // Tag 32 is field 4 with varint type. A zero diamond count is not sent and reads back as
        // 0.
        output.WriteInt32(CurDiamond);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        // ComputeMessageSize covers the length prefix and the nested body; the 1 adds the tag
        // byte.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (newHero_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(NewHero);
      }
      if (changeItem_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ChangeItem);
      }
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
              // Created lazily so that a second occurrence of tag 10 merges into the existing
              // object instead of replacing it, as protobuf requires for embedded messages.
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            if (newHero_ == null) {
              newHero_ = new global::Gamelogic.ShowUserHeroInfo();
            }
            input.ReadMessage(newHero_);
            break;
          }
          case 26: {
            if (changeItem_ == null) {
              changeItem_ = new global::Gamelogic.GoodData();
            }
            input.ReadMessage(changeItem_);
            break;
          }
          case 32: {
            // Plain ints overwrite, so the last CurDiamond in the input wins.
            CurDiamond = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
#endregion Messages

#endregion Designer generated code
