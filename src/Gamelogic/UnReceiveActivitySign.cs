/*
 * Defines a message of three ints (enter id, activity id and amount) as fields 1 to 3, all varints
 * with tags 8, 16 and 24. WriteTo writes only the non-zero fields, in field order. CalculateSize
 * totals one tag byte plus the varint length for each of them, and must match WriteTo when the
 * message is nested. MergeFrom overwrites fields as tags arrive and skips the rest.
 */
using Google.Protobuf;
namespace Gamelogic {
  public sealed class UnReceiveActivitySign : IMessage {
    public const int EnterIdFieldNumber = 1;
    private int enterId_;
    public const int ActivityIdFieldNumber = 2;
    private int activityId_;
    public const int AmountFieldNumber = 3;
    private int amount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<UnReceiveActivitySign> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EnterId {
      get { return enterId_; }
      set {
        enterId_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ActivityId {
      get { return activityId_; }
      set {
        activityId_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Amount {
      get { return amount_; }
      set {
        amount_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (EnterId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(EnterId);
      }
      if (ActivityId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ActivityId);
      }
      // An Amount of 0 is not written, so readers see it only as the default 0.
      if (Amount != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Amount);
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int serodata = 0;
      if (EnterId != 0) {
        serodata += 1 + CodedOutputStream.ComputeInt32Size(EnterId);
      }
      if (ActivityId != 0) {
        serodata += 1 + CodedOutputStream.ComputeInt32Size(ActivityId);
      }
      if (Amount != 0) {
        // For example, Amount = 200 takes two varint bytes, so the field adds 1 + 2 = 3. Any
        // negative Amount adds 11.
        serodata += 1 + CodedOutputStream.ComputeInt32Size(Amount);
      }
      return serodata;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // An unknown tag is skipped past, whatever its wire type, and its data is discarded.
            input.SkipLastField();
            break;
          case 8: {
            EnterId = input.ReadInt32();
            break;
          }
          case 16: {
            ActivityId = input.ReadInt32();
            break;
          }
          case 24: {
            // A later Amount in the same input replaces an earlier one.
            Amount = input.ReadInt32();
            break;
          }
        }
      }
    }
    /// <summary>
    /// The parser's factory supplies the empty instance that MergeFrom fills.
    /// </summary>
    private static readonly Google.Protobuf.MessageParser<UnReceiveActivitySign> _parser = new Google.Protobuf.MessageParser<UnReceiveActivitySign>(() => new UnReceiveActivitySign());
  }
}
