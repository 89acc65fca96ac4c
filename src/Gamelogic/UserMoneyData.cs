/*
 * Holds a floating-point amount and an integer amount and converts them to protocol buffer fields
 * 1 and 2. The double always takes a fixed eight bytes, while the integer is a varint whose length
 * depends on its value.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
  /// 用户货币数据
  /// </summary>
  public sealed class UserMoneyData : pb::IMessage {
    private static readonly pb::MessageParser<UserMoneyData> _parser = new pb::MessageParser<UserMoneyData>(() => new UserMoneyData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<UserMoneyData> Parser { get { return _parser; } }

    public UserMoneyData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Gold {
      get { return gold_; }
      set {
        gold_ = value;
      }
    }

    public const int GoldFieldNumber = 1;
    private double gold_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Diamond {
      get { return diamond_; }
      set {
        diamond_ = value;
      }
    }

    public const int DiamondFieldNumber = 2;
    private int diamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 9 is field 1 with wire type 1 (fixed 64-bit). The test uses != 0D, so -0.0 compares
      // equal to zero and is not written, while NaN compares unequal and is written.
      if (Gold != 0D) {
        output.WriteRawTag(9);
        output.WriteDouble(Gold);
      }
      if (Diamond != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Diamond);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Gold != 0D) {
        // A double is always eight bytes plus one tag byte, so no size helper is called; Gold =
        // 1.5 adds 9.
        size += 1 + 8;
      }
      if (Diamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Diamond);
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
          case 9: {
            // ReadDouble reads the eight little-endian bytes that WriteDouble writes.
            Gold = input.ReadDouble();
            break;
          }
          case 16: {
            Diamond = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
