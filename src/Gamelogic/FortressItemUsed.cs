/*
 * Wraps a single optional item record in a protobuf message: WriteTo emits it only when it is set,
 * CalculateSize counts the same bytes, and MergeFrom fills it from tag 10.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
  /// 使用物品恢复体力
  /// </summary>
  public sealed class FortressItemUsed : pb::IMessage
  {
    private static readonly pb::MessageParser<FortressItemUsed> _parser = new pb::MessageParser<FortressItemUsed>(() => new FortressItemUsed());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<FortressItemUsed> Parser { get { return _parser; } }

    private global::Gamelogic.FortressGoodData itemData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.FortressGoodData ItemData {
      get { return itemData_; }
      set {
        itemData_ = value;
      }
    }

    public const int ItemDataFieldNumber = 1;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A null ItemData counts as absent and yields an empty message; assigning null through the
      // setter clears it.
      if (itemData_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ItemData);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (itemData_ != null) {
        // One byte for tag 10, plus the nested record's length prefix and body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ItemData);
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
            // An existing instance is reused, so a second occurrence of tag 10 merges its fields
            // into the first record instead of replacing it.
            if (itemData_ == null) {
              itemData_ = new global::Gamelogic.FortressGoodData();
            }
            input.ReadMessage(itemData_);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
