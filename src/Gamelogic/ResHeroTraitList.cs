/*
 * Holds a response made of a status message, a hero id and a nested UserHeroInfo, encoded in the
 * protobuf wire format. The two nested messages count as present when their references are
 * non-null. The int id is present when it is nonzero. WriteTo and CalculateSize use identical
 * presence tests, so the size matches the output. MergeFrom overwrites the id, merges the nested
 * messages into instances it creates on first use, and skips unknown tags.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  public sealed class ResHeroTraitList : pb::IMessage {
    private static readonly pb::MessageParser<ResHeroTraitList> _parser = new pb::MessageParser<ResHeroTraitList>(() => new ResHeroTraitList());

    /// <summary>Field number for the "ReqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;

    /// <summary>
    /// Null means no status. The setter accepts null, which clears the field for writing.
    /// </summary>
    private global::Gamelogic.ReqStatus reqStatus_;

    /// <summary>Field number for the "UserHeroID" field.</summary>
    public const int UserHeroIDFieldNumber = 2;

    private int userHeroID_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResHeroTraitList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserHeroID {
      get { return userHeroID_; }
      set {
        userHeroID_ = value;
      }
    }

    /// <summary>Field number for the "HeroInfo" field.</summary>
    public const int HeroInfoFieldNumber = 3;

    /// <summary>
    /// Null means absent. Field 3 is written under tag 26, (3 &lt;&lt; 3) | 2.
    /// </summary>
    private global::Gamelogic.UserHeroInfo heroInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.UserHeroInfo HeroInfo {
      get { return heroInfo_; }
      set {
        heroInfo_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // The fields are written in ascending field-number order, and the decoder's switch does not
      // depend on that order.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (UserHeroID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(UserHeroID);
      }
      // Presence depends only on the reference, so a default UserHeroInfo is still written with
      // length 0.
      if (heroInfo_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(HeroInfo);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (UserHeroID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserHeroID);
      }
      if (heroInfo_ != null) {
        // ComputeMessageSize already includes the varint length prefix of HeroInfo. The 1 covers
        // tag 26.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(HeroInfo);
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
            // The status instance is created only when tag 10 is read, so after parsing it stays
            // null if the sender omitted it.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            UserHeroID = input.ReadInt32();
            break;
          }
          case 26: {
            // Repeated tag 26 entries merge into one UserHeroInfo rather than keeping only the
            // last.
            if (heroInfo_ == null) {
              heroInfo_ = new global::Gamelogic.UserHeroInfo();
            }
            input.ReadMessage(heroInfo_);
            break;
          }
        }
      }
    }

  }

}
