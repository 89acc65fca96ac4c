/*
 * Serializes the server response for the single top-up purchase page: a status sub-message, an
 * icon id, a float price, an immediate-reward value, a description, an icon list, a reward icon
 * and a remaining-seconds count. The price is the only fixed-width field, so it is sized by a
 * constant rather than by a helper. As in the other messages, WriteTo and CalculateSize apply the
 * same skip rules field by field, and MergeFrom dispatches on the full tag value, so the wire type
 * must match for a field to be recognised.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Gamelogic {

  /// <summary>
  /// S2C 单笔直充界面
  /// </summary>
  public sealed class ResGetSingleCardBuyPage : pb::IMessage {
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    public const int IconIdFieldNumber = 2;
    private int iconId_;
    /// <summary>
    /// The price is a float, so it uses wire type 5 (fixed 32-bit) and its tag is (3&lt;&lt;3)|5 =
    /// 29 rather than a varint tag.
    /// </summary>
    public const int PirceFieldNumber = 3;
    private float pirce_;

    public const int ImmediatelyGetFieldNumber = 4;
    private int immediatelyGet_;

    public const int DescirbeFieldNumber = 5;
    /// <summary>
    /// Defaults to the empty string so Length can be read without a null check. The setter below
    /// enforces that by throwing on null.
    /// </summary>
    private string descirbe_ = "";

    public ResGetSingleCardBuyPage() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetSingleCardBuyPage> Parser { get { return _parser; } }

    private static readonly pb::MessageParser<ResGetSingleCardBuyPage> _parser = new pb::MessageParser<ResGetSingleCardBuyPage>(() => new ResGetSingleCardBuyPage());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int IconId {
      get { return iconId_; }
      set {
        iconId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Pirce {
      get { return pirce_; }
      set {
        pirce_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ImmediatelyGet {
      get { return immediatelyGet_; }
      set {
        immediatelyGet_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Descirbe {
      get { return descirbe_; }
      set {
        descirbe_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int IconListFieldNumber = 6;
    private static readonly pb::FieldCodec<int> _repeated_iconList_codec
        = pb::FieldCodec.ForInt32(50);
    private readonly pbc::RepeatedField<int> iconList_ = new pbc::RepeatedField<int>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> IconList {
      get { return iconList_; }
    }

    public const int RewardIconFieldNumber = 8;
    private int rewardIcon_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RewardIcon {
      get { return rewardIcon_; }
      set {
        rewardIcon_ = value;
      }
    }

    public const int LeftSecFieldNumber = 9;
    private long leftSec_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LeftSec {
      get { return leftSec_; }
      set {
        leftSec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (IconId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(IconId);
      }
      // Only a value equal to 0F is skipped. -0F compares equal to 0F and is skipped too, while
      // NaN compares unequal and is written.
      if (Pirce != 0F) {
        output.WriteRawTag(29);
        output.WriteFloat(Pirce);
      }
      if (ImmediatelyGet != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(ImmediatelyGet);
      }
      // An empty description is not written, so after parsing it cannot be told apart from a
      // missing one.
      if (Descirbe.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(Descirbe);
      }
      iconList_.WriteTo(output, _repeated_iconList_codec);
      if (RewardIcon != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(RewardIcon);
      }
      if (LeftSec != 0L) {
        output.WriteRawTag(72);
        output.WriteInt64(LeftSec);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (IconId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(IconId);
      }
      if (Pirce != 0F) {
        // A float always occupies 4 bytes on the wire, so no size helper is needed: 1 tag byte + 4
        // data bytes = 5.
        size += 1 + 4;
      }
      if (ImmediatelyGet != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ImmediatelyGet);
      }
      if (Descirbe.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Descirbe);
      }
      size += iconList_.CalculateSize(_repeated_iconList_codec);
      if (RewardIcon != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RewardIcon);
      }
      if (LeftSec != 0L) {
        // For example, LeftSec = 3600 is a 2-byte varint, which adds 1 + 2 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LeftSec);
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
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            IconId = input.ReadInt32();
            break;
          }
          // Tag 29 only matches fixed 32-bit data for field 3. A varint sent under field 3 would
          // carry tag 24, fall to default and be skipped.
          case 29: {
            Pirce = input.ReadFloat();
            break;
          }
          case 32: {
            ImmediatelyGet = input.ReadInt32();
            break;
          }
          case 42: {
            Descirbe = input.ReadString();
            break;
          }
          // 50 is a packed run and 48, (6<<3)|0, is a single varint. Both append to the existing
          // list.
          case 50:
          case 48: {
            iconList_.AddEntriesFrom(input, _repeated_iconList_codec);
            break;
          }
          case 64: {
            RewardIcon = input.ReadInt32();
            break;
          }
          case 72: {
            LeftSec = input.ReadInt64();
            break;
          }
        }
      }
    }
  }
}
