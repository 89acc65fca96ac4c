/*
 * Three protobuf messages for a synced battle. reqJoinSyncBattle carries a user id, and
 * resJoinSyncBattle answers with a ReqStatus and the same kind of id. resStartSyncBattle carries a
 * random seed, a room id and the setup for two sides, A and B. Each side has a hero list, a user
 * id, a name, a tech list and a pet, on fields 3–7 for A and 8–12 for B. In every class WriteTo
 * and CalculateSize test the same conditions in the same order, and MergeFrom reverses WriteTo,
 * skipping unknown tags.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  /// <summary>
  /// 断线重连
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  public sealed class reqJoinSyncBattle : pb::IMessage {
    /// <summary>
    /// Starts as empty rather than null, which lets WriteTo and CalculateSize read Length without a
    /// null check.
    /// </summary>
    private string userId_ = "";

    private static readonly pb::MessageParser<reqJoinSyncBattle> _parser = new pb::MessageParser<reqJoinSyncBattle>(() => new reqJoinSyncBattle());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<reqJoinSyncBattle> Parser { get { return _parser; } }

    /// <summary>Field number for the "userId" field.</summary>
    public const int UserIdFieldNumber = 1;
    /// <summary>
    ///玩家id
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        // CheckNotNull throws ArgumentNullException for null. Assign an empty string to clear the
        // id instead.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty id is not written at all, and it decodes as empty on the receiving side.
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        // ComputeStringSize counts UTF-8 bytes plus the length prefix, not characters. An id of 3
        // ASCII letters gives 1 + 1 + 3 = 5 bytes, while each non-ASCII character takes 2–4 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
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
            // ReadString decodes UTF-8. A later field-1 string replaces an earlier one.
            UserId = input.ReadString();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Reply to the join request. Field 1 is the status sub-message and the id moves to field 2, so
  /// its tag here is 18 rather than 10.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  public sealed class resJoinSyncBattle : pb::IMessage {
    private string userId_ = "";

    private static readonly pb::MessageParser<resJoinSyncBattle> _parser = new pb::MessageParser<resJoinSyncBattle>(() => new resJoinSyncBattle());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<resJoinSyncBattle> Parser { get { return _parser; } }

    /// <summary>Field number for the "req_status" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null means no status was set. MergeFrom creates it on the first tag 10.
    /// </summary>
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "userId" field.</summary>
    public const int UserIdFieldNumber = 2;
    /// <summary>
    ///玩家id
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (UserId.Length != 0) {
        // 18 is field 2 with wire type 2 (length-delimited).
        output.WriteRawTag(18);
        output.WriteString(UserId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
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
            // A later field-1 record merges into this same status object.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            UserId = input.ReadString();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// 开始战斗请求	
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  public sealed class resStartSyncBattle : pb::IMessage {
    /// <summary>
    /// A-side heroes, field 3. Like every repeated field in this class it is read-only, and parsing
    /// appends to it.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo> aheroInfoList_ = new pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo>();
    private string aUserId_ = "";
    private string aUserName_ = "";
    private readonly pbc::RepeatedField<global::Gamelogic.TechRecord> aTechList_ = new pbc::RepeatedField<global::Gamelogic.TechRecord>();
    private readonly pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo> bheroInfoList_ = new pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo>();
    private string bUserId_ = "";
    private string bUserName_ = "";
    private readonly pbc::RepeatedField<global::Gamelogic.TechRecord> bTechList_ = new pbc::RepeatedField<global::Gamelogic.TechRecord>();

    private static readonly pb::MessageParser<resStartSyncBattle> _parser = new pb::MessageParser<resStartSyncBattle>(() => new resStartSyncBattle());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<resStartSyncBattle> Parser { get { return _parser; } }

    /// <summary>Field number for the "RandSeed" field.</summary>
    public const int RandSeedFieldNumber = 1;
    /// <summary>
    /// A zero seed is the default and is never sent, so the receiver sees 0 both when unset and
    /// when 0 was chosen.
    /// </summary>
    private int randSeed_;
    /// <summary>
    ///随机数验证
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RandSeed {
      get { return randSeed_; }
      set {
        randSeed_ = value;
      }
    }

    /// <summary>Field number for the "RoomID" field.</summary>
    public const int RoomIDFieldNumber = 2;
    private int roomID_;
    /// <summary>
    ///房间ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RoomID {
      get { return roomID_; }
      set {
        roomID_ = value;
      }
    }

    /// <summary>Field number for the "AheroInfoList" field.</summary>
    public const int AheroInfoListFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo> AheroInfoList {
      get { return aheroInfoList_; }
    }

    /// <summary>Field number for the "aUserId" field.</summary>
    public const int AUserIdFieldNumber = 4;
    /// <summary>
    ///A玩家ID 
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string AUserId {
      get { return aUserId_; }
      set {
        // Null is rejected here as in every string setter, so the Length checks in WriteTo and
        // CalculateSize never meet null.
        aUserId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "aUserName" field.</summary>
    public const int AUserNameFieldNumber = 5;
    /// <summary>
    ///A玩家的名字
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string AUserName {
      get { return aUserName_; }
      set {
        aUserName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ATechList" field.</summary>
    public const int ATechListFieldNumber = 6;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.TechRecord> ATechList {
      get { return aTechList_; }
    }

    /// <summary>Field number for the "aPet" field.</summary>
    public const int APetFieldNumber = 7;
    /// <summary>
    /// A-side pet. Null leaves field 7 out, while a non-null pet with all-default fields is still
    /// sent as tag 58 with length 0.
    /// </summary>
    private global::Gamelogic.ReplayUserPetInfo aPet_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReplayUserPetInfo APet {
      get { return aPet_; }
      set {
        aPet_ = value;
      }
    }

    /// <summary>Field number for the "BheroInfoList" field.</summary>
    public const int BheroInfoListFieldNumber = 8;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo> BheroInfoList {
      get { return bheroInfoList_; }
    }

    /// <summary>Field number for the "BUserId" field.</summary>
    public const int BUserIdFieldNumber = 9;
    /// <summary>
    ///B玩家ID 
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string BUserId {
      get { return bUserId_; }
      set {
        bUserId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "BUserName" field.</summary>
    public const int BUserNameFieldNumber = 10;
    /// <summary>
    ///B玩家的名字
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string BUserName {
      get { return bUserName_; }
      set {
        bUserName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "BTechList" field.</summary>
    public const int BTechListFieldNumber = 11;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.TechRecord> BTechList {
      get { return bTechList_; }
    }

    /// <summary>Field number for the "BPet" field.</summary>
    public const int BPetFieldNumber = 12;
    private global::Gamelogic.ReplayUserPetInfo bPet_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReplayUserPetInfo BPet {
      get { return bPet_; }
      set {
        bPet_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (RandSeed != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(RandSeed);
      }
      if (RoomID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(RoomID);
      }
      // Each hero is written as its own tag-26 record with a length prefix. Repeated messages are
      // not packed, and an empty list writes nothing.
      aheroInfoList_.WriteTo(output, _repeated_aheroInfoList_codec);
      if (AUserId.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(AUserId);
      }
      if (AUserName.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(AUserName);
      }
      // Placed between fields 5 and 7 so output stays in field-number order. The B side repeats
      // the same pattern with fields 8–12.
      aTechList_.WriteTo(output, _repeated_aTechList_codec);
      if (aPet_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(APet);
      }
      bheroInfoList_.WriteTo(output, _repeated_bheroInfoList_codec);
      if (BUserId.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(BUserId);
      }
      if (BUserName.Length != 0) {
        output.WriteRawTag(82);
        output.WriteString(BUserName);
      }
      bTechList_.WriteTo(output, _repeated_bTechList_codec);
      if (bPet_ != null) {
        // 98 is field 12 with wire type 2.
        output.WriteRawTag(98);
        output.WriteMessage(BPet);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (RandSeed != 0) {
        // Example: RandSeed 1 costs 1 + 1 = 2 bytes. A negative seed costs 1 + 10 = 11, since
        // negative int32 values are sign-extended to 64 bits.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RandSeed);
      }
      if (RoomID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoomID);
      }
      // Adds, for each hero, one tag byte, a length varint and the hero's own size. Two heroes of
      // 10 bytes each add 2 × (1 + 1 + 10) = 24.
      size += aheroInfoList_.CalculateSize(_repeated_aheroInfoList_codec);
      if (AUserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AUserId);
      }
      if (AUserName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AUserName);
      }
      size += aTechList_.CalculateSize(_repeated_aTechList_codec);
      if (aPet_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(APet);
      }
      size += bheroInfoList_.CalculateSize(_repeated_bheroInfoList_codec);
      if (BUserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(BUserId);
      }
      if (BUserName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(BUserName);
      }
      size += bTechList_.CalculateSize(_repeated_bTechList_codec);
      if (bPet_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BPet);
      }
      return size;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0. Tags need not arrive in order, since each case assigns,
      // appends or merges on its own.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            RandSeed = input.ReadInt32();
            break;
          }
          case 16: {
            RoomID = input.ReadInt32();
            break;
          }
          case 26: {
            // Appends the heroes from this record. Several field-3 records accumulate in arrival
            // order.
            aheroInfoList_.AddEntriesFrom(input, _repeated_aheroInfoList_codec);
            break;
          }
          case 34: {
            AUserId = input.ReadString();
            break;
          }
          case 42: {
            AUserName = input.ReadString();
            break;
          }
          case 50: {
            aTechList_.AddEntriesFrom(input, _repeated_aTechList_codec);
            break;
          }
          case 58: {
            // The pet is allocated only when field 7 appears. A second field-7 record merges into
            // the same pet.
            if (aPet_ == null) {
              aPet_ = new global::Gamelogic.ReplayUserPetInfo();
            }
            input.ReadMessage(aPet_);
            break;
          }
          case 66: {
            // Same append behaviour as the A-side list, for field 8.
            bheroInfoList_.AddEntriesFrom(input, _repeated_bheroInfoList_codec);
            break;
          }
          case 74: {
            BUserId = input.ReadString();
            break;
          }
          case 82: {
            BUserName = input.ReadString();
            break;
          }
          case 90: {
            bTechList_.AddEntriesFrom(input, _repeated_bTechList_codec);
            break;
          }
          case 98: {
            if (bPet_ == null) {
              bPet_ = new global::Gamelogic.ReplayUserPetInfo();
            }
            input.ReadMessage(bPet_);
            break;
          }
        }
      }
    }
    /// <summary>
    /// Codec tags equal (field &lt;&lt; 3) | 2: 26, 50, 66 and 90 for fields 3, 6, 8 and 11. Each
    /// must match its case label in MergeFrom, or its entries fall to the default branch and are
    /// skipped.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.ReplayUserHeroInfo> _repeated_aheroInfoList_codec
        = pb::FieldCodec.ForMessage(26, global::Gamelogic.ReplayUserHeroInfo.Parser);
    private static readonly pb::FieldCodec<global::Gamelogic.TechRecord> _repeated_aTechList_codec
        = pb::FieldCodec.ForMessage(50, global::Gamelogic.TechRecord.Parser);
    private static readonly pb::FieldCodec<global::Gamelogic.ReplayUserHeroInfo> _repeated_bheroInfoList_codec
        = pb::FieldCodec.ForMessage(66, global::Gamelogic.ReplayUserHeroInfo.Parser);
    private static readonly pb::FieldCodec<global::Gamelogic.TechRecord> _repeated_bTechList_codec
        = pb::FieldCodec.ForMessage(90, global::Gamelogic.TechRecord.Parser);
  }
}
#endregion
