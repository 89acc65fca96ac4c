/*
 * Carries a request that names a grid by id and type, both plain integers, and moves it to and
 * from the protobuf wire format. Both fields are varints with tags 8 and 16, which are field
 * numbers 1 and 2 shifted left by three with wire type 0. Either field is skipped when it is zero.
 */
using pb = global::Google.Protobuf;

namespace Gamelogic {
  #region Messages
  /// <summary>
  /// 前往新的网格坐标
  /// </summary>
  public sealed class ReqToNewFortressGrid : pb::IMessage {
    private static readonly pb::MessageParser<ReqToNewFortressGrid> _parser = new pb::MessageParser<ReqToNewFortressGrid>(() => new ReqToNewFortressGrid());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqToNewFortressGrid> Parser { get { return _parser; } }

    /// <summary>Field number for the "gridId" field.</summary>
    public const int GridIdFieldNumber = 1;
    private int gridId_;
    /// <summary>
    ///网格编号id
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GridId {
      get { return gridId_; }
      set {
        gridId_ = value;
      }
    }

    /// <summary>Field number for the "gridType" field.</summary>
    public const int GridTypeFieldNumber = 2;
    private int gridType_;
    /// <summary>
    ///网格类型
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GridType {
      get { return gridType_; }
      set {
        gridType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A GridId of 0 is not sent, so a reader cannot tell an explicit 0 from an absent field;
      // both decode as 0.
      if (GridId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(GridId);
      }
      if (GridType != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(GridType);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (GridId != 0) {
        // For example, GridId 150 needs a two-byte varint, giving 1 + 2 = 3 bytes, while GridId 5
        // gives 1 + 1 = 2.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GridId);
      }
      if (GridType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GridType);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0 at end of input. If a tag repeats, the later value
      // overwrites the earlier one.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            GridId = input.ReadInt32();
            break;
          }
          case 16: {
            GridType = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}
