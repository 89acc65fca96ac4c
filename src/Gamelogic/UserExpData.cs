/*
 * Holds a 64-bit value and three 32-bit values and maps them to protocol buffer fields 1 through
 * 4. CalculateSize mirrors WriteTo field by field, so a caller can size a buffer before writing.
 * MergeFrom reads tags back in any order, overwriting each field it meets and leaving the rest
 * unchanged.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
  /// 用户经验等级数据
  /// </summary>
  public sealed class UserExpData : pb::IMessage {
    /// <summary>
    /// Parser entry point; the factory creates a new UserExpData for each parse.
    /// </summary>
    private static readonly pb::MessageParser<UserExpData> _parser = new pb::MessageParser<UserExpData>(() => new UserExpData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<UserExpData> Parser { get { return _parser; } }

    public UserExpData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Exp {
      get { return exp_; }
      set {
        exp_ = value;
      }
    }

    /// <summary>
    /// Field numbers are part of the wire contract: changing one changes the tag written for the
    /// field and breaks reading data written under the old number.
    /// </summary>
    public const int ExpFieldNumber = 1;
    private long exp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CurLevel {
      get { return curLevel_; }
      set {
        curLevel_ = value;
      }
    }

    public const int CurLevelFieldNumber = 2;
    private int curLevel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GetDiamond {
      get { return getDiamond_; }
      set {
        getDiamond_ = value;
      }
    }

    public const int GetDiamondFieldNumber = 3;
    private int getDiamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CurDiamond {
      get { return curDiamond_; }
      set {
        curDiamond_ = value;
      }
    }

    public const int CurDiamondFieldNumber = 4;
    private int curDiamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Exp is compared with 0L since it is a long; zero values are skipped, so a message with
      // every field at zero writes nothing.
      if (Exp != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(Exp);
      }
      if (CurLevel != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(CurLevel);
      }
      if (GetDiamond != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(GetDiamond);
      }
      if (CurDiamond != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(CurDiamond);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Exp != 0L) {
        // ComputeInt64Size gives the varint length: Exp = 300 needs 2 bytes, so this adds 3 with
        // the tag.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Exp);
      }
      if (CurLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurLevel);
      }
      if (GetDiamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GetDiamond);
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
            // Tags not in the switch are skipped rather than failing the read, and this includes a
            // known field sent with an unexpected wire type.
            input.SkipLastField();
            break;
          case 8: {
            Exp = input.ReadInt64();
            break;
          }
          case 16: {
            CurLevel = input.ReadInt32();
            break;
          }
          case 24: {
            GetDiamond = input.ReadInt32();
            break;
          }
          case 32: {
            // Tag 32 is field 4 as a varint (4 << 3 = 32).
            CurDiamond = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
