/*
 * Converts a reply with a nested ReqStatus, a current level, a double gold amount and a nested
 * GoodData to and from protobuf bytes. Unlike the artifact and hero reply types, gold here is
 * field 3 and the item is field 4, so the raw tags differ (25 and 34 instead of 33 and 42).
 * Defaults are omitted on write, and CalculateSize must track WriteTo exactly. MergeFrom merges
 * nested messages into existing instances and overwrites scalars.
 */
namespace Gamelogic {
  /// <summary>
  ///Zoo upgrades
  /// </summary>
  public sealed class ResZooLevelUp : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<ResZooLevelUp> _parser = new Google.Protobuf.MessageParser<ResZooLevelUp>(() => new ResZooLevelUp());
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// A null status is not written. The setter accepts null.
    /// </summary>
    private ReqStatus reqStatus_;
    public const int CurLevelFieldNumber = 2;
    private int curLevel_;
    public const int GoldFieldNumber = 3;
    private double gold_;
    public const int ItemDataFieldNumber = 4;
    /// <summary>
    /// A null item data means field 4 is absent.
    /// </summary>
    private global::Gamelogic.GoodData itemData_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<ResZooLevelUp> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CurLevel {
      get { return curLevel_; }
      set {
        curLevel_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Gold {
      get { return gold_; }
      set {
        gold_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.GoodData ItemData {
      get { return itemData_; }
      set {
        itemData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (reqStatus_ != null) {
        // Tag 10 is (1 << 3) | 2, a length-delimited field 1.
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (CurLevel != 0) {
        // Tag 16 is (2 << 3) | 0, so the current level is sent as a varint field 2.
        output.WriteRawTag(16);
        output.WriteInt32(CurLevel);
      }
      if (Gold != 0D) {
        // Tag 25 is (3 << 3) | 1, field 3 as a 64-bit fixed double. Both 0.0 and -0.0 are omitted.
        output.WriteRawTag(25);
        output.WriteDouble(Gold);
      }
      if (itemData_ != null) {
        // Tag 34 is (4 << 3) | 2, field 4 as a length-delimited GoodData.
        output.WriteRawTag(34);
        output.WriteMessage(ItemData);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (CurLevel != 0) {
        // A level of 3 costs 1 + 1 = 2 bytes. A negative level would cost 1 + 10.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(CurLevel);
      }
      if (Gold != 0D) {
        // The fixed 8-byte double plus 1 tag byte gives 9, whatever the gold value.
        size += 1 + 8;
      }
      if (itemData_ != null) {
        // The size includes the length prefix, matching WriteMessage in WriteTo.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ItemData);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      // The loop ends when ReadTag returns 0 at the end of input.
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            // Tags from other layouts, such as 33 or 42, are skipped here and their data is
            // dropped.
            input.SkipLastField();
            break;
          case 10: {
            // An existing status is merged into rather than replaced.
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            CurLevel = input.ReadInt32();
            break;
          }
          case 25: {
            // Only tag 25 selects this case, and ReadDouble consumes exactly 8 bytes.
            Gold = input.ReadDouble();
            break;
          }
          case 34: {
            // The item data is created on its first tag 34 and reused for any later occurrence.
            if (itemData_ == null) {
              itemData_ = new global::Gamelogic.GoodData();
            }
            input.ReadMessage(itemData_);
            break;
          }
        }
      }
    }
  }
}
