/*
 * Serializes and parses a protobuf message of an integer Type, a list of Commodity entries, a
 * 64-bit NextFreeRefreshLeftSec and an integer RefreshCost. WriteTo emits the fields in number
 * order, placing the list between fields 1 and 3, and CalculateSize sums the same parts with the
 * same zero tests. MergeFrom reads tags until the stream ends, appending each tag 18 entry to the
 * list and overwriting the scalar fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {
#region Messages
public sealed class StoreData : pb::IMessage
{
  private static readonly pb::MessageParser<StoreData> _parser = new pb::MessageParser<StoreData>(() => new StoreData());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<StoreData> Parser { get { return _parser; } }

  public const int TypeFieldNumber = 1;
  private int type_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int Type {
    get { return type_; }
    set {
      type_ = value;
    }
  }

  /// <summary>
  /// Readonly and never null; with no setter, callers change the list in place.
  /// </summary>
  private readonly pbc::RepeatedField<global::Gamelogic.Commodity> commodityList_ = new pbc::RepeatedField<global::Gamelogic.Commodity>();
  public const int CommodityListFieldNumber = 2;
  /// <summary>
  /// Tag 18 is (2 &lt;&lt; 3) | 2: each Commodity is written as its own length-prefixed entry under
  /// this codec.
  /// </summary>
  private static readonly pb::FieldCodec<global::Gamelogic.Commodity> _repeated_commodityList_codec
      = pb::FieldCodec.ForMessage(18, global::Gamelogic.Commodity.Parser);
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::Gamelogic.Commodity> CommodityList {
    get { return commodityList_; }
  }

  public const int NextFreeRefreshLeftSecFieldNumber = 3;
  private long nextFreeRefreshLeftSec_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long NextFreeRefreshLeftSec {
    get { return nextFreeRefreshLeftSec_; }
    set {
      nextFreeRefreshLeftSec_ = value;
    }
  }

  public const int RefreshCostFieldNumber = 4;
  private int refreshCost_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int RefreshCost {
    get { return refreshCost_; }
    set {
      refreshCost_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (Type != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(Type);
    }
    // An empty list writes nothing; otherwise one tag 18 entry is written per Commodity.
    commodityList_.WriteTo(output, _repeated_commodityList_codec);
    if (NextFreeRefreshLeftSec != 0L) {
      // Tag 24 is field 3 with wire type 0: (3 << 3) | 0; the value is a 64-bit varint.
      output.WriteRawTag(24);
      output.WriteInt64(NextFreeRefreshLeftSec);
    }
    if (RefreshCost != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(RefreshCost);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (Type != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
    }
    size += commodityList_.CalculateSize(_repeated_commodityList_codec);
    if (NextFreeRefreshLeftSec != 0L) {
      // A value of 3600 needs a 2-byte varint, so it adds 3; a negative value takes 10 varint
      // bytes, adding 11.
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(NextFreeRefreshLeftSec);
    }
    if (RefreshCost != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(RefreshCost);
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
        case 8: {
          Type = input.ReadInt32();
          break;
        }
        case 18: {
          // Appends without clearing, so entries parsed earlier or set by callers are kept.
          commodityList_.AddEntriesFrom(input, _repeated_commodityList_codec);
          break;
        }
        case 24: {
          NextFreeRefreshLeftSec = input.ReadInt64();
          break;
        }
        case 32: {
          // A repeated tag 32 overwrites, so the last RefreshCost read wins.
          RefreshCost = input.ReadInt32();
          break;
        }
      }
    }
  }

}

#endregion
}

#endregion Designer generated code
