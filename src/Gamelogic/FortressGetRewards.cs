/*
 * Carries a list of reward entries and a list of item entries as one protobuf message. WriteTo and
 * CalculateSize walk the two lists in field order, and MergeFrom appends whatever entries arrive.
 * CalculateSize must agree byte for byte with WriteTo, because an enclosing writer uses it for the
 * length prefix. Both lists start empty, and the readonly fields mean they are filled but never
 * replaced.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
  /// 使用物品金币奖励
  /// </summary>
  public sealed class FortressGetRewards : pb::IMessage
  {
    /// <summary>
    /// One shared parser: each parse builds a fresh instance through the lambda and then fills it
    /// via MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<FortressGetRewards> _parser = new pb::MessageParser<FortressGetRewards>(() => new FortressGetRewards());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<FortressGetRewards> Parser { get { return _parser; } }

    private readonly pbc::RepeatedField<global::Gamelogic.FortressRewardData> rewardData_ = new pbc::RepeatedField<global::Gamelogic.FortressRewardData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.FortressRewardData> RewardData {
      get { return rewardData_; }
    }

    public const int RewardDataFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with wire type 2 (1 &lt;&lt; 3 | 2), so each reward entry goes out as its
    /// own length-delimited record rather than in a packed block.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.FortressRewardData> _repeated_rewardData_codec
        = pb::FieldCodec.ForMessage(10, global::Gamelogic.FortressRewardData.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.FortressGoodData> itemData_ = new pbc::RepeatedField<global::Gamelogic.FortressGoodData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.FortressGoodData> ItemData {
      get { return itemData_; }
    }

    public const int ItemDataFieldNumber = 3;
    private static readonly pb::FieldCodec<global::Gamelogic.FortressGoodData> _repeated_itemData_codec
        = pb::FieldCodec.ForMessage(26, global::Gamelogic.FortressGoodData.Parser);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty list writes no bytes, so a message with both lists empty serializes to zero
      // bytes; item entries use tag 26 (3 << 3 | 2) in the same way.
      rewardData_.WriteTo(output, _repeated_rewardData_codec);
      itemData_.WriteTo(output, _repeated_itemData_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += rewardData_.CalculateSize(_repeated_rewardData_codec);
      size += itemData_.CalculateSize(_repeated_itemData_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the enclosing length limit, which ends the
      // loop. Unknown tags are skipped and dropped, and merging into the same instance again
      // appends entries rather than replacing them.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            rewardData_.AddEntriesFrom(input, _repeated_rewardData_codec);
            break;
          }
          case 26: {
            itemData_.AddEntriesFrom(input, _repeated_itemData_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
