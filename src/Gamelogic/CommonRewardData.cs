/*
 * Holds a type number, an optional nested GoodData message, an int32 and a double, and converts
 * them to and from the protobuf wire format. The nested message is written only when its reference
 * is set, and the numbers only when nonzero. CalculateSize must match WriteTo byte for byte, and
 * MergeFrom reads the same tags back.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace Gamelogic {

  /// <summary>通用奖励</summary>
  public sealed class CommonRewardData : pb::IMessage {
    private static readonly pb::MessageParser<CommonRewardData> _parser = new pb::MessageParser<CommonRewardData>(() => new CommonRewardData());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CommonRewardData> Parser { get { return _parser; } }

    public const int TypeFieldNumber = 1;
    private int type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    public const int GoodFieldNumber = 2;
    /// <summary>
    /// Null means the field is absent: WriteTo and CalculateSize skip it, and the setter accepts
    /// null.
    /// </summary>
    private GoodData good_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GoodData Good {
      get { return good_; }
      set {
        good_ = value;
      }
    }

    public const int DiamondFieldNumber = 3;
    private int diamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Diamond {
      get { return diamond_; }
      set {
        diamond_ = value;
      }
    }

    public const int GoldFieldNumber = 4;
    private double gold_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Gold {
      get { return gold_; }
      set {
        gold_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Type != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Type);
      }
      if (good_ != null) {
        // Tag 18 is field 2 with wire type 2 (length-delimited); WriteMessage writes the nested
        // message's size and then its bytes.
        output.WriteRawTag(18);
        output.WriteMessage(Good);
      }
      if (Diamond != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Diamond);
      }
      // Negative zero compares equal to 0D and is therefore not written.
      if (Gold != 0D) {
        // Tag 33 is field 4 with wire type 1, a fixed 8-byte value.
        output.WriteRawTag(33);
        output.WriteDouble(Gold);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      var size = 0;
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (good_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Good);
      }
      if (Diamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Diamond);
      }
      if (Gold != 0D) {
        // A double always takes 8 bytes, so the field costs one tag byte plus 8, nine bytes in
        // all.
        size += 1 + 8;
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
          case 8: {
            Type = input.ReadInt32();
            break;
          }
          case 18: {
            // An existing Good is merged into rather than replaced, so if field 2 appears twice
            // its contents combine; a fresh object is made only when none exists yet.
            if (good_ == null) {
              good_ = new GoodData();
            }
            input.ReadMessage(good_);
            break;
          }
          case 24: {
            Diamond = input.ReadInt32();
            break;
          }
          case 33: {
            Gold = input.ReadDouble();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
