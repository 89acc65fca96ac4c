/*
 * Serialises a request with a string user id and two integers, HeroID and Status, as protobuf
 * fields 1 to 3. WriteTo and CalculateSize apply the same skip-if-default tests in the same field
 * order, and MergeFrom reverses WriteTo. The static Parser creates a new instance per message and
 * merges input into it. Fields left at their defaults (empty string, zero) are not written, so a
 * reader sees them as defaults again.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  public sealed class ReqHeroLock : pb::IMessage {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqHeroLock> Parser { get { return _parser; } }

    public const int UserIdFieldNumber = 1;
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        // Null throws, which keeps UserId non-null for the Length checks in WriteTo and
        // CalculateSize.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int HeroIDFieldNumber = 2;
    private int heroID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int HeroID {
      get { return heroID_; }
      set {
        heroID_ = value;
      }
    }

    public const int StatusFieldNumber = 3;
    private int status_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (HeroID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(HeroID);
      }
      // A Status of 0 is omitted like any other default; a reader gets 0 back because a new
      // instance starts at 0.
      if (Status != 0) {
        output.WriteRawTag(24);
        // Tag 24 is field 3 with the varint wire type.
        output.WriteInt32(Status);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (HeroID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HeroID);
      }
      if (Status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Tags can arrive in any order and can repeat; for each scalar field here the last
      // occurrence wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            UserId = input.ReadString();
            break;
          }
          case 16: {
            HeroID = input.ReadInt32();
            break;
          }
          case 24: {
            Status = input.ReadInt32();
            break;
          }
        }
      }
    }

    public ReqHeroLock() {
    }

    #region Static variables
    private static readonly pb::MessageParser<ReqHeroLock> _parser = new pb::MessageParser<ReqHeroLock>(() => new ReqHeroLock());
    #endregion

  }

  #endregion

}
