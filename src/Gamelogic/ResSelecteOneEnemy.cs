/*
 * Carries a protobuf response with a ReqStatus, enemy and own lists of ReplayUserHeroInfo and
 * TechRecord, a RandSeed integer and an optional ReplayUserPetInfo for each side. It converts this
 * response to and from the wire format. WriteTo and CalculateSize walk the fields in the same
 * field-number order under the same presence rules: lists count only when non-empty, messages only
 * when non-null and RandSeed only when non-zero. MergeFrom reads tags until the end of input,
 * appending to lists and merging into nested messages it creates on first sight.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Gamelogic {
  public sealed class ResSelecteOneEnemy : pb::IMessage {
    private static readonly pb::MessageParser<ResSelecteOneEnemy> _parser = new pb::MessageParser<ResSelecteOneEnemy>(() => new ResSelecteOneEnemy());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResSelecteOneEnemy> Parser { get { return _parser; } }

    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int EnemyHeroListFieldNumber = 2;
    /// <summary>
    /// The enemy and own hero lists share one element type but use distinct tags, 18 (field 2) and
    /// 26 (field 3). The tag is the only thing separating the two sides on the wire, so swapping
    /// codecs would swap the sides on decode.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.ReplayUserHeroInfo> _repeated_enemyHeroList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.ReplayUserHeroInfo.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo> enemyHeroList_ = new pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo> EnemyHeroList {
      get { return enemyHeroList_; }
    }

    public const int MyHeroListFieldNumber = 3;
    private static readonly pb::FieldCodec<global::Gamelogic.ReplayUserHeroInfo> _repeated_myHeroList_codec
        = pb::FieldCodec.ForMessage(26, global::Gamelogic.ReplayUserHeroInfo.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo> myHeroList_ = new pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo> MyHeroList {
      get { return myHeroList_; }
    }

    public const int RandSeedFieldNumber = 4;
    /// <summary>
    /// A plain int32 under tag 32 (field 4, varint). Because zero is not written, a zero seed
    /// cannot be told apart from an unset one after decoding.
    /// </summary>
    private int randSeed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RandSeed {
      get { return randSeed_; }
      set {
        randSeed_ = value;
      }
    }

    public const int EnemyTechListFieldNumber = 6;
    /// <summary>
    /// Tag 50 is field 6, length-delimited (6 &lt;&lt; 3 | 2); the own tech list below uses 58 (7
    /// &lt;&lt; 3 | 2).
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.TechRecord> _repeated_enemyTechList_codec
        = pb::FieldCodec.ForMessage(50, global::Gamelogic.TechRecord.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.TechRecord> enemyTechList_ = new pbc::RepeatedField<global::Gamelogic.TechRecord>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.TechRecord> EnemyTechList {
      get { return enemyTechList_; }
    }

    public const int MyTechListFieldNumber = 7;
    private static readonly pb::FieldCodec<global::Gamelogic.TechRecord> _repeated_myTechList_codec
        = pb::FieldCodec.ForMessage(58, global::Gamelogic.TechRecord.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.TechRecord> myTechList_ = new pbc::RepeatedField<global::Gamelogic.TechRecord>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.TechRecord> MyTechList {
      get { return myTechList_; }
    }

    public const int EnemyPetFieldNumber = 9;
    /// <summary>
    /// Stays null until it is assigned or read from tag 74 (9 &lt;&lt; 3 | 2). Null keeps it off
    /// the wire, while an assigned empty instance is still written as a tag with zero length and
    /// decodes as non-null.
    /// </summary>
    private global::Gamelogic.ReplayUserPetInfo enemyPet_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReplayUserPetInfo EnemyPet {
      get { return enemyPet_; }
      set {
        enemyPet_ = value;
      }
    }

    public const int MyPetFieldNumber = 10;
    private global::Gamelogic.ReplayUserPetInfo myPet_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReplayUserPetInfo MyPet {
      get { return myPet_; }
      set {
        myPet_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Each element is written with its own tag and length prefix, and an empty list adds
      // nothing. The order here must match CalculateSize and field numbering.
      enemyHeroList_.WriteTo(output, _repeated_enemyHeroList_codec);
      myHeroList_.WriteTo(output, _repeated_myHeroList_codec);
      if (RandSeed != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(RandSeed);
      }
      enemyTechList_.WriteTo(output, _repeated_enemyTechList_codec);
      myTechList_.WriteTo(output, _repeated_myTechList_codec);
      if (enemyPet_ != null) {
        output.WriteRawTag(74);
        output.WriteMessage(EnemyPet);
      }
      if (myPet_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(MyPet);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      // Each repeated size includes the per-element tag and length bytes, matching what the codec
      // writes in WriteTo.
      size += enemyHeroList_.CalculateSize(_repeated_enemyHeroList_codec);
      size += myHeroList_.CalculateSize(_repeated_myHeroList_codec);
      if (RandSeed != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RandSeed);
      }
      size += enemyTechList_.CalculateSize(_repeated_enemyTechList_codec);
      size += myTechList_.CalculateSize(_repeated_myTechList_codec);
      // ComputeMessageSize includes the nested length prefix, and the 1 covers tag 74. MyPet works
      // the same way with tag 82 (10 << 3 | 2), still one byte because 82 is below 128.
      if (enemyPet_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(EnemyPet);
      }
      if (myPet_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MyPet);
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
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // Appends the decoded heroes, so merging two streams into one instance leaves both
            // sets in the list.
            enemyHeroList_.AddEntriesFrom(input, _repeated_enemyHeroList_codec);
            break;
          }
          case 26: {
            myHeroList_.AddEntriesFrom(input, _repeated_myHeroList_codec);
            break;
          }
          case 32: {
            RandSeed = input.ReadInt32();
            break;
          }
          case 50: {
            enemyTechList_.AddEntriesFrom(input, _repeated_enemyTechList_codec);
            break;
          }
          case 58: {
            myTechList_.AddEntriesFrom(input, _repeated_myTechList_codec);
            break;
          }
          case 74: {
            // Created only when tag 74 appears; later tag-74 entries merge into the same instance.
            if (enemyPet_ == null) {
              enemyPet_ = new global::Gamelogic.ReplayUserPetInfo();
            }
            input.ReadMessage(enemyPet_);
            break;
          }
          case 82: {
            if (myPet_ == null) {
              myPet_ = new global::Gamelogic.ReplayUserPetInfo();
            }
            input.ReadMessage(myPet_);
            break;
          }
        }
      }
    }

  }
}
