/*
 * Encodes a nested ReqStatus together with two integers, HeroID and Status, as protobuf fields 1
 * to 3, and decodes them back through MergeFrom or the static Parser. WriteTo, CalculateSize and
 * MergeFrom share the same tags: 10 for the length-delimited ReqStatus, and 16 and 24 for the
 * varint integers. Default values (a null status message, zero integers) are not written, so after
 * a parse they read back as null and 0.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  public sealed class ResHeroLock : pb::IMessage {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResHeroLock> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Stays null unless it is set or filled by a parse that met tag 10; WriteTo and CalculateSize
    /// test the field directly.
    /// </summary>
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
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
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (HeroID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(HeroID);
      }
      if (Status != 0) {
        // Zero is skipped, so a Status of 0 and a missing Status decode the same way.
        output.WriteRawTag(24);
        output.WriteInt32(Status);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (HeroID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HeroID);
      }
      if (Status != 0) {
        // A Status of 5 adds 1 + 1 = 2 bytes; -1 adds 1 + 10 = 11, because a negative int32 is
        // sign-extended to ten varint bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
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
            // Created lazily, so a message without field 1 leaves ReqStatus null.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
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

    public ResHeroLock() {
    }

    #region Static variables
    private static readonly pb::MessageParser<ResHeroLock> _parser = new pb::MessageParser<ResHeroLock>(() => new ResHeroLock());
    #endregion

  }

  #endregion

}
