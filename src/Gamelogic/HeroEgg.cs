/*
 * Holds one string and five int32 values and converts them to and from the protobuf wire format.
 * WriteTo writes each field only when it is nonempty or nonzero, CalculateSize counts exactly
 * those bytes, and MergeFrom maps the same tags back onto the properties. The string never holds
 * null, because it starts empty and its setter rejects null. That lets both serializers test its
 * Length directly.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace Gamelogic {

  public sealed class HeroEgg : pb::IMessage {
    private static readonly pb::MessageParser<HeroEgg> _parser = new pb::MessageParser<HeroEgg>(() => new HeroEgg());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<HeroEgg> Parser { get { return _parser; } }

    public const int UserHeroEggIdFieldNumber = 1;
    private int userHeroEggId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserHeroEggId {
      get { return userHeroEggId_; }
      set {
        userHeroEggId_ = value;
      }
    }

    public const int NameFieldNumber = 2;
    /// <summary>
    /// Starts as the empty string, so Name.Length is safe to read before any value is set.
    /// </summary>
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      get { return name_; }
      set {
        // CheckNotNull throws on null, so Name can never be null; assigning an empty string is the
        // way to clear it.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int SecondLeftFieldNumber = 3;
    private int secondLeft_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SecondLeft {
      get { return secondLeft_; }
      set {
        secondLeft_ = value;
      }
    }

    public const int StatusFieldNumber = 4;
    private int status_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    public const int CountryIDFieldNumber = 5;
    private int countryID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CountryID {
      get { return countryID_; }
      set {
        countryID_ = value;
      }
    }

    public const int RipeningConsumeFieldNumber = 6;
    private int ripeningConsume_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RipeningConsume {
      get { return ripeningConsume_; }
      set {
        ripeningConsume_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserHeroEggId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(UserHeroEggId);
      }
      // An empty name is not written, so an empty name and an absent one read back alike.
      if (Name.Length != 0) {
        // Tag 18 is field 2 with wire type 2: the string goes out as a byte length followed by its
        // UTF-8 bytes.
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (SecondLeft != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(SecondLeft);
      }
      if (Status != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Status);
      }
      if (CountryID != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(CountryID);
      }
      if (RipeningConsume != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(RipeningConsume);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      var size = 0;
      if (UserHeroEggId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserHeroEggId);
      }
      if (Name.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes: "abc" gives 1 + 3 = 4,
        // so with the tag the field takes 5 bytes; non-ASCII characters take more than one byte
        // each.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (SecondLeft != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SecondLeft);
      }
      if (Status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
      }
      if (CountryID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CountryID);
      }
      if (RipeningConsume != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RipeningConsume);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0 at the end of input; unmatched tags are skipped, and a field
      // repeated in the input keeps its last value.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            UserHeroEggId = input.ReadInt32();
            break;
          }
          case 18: {
            // ReadString yields an empty string rather than null for a zero-length field, so the
            // setter's null check passes here.
            Name = input.ReadString();
            break;
          }
          case 24: {
            SecondLeft = input.ReadInt32();
            break;
          }
          case 32: {
            Status = input.ReadInt32();
            break;
          }
          case 40: {
            CountryID = input.ReadInt32();
            break;
          }
          case 48: {
            RipeningConsume = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
