/*
 * Defines a message of three ints (type id, job id and level) as fields 1 to 3, varint-encoded
 * under tags 8, 16 and 24. Zero values are left out by WriteTo and by CalculateSize alike, and the
 * two must keep the same conditions. MergeFrom reads until ReadTag returns 0, overwriting each
 * field when it appears and skipping anything else.
 */
using Google.Protobuf;
namespace Gamelogic {
  public sealed class TechRecord : IMessage {
    public const int TechTypeIDFieldNumber = 1;
    private int techTypeID_;
    public const int TechJobIDFieldNumber = 2;
    private int techJobID_;
    public const int LevelFieldNumber = 3;
    private int level_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<TechRecord> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TechTypeID {
      get { return techTypeID_; }
      set {
        techTypeID_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TechJobID {
      get { return techJobID_; }
      set {
        techJobID_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      // Zero is omitted, so a record whose Level is 0 serializes with no Level bytes at all.
      if (TechTypeID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(TechTypeID);
      }
      if (TechJobID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(TechJobID);
      }
      if (Level != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Level);
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int serodata = 0;
      if (TechTypeID != 0) {
        // Values 0 to 127 fit one varint byte, so a field like TechTypeID = 100 costs 1 + 1 = 2
        // bytes. Negative values cost 1 + 10.
        serodata += 1 + CodedOutputStream.ComputeInt32Size(TechTypeID);
      }
      if (TechJobID != 0) {
        serodata += 1 + CodedOutputStream.ComputeInt32Size(TechJobID);
      }
      if (Level != 0) {
        serodata += 1 + CodedOutputStream.ComputeInt32Size(Level);
      }
      return serodata;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognized tags are skipped, so newer senders can add fields without breaking this
            // reader.
            input.SkipLastField();
            break;
          case 8: {
            TechTypeID = input.ReadInt32();
            break;
          }
          case 16: {
            TechJobID = input.ReadInt32();
            break;
          }
          case 24: {
            Level = input.ReadInt32();
            break;
          }
        }
      }
    }
    /// <summary>
    /// Shared parser instance. Each parse starts from a fresh TechRecord.
    /// </summary>
    private static readonly Google.Protobuf.MessageParser<TechRecord> _parser = new Google.Protobuf.MessageParser<TechRecord>(() => new TechRecord());
  }
}
