#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>
  /// Holds one room group: an id, a display name, a PowerMin/PowerMax pair and a list of
  /// PersonalBattleRoom messages; nothing here compares PowerMin with PowerMax, so any pair
  /// round-trips exactly as sent.
  /// </summary>
  public sealed class PersonalBattleRoomGroup : pb::IMessage {
    /// <summary>
    /// Shared parser whose factory makes an empty group; parsing creates that instance and then
    /// runs MergeFrom on it.
    /// </summary>
    private static readonly pb::MessageParser<PersonalBattleRoomGroup> _parser = new pb::MessageParser<PersonalBattleRoomGroup>(() => new PersonalBattleRoomGroup());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PersonalBattleRoomGroup> Parser { get { return _parser; } }

    /// <summary>
    /// Defaults are 0 and the empty string, which are also the values WriteTo leaves off the wire,
    /// so a received 0 or empty name cannot be told apart from a field the sender never set.
    /// </summary>
    private int groupId_;
    private string groupName_ = "";
    private int powerMin_;
    private int powerMax_;
    /// <summary>
    /// The list is readonly and has only a getter, so callers add or clear rooms in place instead
    /// of replacing the collection, and decoding appends to whatever it already holds.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.PersonalBattleRoom> roomList_ = new pbc::RepeatedField<global::Gamelogic.PersonalBattleRoom>();
    public const int GroupIdFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GroupId {
      get { return groupId_; }
      set {
        groupId_ = value;
      }
    }

    public const int GroupNameFieldNumber = 2;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string GroupName {
      get { return groupName_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, so GroupName is never null; WriteTo
        // and CalculateSize rely on that when they read GroupName.Length.
        groupName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int PowerMinFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PowerMin {
      get { return powerMin_; }
      set {
        powerMin_ = value;
      }
    }

    public const int PowerMaxFieldNumber = 4;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PowerMax {
      get { return powerMax_; }
      set {
        powerMax_ = value;
      }
    }

    public const int RoomListFieldNumber = 5;
    /// <summary>
    /// Tag 42 is field 5 with wire type 2 (5 &lt;&lt; 3 | 2), the length-delimited form used by
    /// every embedded message; the same codec writes and reads the list, so both directions stay in
    /// step.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.PersonalBattleRoom> _repeated_roomList_codec
        = pb::FieldCodec.ForMessage(42, global::Gamelogic.PersonalBattleRoom.Parser);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.PersonalBattleRoom> RoomList {
      get { return roomList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (GroupId != 0) {
        // Tag 8 is field 1 with varint wire type (1 << 3 | 0).
        output.WriteRawTag(8);
        output.WriteInt32(GroupId);
      }
      if (GroupName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(GroupName);
      }
      if (PowerMin != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(PowerMin);
      }
      if (PowerMax != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(PowerMax);
      }
      // Writes one tagged, length-prefixed entry per room in list order; an empty list writes
      // nothing.
      roomList_.WriteTo(output, _repeated_roomList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (GroupId != 0) {
        // ComputeInt32Size gives 10 bytes for a negative value, because a negative int32 is
        // sign-extended to 64 bits on the wire.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GroupId);
      }
      if (GroupName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(GroupName);
      }
      if (PowerMin != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PowerMin);
      }
      if (PowerMax != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PowerMax);
      }
      size += roomList_.CalculateSize(_repeated_roomList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags are skipped instead of failing, including a known field number sent
            // with another wire type (field 1 as tag 10, say), so the rest of the message still
            // decodes.
            input.SkipLastField();
            break;
          case 8: {
            GroupId = input.ReadInt32();
            break;
          }
          case 18: {
            // Goes through the GroupName setter, so the non-null rule also holds after decoding.
            GroupName = input.ReadString();
            break;
          }
          case 24: {
            PowerMin = input.ReadInt32();
            break;
          }
          case 32: {
            PowerMax = input.ReadInt32();
            break;
          }
          case 42: {
            // AddEntriesFrom parses one length-prefixed PersonalBattleRoom with the codec's parser
            // for each occurrence of tag 42.
            roomList_.AddEntriesFrom(input, _repeated_roomList_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// One fight record: RecordId, the enemy icon id and name, SencondAgo, FightResult and EnterNum,
  /// each optional on the wire and defaulting to 0, an empty string or false.
  /// </summary>
  public sealed class PersonalFightRecordData : pb::IMessage {
    private static readonly pb::MessageParser<PersonalFightRecordData> _parser = new pb::MessageParser<PersonalFightRecordData>(() => new PersonalFightRecordData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PersonalFightRecordData> Parser { get { return _parser; } }

    private int recordId_;
    private string enemyIconId_ = "";
    private string enemyName_ = "";
    /// <summary>
    /// SencondAgo is kept as spelled; the field number 4 and tag 32 decide the encoding, not the
    /// name, so renaming the property would leave the wire format unchanged.
    /// </summary>
    private int sencondAgo_;
    /// <summary>
    /// FightResult defaults to false and false is never written, so a receiver sees the same bytes
    /// whether the sender set false or left it alone.
    /// </summary>
    private bool fightResult_;
    private int enterNum_;
    public const int RecordIdFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RecordId {
      get { return recordId_; }
      set {
        recordId_ = value;
      }
    }

    public const int EnemyIconIdFieldNumber = 2;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string EnemyIconId {
      get { return enemyIconId_; }
      set {
        enemyIconId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int EnemyNameFieldNumber = 3;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string EnemyName {
      get { return enemyName_; }
      set {
        enemyName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int SencondAgoFieldNumber = 4;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SencondAgo {
      get { return sencondAgo_; }
      set {
        sencondAgo_ = value;
      }
    }

    public const int FightResultFieldNumber = 5;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool FightResult {
      get { return fightResult_; }
      set {
        fightResult_ = value;
      }
    }

    public const int EnterNumFieldNumber = 6;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EnterNum {
      get { return enterNum_; }
      set {
        enterNum_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (RecordId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(RecordId);
      }
      if (EnemyIconId.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(EnemyIconId);
      }
      if (EnemyName.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(EnemyName);
      }
      if (SencondAgo != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(SencondAgo);
      }
      // A true value writes tag 40 (field 5, varint) followed by the single byte 1.
      if (FightResult != false) {
        output.WriteRawTag(40);
        output.WriteBool(FightResult);
      }
      if (EnterNum != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(EnterNum);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (RecordId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RecordId);
      }
      if (EnemyIconId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(EnemyIconId);
      }
      if (EnemyName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(EnemyName);
      }
      if (SencondAgo != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SencondAgo);
      }
      if (FightResult != false) {
        // A bool always encodes as one varint byte, so its cost is the tag byte plus one, with no
        // size lookup.
        size += 1 + 1;
      }
      if (EnterNum != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EnterNum);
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
          case 8: {
            RecordId = input.ReadInt32();
            break;
          }
          case 18: {
            EnemyIconId = input.ReadString();
            break;
          }
          case 26: {
            EnemyName = input.ReadString();
            break;
          }
          case 32: {
            SencondAgo = input.ReadInt32();
            break;
          }
          case 40: {
            FightResult = input.ReadBool();
            break;
          }
          case 48: {
            EnterNum = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Two-field message, IsApply and ApplyRoomId, carried inside ResPersonalBattlePageData as field
  /// 3.
  /// </summary>
  public sealed class PersonalBApplyData : pb::IMessage {
    private static readonly pb::MessageParser<PersonalBApplyData> _parser = new pb::MessageParser<PersonalBApplyData>(() => new PersonalBApplyData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PersonalBApplyData> Parser { get { return _parser; } }

    private bool isApply_;
    private int applyRoomId_;
    public const int IsApplyFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsApply {
      get { return isApply_; }
      set {
        isApply_ = value;
      }
    }

    public const int ApplyRoomIdFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ApplyRoomId {
      get { return applyRoomId_; }
      set {
        applyRoomId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (IsApply != false) {
        output.WriteRawTag(8);
        output.WriteBool(IsApply);
      }
      if (ApplyRoomId != 0) {
        // Tag 16 is field 2 as a varint.
        output.WriteRawTag(16);
        output.WriteInt32(ApplyRoomId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IsApply != false) {
        size += 1 + 1;
      }
      if (ApplyRoomId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ApplyRoomId);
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
          case 8: {
            IsApply = input.ReadBool();
            break;
          }
          case 16: {
            ApplyRoomId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Page response: a ReqStatus message, a CurStatus integer, an optional PersonalBApplyData, the
  /// room groups and a 64-bit LeftSec.
  /// </summary>
  public sealed class ResPersonalBattlePageData : pb::IMessage {
    private static readonly pb::MessageParser<ResPersonalBattlePageData> _parser = new pb::MessageParser<ResPersonalBattlePageData>(() => new ResPersonalBattlePageData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResPersonalBattlePageData> Parser { get { return _parser; } }

    /// <summary>
    /// reqStatus_ and applyData_ start as null. Unlike scalars, a sub-message is written whenever
    /// its reference is set, even if all its fields are default, so null is the only way to keep it
    /// off the wire.
    /// </summary>
    private ReqStatus reqStatus_;
    private int curStatus_;
    private global::Gamelogic.PersonalBApplyData applyData_;
    private readonly pbc::RepeatedField<global::Gamelogic.PersonalBattleRoomGroup> roomGroupList_ = new pbc::RepeatedField<global::Gamelogic.PersonalBattleRoomGroup>();
    private long leftSec_;
    public const int ReqStatusFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int CurStatusFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CurStatus {
      get { return curStatus_; }
      set {
        curStatus_ = value;
      }
    }

    public const int ApplyDataFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.PersonalBApplyData ApplyData {
      get { return applyData_; }
      // The setter accepts null, which drops field 3 from the encoding; a response without field 3
      // decodes with ApplyData still null, so readers must check for null before use.
      set {
        applyData_ = value;
      }
    }

    public const int RoomGroupListFieldNumber = 4;
    private static readonly pb::FieldCodec<global::Gamelogic.PersonalBattleRoomGroup> _repeated_roomGroupList_codec
        = pb::FieldCodec.ForMessage(34, global::Gamelogic.PersonalBattleRoomGroup.Parser);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.PersonalBattleRoomGroup> RoomGroupList {
      get { return roomGroupList_; }
    }

    public const int LeftSecFieldNumber = 5;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LeftSec {
      get { return leftSec_; }
      set {
        leftSec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tests the backing field, then writes tag 10 (field 1, length-delimited) followed by the
      // status message's length and bytes.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (CurStatus != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(CurStatus);
      }
      if (applyData_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(ApplyData);
      }
      // Room groups come before LeftSec because field 4 precedes field 5; each group writes its
      // own nested room list inside its length prefix.
      roomGroupList_.WriteTo(output, _repeated_roomGroupList_codec);
      // LeftSec is an int64 compared with 0L and written as a varint under tag 40; a negative
      // value takes 10 bytes.
      if (LeftSec != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(LeftSec);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        // ComputeMessageSize adds the varint length prefix to the sub-message's own CalculateSize,
        // so the nested size must be exact for this total to match what WriteTo produces.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (CurStatus != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurStatus);
      }
      if (applyData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ApplyData);
      }
      size += roomGroupList_.CalculateSize(_repeated_roomGroupList_codec);
      if (LeftSec != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LeftSec);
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
            // Created only when tag 10 arrives, so an absent field 1 leaves ReqStatus null. If the
            // tag repeats, ReadMessage merges into the existing object rather than replacing it,
            // following protobuf's rule for embedded messages.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            CurStatus = input.ReadInt32();
            break;
          }
          case 26: {
            // Same lazy creation and merge as field 1: a second occurrence of tag 26 updates only
            // the fields it carries and keeps the others from the first.
            if (applyData_ == null) {
              applyData_ = new global::Gamelogic.PersonalBApplyData();
            }
            input.ReadMessage(applyData_);
            break;
          }
          case 34: {
            // Each tag 34 appends one group parsed with PersonalBattleRoomGroup.Parser, whose
            // MergeFrom then decodes that group's rooms.
            roomGroupList_.AddEntriesFrom(input, _repeated_roomGroupList_codec);
            break;
          }
          case 40: {
            LeftSec = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Join request carrying the target GroupId, a HeroTeamPos list and a PetId.
  /// </summary>
  public sealed class ReqJoinPersonalBattle : pb::IMessage {
    private static readonly pb::MessageParser<ReqJoinPersonalBattle> _parser = new pb::MessageParser<ReqJoinPersonalBattle>(() => new ReqJoinPersonalBattle());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqJoinPersonalBattle> Parser { get { return _parser; } }

    private int groupId_;
    private readonly pbc::RepeatedField<global::Gamelogic.HeroTeamPos> heroTeamPosList_ = new pbc::RepeatedField<global::Gamelogic.HeroTeamPos>();
    private int petId_;
    public const int GroupIdFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GroupId {
      get { return groupId_; }
      set {
        groupId_ = value;
      }
    }

    public const int HeroTeamPosListFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2, length-delimited. Each HeroTeamPos is written as its own tagged,
    /// length-prefixed entry in list order, and decoding appends entries in the order they arrive.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.HeroTeamPos> _repeated_heroTeamPosList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.HeroTeamPos.Parser);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.HeroTeamPos> HeroTeamPosList {
      get { return heroTeamPosList_; }
    }

    public const int PetIdFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PetId {
      get { return petId_; }
      set {
        petId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (GroupId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(GroupId);
      }
      // The list sits between GroupId and PetId to keep field-number order, and an empty list adds
      // no bytes.
      heroTeamPosList_.WriteTo(output, _repeated_heroTeamPosList_codec);
      // A PetId of 0 is not sent, so a receiver cannot tell it from a PetId left unset.
      if (PetId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(PetId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (GroupId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GroupId);
      }
      size += heroTeamPosList_.CalculateSize(_repeated_heroTeamPosList_codec);
      if (PetId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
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
          case 8: {
            GroupId = input.ReadInt32();
            break;
          }
          case 18: {
            heroTeamPosList_.AddEntriesFrom(input, _repeated_heroTeamPosList_codec);
            break;
          }
          case 24: {
            PetId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Join response: a ReqStatus message, then GroupId, RoomId and CurRoomNum as varints under tags
  /// 16, 24 and 32.
  /// </summary>
  public sealed class ResJoinPersonalBattle : pb::IMessage {
    private static readonly pb::MessageParser<ResJoinPersonalBattle> _parser = new pb::MessageParser<ResJoinPersonalBattle>(() => new ResJoinPersonalBattle());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResJoinPersonalBattle> Parser { get { return _parser; } }

    private ReqStatus reqStatus_;
    private int groupId_;
    private int roomId_;
    private int curRoomNum_;
    public const int ReqStatusFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int GroupIdFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GroupId {
      get { return groupId_; }
      set {
        groupId_ = value;
      }
    }

    public const int RoomIdFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RoomId {
      get { return roomId_; }
      set {
        roomId_ = value;
      }
    }

    public const int CurRoomNumFieldNumber = 4;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CurRoomNum {
      get { return curRoomNum_; }
      set {
        curRoomNum_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // The status goes first as tag 10; a null status is left out, and a reader then gets a null
      // ReqStatus.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (GroupId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(GroupId);
      }
      if (RoomId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(RoomId);
      }
      if (CurRoomNum != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(CurRoomNum);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (GroupId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GroupId);
      }
      if (RoomId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoomId);
      }
      if (CurRoomNum != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurRoomNum);
      }
      return size;
    }

    /// <summary>
    /// Tags 16, 24 and 32 overwrite their integers and tag 10 merges into a lazily created status;
    /// any other tag is skipped.
    /// </summary>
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
          case 16: {
            GroupId = input.ReadInt32();
            break;
          }
          case 24: {
            RoomId = input.ReadInt32();
            break;
          }
          case 32: {
            CurRoomNum = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Response listing the player's fight records, together with SectionId, GroupName and RoomName.
  /// </summary>
  public sealed class ResGetPersonalOwnRecords : pb::IMessage {
    private static readonly pb::MessageParser<ResGetPersonalOwnRecords> _parser = new pb::MessageParser<ResGetPersonalOwnRecords>(() => new ResGetPersonalOwnRecords());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetPersonalOwnRecords> Parser { get { return _parser; } }

    private ReqStatus reqStatus_;
    /// <summary>
    /// Records keep the order they were added; decoding appends each incoming record, so merging
    /// two encoded responses into one instance concatenates their lists.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.PersonalFightRecordData> fightRecordList_ = new pbc::RepeatedField<global::Gamelogic.PersonalFightRecordData>();
    private int sectionId_;
    private string groupName_ = "";
    private string roomName_ = "";
    public const int ReqStatusFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    public const int FightRecordListFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2, length-delimited; each PersonalFightRecordData gets a length prefix taken
    /// from its own CalculateSize.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.PersonalFightRecordData> _repeated_fightRecordList_codec
        = pb::FieldCodec.ForMessage(18, global::Gamelogic.PersonalFightRecordData.Parser);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.PersonalFightRecordData> FightRecordList {
      get { return fightRecordList_; }
    }

    public const int SectionIdFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SectionId {
      get { return sectionId_; }
      set {
        sectionId_ = value;
      }
    }

    public const int GroupNameFieldNumber = 4;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string GroupName {
      get { return groupName_; }
      set {
        groupName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int RoomNameFieldNumber = 5;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string RoomName {
      get { return roomName_; }
      set {
        roomName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // The record list follows the status and precedes SectionId, matching field numbers 1, 2 and
      // 3.
      fightRecordList_.WriteTo(output, _repeated_fightRecordList_codec);
      if (SectionId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(SectionId);
      }
      // GroupName and RoomName use tags 34 and 42, fields 4 and 5 length-delimited; an empty
      // string writes nothing.
      if (GroupName.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(GroupName);
      }
      if (RoomName.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(RoomName);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      size += fightRecordList_.CalculateSize(_repeated_fightRecordList_codec);
      if (SectionId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SectionId);
      }
      if (GroupName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(GroupName);
      }
      if (RoomName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RoomName);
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
            fightRecordList_.AddEntriesFrom(input, _repeated_fightRecordList_codec);
            break;
          }
          case 24: {
            SectionId = input.ReadInt32();
            break;
          }
          case 34: {
            GroupName = input.ReadString();
            break;
          }
          case 42: {
            RoomName = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Single-field request carrying a RoomId; with RoomId 0 the encoded message is empty and
  /// CalculateSize returns 0.
  /// </summary>
  public sealed class ReqGetOnePersonalBResultData : pb::IMessage {
    private static readonly pb::MessageParser<ReqGetOnePersonalBResultData> _parser = new pb::MessageParser<ReqGetOnePersonalBResultData>(() => new ReqGetOnePersonalBResultData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqGetOnePersonalBResultData> Parser { get { return _parser; } }

    private int roomId_;
    public const int RoomIdFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RoomId {
      get { return roomId_; }
      set {
        roomId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (RoomId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(RoomId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Example: RoomId 5 costs 1 tag byte + 1 varint byte = 2; RoomId 200 needs two varint bytes
      // (0xC8 0x01), so 3.
      if (RoomId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoomId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      // Only tag 8 is handled; anything else, such as a RoomId sent with another wire type, is
      // skipped and leaves RoomId unchanged.
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            RoomId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
