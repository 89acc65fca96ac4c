/*
 * Defines protobuf wire-format classes: five replies about an adventure map, stamina, boxes, idols
 * and enemies, and one idol request. Each class pairs field-number constants and backing fields
 * with WriteTo, CalculateSize and MergeFrom. WriteTo and CalculateSize walk the fields in
 * ascending field number and skip any field still at its default (zero, false, empty string, null
 * message or empty list). CalculateSize must therefore count exactly the bytes WriteTo emits.
 * MergeFrom reads tags until the input ends; it overwrites scalars, merges into existing nested
 * messages and appends to lists. Each static Parser builds a fresh instance through its factory
 * lambda before filling it.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Gamelogic {

/// <summary>
/// Holds eleven fields numbered 1 to 11. Each tag fits in one byte, because a tag is (field number
/// &lt;&lt; 3) | wire type and every field number up to 15 keeps the result below 128.
/// </summary>
public sealed class ResOpenAdventureNextMap : pb::IMessage {
    /// <summary>
    /// Shared by all callers; its factory gives each parse a new, empty instance, so MergeFrom
    /// starts from all defaults.
    /// </summary>
    private static readonly pb::MessageParser<ResOpenAdventureNextMap> _parser = new pb::MessageParser<ResOpenAdventureNextMap>(() => new ResOpenAdventureNextMap());
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Stays null until it is set or read from input; while it is null, field 1 is left off the
    /// wire entirely.
    /// </summary>
    private ReqStatus reqStatus_;
    public const int FloorFieldNumber = 2;
    private int floor_;
    public const int GridDataFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3 with wire type 2, so the list is written packed: one tag, one length, then
    /// the varints. For the values 5 and 300 the bytes are 26, 3, 5, 172, 2.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_gridData_codec = pb::FieldCodec.ForInt32(26);
    /// <summary>
    /// Read-only and exposed only through a getter, so callers change the list in place rather than
    /// replace it, and it is never null.
    /// </summary>
    private readonly pbc::RepeatedField<int> gridData_ = new pbc::RepeatedField<int>();
    public const int StaminaFieldNumber = 4;
    private int stamina_;
    public const int StaminaMaxFieldNumber = 5;
    private int staminaMax_;
    public const int RemainSecFieldNumber = 6;
    /// <summary>
    /// Encoded as a 64-bit varint under tag 48, which is (6 &lt;&lt; 3) | 0.
    /// </summary>
    private long remainSec_;
    public const int MapTypeFieldNumber = 7;
    private int mapType_;
    public const int LastGridFieldNumber = 8;
    private int lastGrid_;
    public const int GetRewardsFieldNumber = 9;
    /// <summary>
    /// Null means field 9 is omitted; when set, it is written as a length-delimited nested message
    /// under tag 74, which is (9 &lt;&lt; 3) | 2.
    /// </summary>
    private GetRewardList getRewards_;
    public const int FloorGroupFieldNumber = 10;
    private int floorGroup_;
    public const int IsAllPassFieldNumber = 11;
    private bool isAllPass_;
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResOpenAdventureNextMap> Parser { get { return _parser; } }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
        get { return reqStatus_; }
        set {
            reqStatus_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Floor {
        get { return floor_; }
        set {
            floor_ = value;
        }
    }

    /// <summary>
    /// Has no setter; to fill it, add to or clear the returned list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> GridData {
        get { return gridData_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Stamina {
        get { return stamina_; }
        set {
            stamina_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int StaminaMax {
        get { return staminaMax_; }
        set {
            staminaMax_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RemainSec {
        get { return remainSec_; }
        set {
            remainSec_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MapType {
        get { return mapType_; }
        set {
            mapType_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LastGrid {
        get { return lastGrid_; }
        set {
            lastGrid_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GetRewardList GetRewards {
        get { return getRewards_; }
        set {
            getRewards_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FloorGroup {
        get { return floorGroup_; }
        set {
            floorGroup_ = value;
        }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsAllPass {
        get { return isAllPass_; }
        set {
            isAllPass_ = value;
        }
    }

    /// <summary>
    /// Emits fields in ascending number, each preceded by its precomputed raw tag. CalculateSize
    /// must stay in step with this method, since nested messages are framed by the length that size
    /// computation reports.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tests the field rather than the property and writes the nested message with a length
      // prefix after tag 10, which is (1 << 3) | 2.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Zero is the proto3 default, so a Floor of 0 is omitted and still reads back as 0.
      if (Floor != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Floor);
      }
      // Writes nothing when the list is empty; otherwise it writes one packed block under tag 26,
      // placed between fields 2 and 4 to keep ascending order.
      gridData_.WriteTo(output, _repeated_gridData_codec);
      if (Stamina != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Stamina);
      }
      if (StaminaMax != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(StaminaMax);
      }
      // Compared with 0L because the field is a long.
      if (RemainSec != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(RemainSec);
      }
      if (MapType != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(MapType);
      }
      if (LastGrid != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(LastGrid);
      }
      if (getRewards_ != null) {
        output.WriteRawTag(74);
        output.WriteMessage(GetRewards);
      }
      if (FloorGroup != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(FloorGroup);
      }
      // Only true is written, as tag 88, which is (11 << 3) | 0, followed by the byte 1.
      if (IsAllPass != false) {
        output.WriteRawTag(88);
        output.WriteBool(IsAllPass);
      }
    }

    /// <summary>
    /// Adds one tag byte plus the encoded value for each field WriteTo would emit, using the same
    /// conditions one for one. If a condition here differs from WriteTo, the length prefix of an
    /// enclosing message would be wrong.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        // ComputeMessageSize counts the nested body and its own length prefix, so the leading 1 is
        // only the tag byte.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (Floor != 0) {
        // A negative int32 is sign-extended to a ten-byte varint. Floor = -1 therefore adds 11
        // bytes, while Floor = 1 adds 2.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Floor);
      }
      // Includes the tag and the length prefix of the packed block; an empty list adds 0.
      size += gridData_.CalculateSize(_repeated_gridData_codec);
      if (Stamina != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Stamina);
      }
      if (StaminaMax != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(StaminaMax);
      }
      if (RemainSec != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RemainSec);
      }
      if (MapType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MapType);
      }
      if (LastGrid != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LastGrid);
      }
      if (getRewards_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetRewards);
      }
      if (FloorGroup != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FloorGroup);
      }
      if (IsAllPass != false) {
        // One tag byte plus one byte for the encoded true.
        size += 1 + 1;
      }
      return size;
    }

    /// <summary>
    /// Scalars that appear more than once take their last value. Fields absent from the input keep
    /// whatever this instance already held, so parse into a fresh instance for a clean result.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Any tag not listed below is skipped and its data dropped, not kept. This includes a
          // known field number arriving with an unexpected wire type.
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Creates the nested message only when absent, so a second occurrence of field 1
            // merges into the first rather than replacing it.
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            Floor = input.ReadInt32();
            break;
          }
          // Accepts both wire forms of field 3: tag 26 for a packed block, and tag 24, which is (3
          // << 3) | 0, for a single unpacked value. Both append to the existing list.
          case 26:
          case 24: {
            gridData_.AddEntriesFrom(input, _repeated_gridData_codec);
            break;
          }
          case 32: {
            Stamina = input.ReadInt32();
            break;
          }
          case 40: {
            StaminaMax = input.ReadInt32();
            break;
          }
          case 48: {
            RemainSec = input.ReadInt64();
            break;
          }
          case 56: {
            MapType = input.ReadInt32();
            break;
          }
          case 64: {
            LastGrid = input.ReadInt32();
            break;
          }
          case 74: {
            // Same lazy create-then-merge as ReqStatus, so repeated field 9 entries combine into
            // one GetRewardList.
            if (getRewards_ == null) {
              getRewards_ = new GetRewardList();
            }
            input.ReadMessage(getRewards_);
            break;
          }
          case 80: {
            FloorGroup = input.ReadInt32();
            break;
          }
          // Any nonzero varint reads as true.
          case 88: {
            IsAllPass = input.ReadBool();
            break;
          }
        }
      }
    }
  }

/// <summary>
/// Three-field reply: a status message, an int32 stamina and an int64 remaining-seconds value. Each
/// is written only when it is not at its default.
/// </summary>
public sealed class ResGetCurStamina : pb::IMessage {
    /// <summary>
    /// Each parse through this parser starts from a new instance with a null status and zeros.
    /// </summary>
    private static readonly pb::MessageParser<ResGetCurStamina> _parser = new pb::MessageParser<ResGetCurStamina>(() => new ResGetCurStamina());
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    public const int StaminaFieldNumber = 2;
    private int stamina_;
    public const int RemainSecFieldNumber = 3;
    private long remainSec_;
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGetCurStamina> Parser { get { return _parser; } }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Stamina {
      get { return stamina_; }
      set {
        stamina_ = value;
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RemainSec {
      get { return remainSec_; }
      set {
        remainSec_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (Stamina != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Stamina);
      }
      // Here tag 24 is field 3 as a plain varint, because in this message field 3 is a scalar, not
      // a list.
      if (RemainSec != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(RemainSec);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (Stamina != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Stamina);
      }
      if (RemainSec != 0L) {
        // An int64 varint takes 1 to 10 bytes. RemainSec = 3600 adds 1 tag byte plus 2 value
        // bytes, so 3.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RemainSec);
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
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            Stamina = input.ReadInt32();
            break;
          }
          // Only the varint form of field 3 is accepted; a length-delimited field 3 (tag 26) falls
          // to the default branch and is skipped.
          case 24: {
            RemainSec = input.ReadInt64();
            break;
          }
        }
      }
    }
  }

/// <summary>
/// Reply with a status, a grid id and two nested messages in fields 3 and 4.
/// </summary>
public sealed class ResOpenAdventureBox : pb::IMessage {
    private static readonly pb::MessageParser<ResOpenAdventureBox> _parser = new pb::MessageParser<ResOpenAdventureBox>(() => new ResOpenAdventureBox());
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    public const int GridIdFieldNumber = 2;
    private int gridId_;
    public const int KeyDataFieldNumber = 3;
    private GoodData keyData_;
    public const int RewardFieldNumber = 4;
    private GetReward reward_;
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResOpenAdventureBox> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
        get { return reqStatus_; }
        set {
            reqStatus_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GridId {
        get { return gridId_; }
        set {
            gridId_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GoodData KeyData {
        get { return keyData_; }
        set {
            keyData_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GetReward Reward {
        get { return reward_; }
        set {
            reward_ = value;
        }
    }


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (GridId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(GridId);
      }
      // Tag 26 is (3 << 3) | 2, which frames KeyData by its length; a null KeyData is left out.
      if (keyData_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(KeyData);
      }
      // Tag 34 is (4 << 3) | 2, the length-delimited form of field 4.
      if (reward_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Reward);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (GridId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GridId);
      }
      if (keyData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(KeyData);
      }
      if (reward_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Reward);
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
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            GridId = input.ReadInt32();
            break;
          }
          // KeyData is created only when missing and then merged into, so repeated field 3 entries
          // accumulate into one GoodData.
          case 26: {
            if (keyData_ == null) {
              keyData_ = new GoodData();
            }
            input.ReadMessage(keyData_);
            break;
          }
          case 34: {
            // Same pattern for Reward: an existing instance is merged into, not replaced.
            if (reward_ == null) {
              reward_ = new GetReward();
            }
            input.ReadMessage(reward_);
            break;
          }
        }
      }
    }
  }

/// <summary>
/// The only request type here; its field 1 is a string rather than a status message.
/// </summary>
public sealed class ReqOpenAdventureIdol : pb::IMessage {
    private static readonly pb::MessageParser<ReqOpenAdventureIdol> _parser = new pb::MessageParser<ReqOpenAdventureIdol>(() => new ReqOpenAdventureIdol());
    public const int UserIdFieldNumber = 1;
    /// <summary>
    /// Starts empty and never becomes null, because the setter rejects null. An empty id is not
    /// written.
    /// </summary>
    private string userId_ = "";
    public const int GridIdFieldNumber = 2;
    private int gridId_;
    public const int UserHeroIDFieldNumber = 3;
    private int userHeroID_;
    public const int TraitIDFieldNumber = 4;
    private int traitID_;
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqOpenAdventureIdol> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
        get { return userId_; }
        set {
            // CheckNotNull throws ArgumentNullException for null, which keeps UserId.Length safe
            // to read in WriteTo and CalculateSize.
            userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GridId {
      get { return gridId_; }
      set {
        gridId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserHeroID {
      get { return userHeroID_; }
      set {
        userHeroID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TraitID {
      get { return traitID_; }
      set {
        traitID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // The empty default is omitted; otherwise the method writes tag 10, then the UTF-8 bytes
      // with a varint length prefix.
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (GridId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(GridId);
      }
      if (UserHeroID != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(UserHeroID);
      }
      if (TraitID != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(TraitID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        // ComputeStringSize counts the UTF-8 byte length plus its varint prefix, so a
        // five-character ASCII id adds 1 + 1 + 5 = 7 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (GridId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GridId);
      }
      if (UserHeroID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserHeroID);
      }
      if (TraitID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TraitID);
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
            // Assigned through the property, so parsed values pass the same null check as values
            // set by callers.
            UserId = input.ReadString();
            break;
          }
          case 16: {
            GridId = input.ReadInt32();
            break;
          }
          case 24: {
            UserHeroID = input.ReadInt32();
            break;
          }
          case 32: {
            TraitID = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

/// <summary>
/// Reply carrying a status, a grid id, two nested messages and a trait id in fields 1 to 5.
/// </summary>
public sealed class ResOpenAdventureIdol : pb::IMessage {
    private static readonly pb::MessageParser<ResOpenAdventureIdol> _parser = new pb::MessageParser<ResOpenAdventureIdol>(() => new ResOpenAdventureIdol());
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    public const int GridIdFieldNumber = 2;
    private int gridId_;
    public const int OrbDataFieldNumber = 3;
    private GoodData orbData_;
    public const int HeroFieldNumber = 4;
    /// <summary>
    /// Null leaves field 4 out; when set, it is written length-delimited under tag 34.
    /// </summary>
    private UserHeroInfo hero_;
    public const int NewTraitIDFieldNumber = 5;
    private int newTraitID_;
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResOpenAdventureIdol> Parser { get { return _parser; } }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
        get { return reqStatus_; }
        set {
            reqStatus_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GridId {
        get { return gridId_; }
        set {
            gridId_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GoodData OrbData {
        get { return orbData_; }
        set {
            orbData_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UserHeroInfo Hero {
        get { return hero_; }
        set {
            hero_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int NewTraitID {
        get { return newTraitID_; }
        set {
            newTraitID_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (GridId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(GridId);
      }
      if (orbData_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(OrbData);
      }
      if (hero_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Hero);
      }
      // Tag 40 is (5 << 3) | 0; a trait id of 0 is not written.
      if (NewTraitID != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(NewTraitID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (GridId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GridId);
      }
      if (orbData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(OrbData);
      }
      // Like the other nested fields, this counts 1 tag byte plus the body and its length prefix.
      if (hero_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Hero);
      }
      if (NewTraitID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NewTraitID);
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
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            GridId = input.ReadInt32();
            break;
          }
          case 26: {
            if (orbData_ == null) {
              orbData_ = new GoodData();
            }
            input.ReadMessage(orbData_);
            break;
          }
          case 34: {
            // Hero is created only when missing and then merged into, so repeated field 4 entries
            // combine into one UserHeroInfo.
            if (hero_ == null) {
              hero_ = new UserHeroInfo();
            }
            input.ReadMessage(hero_);
            break;
          }
          case 40: {
            NewTraitID = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

/// <summary>
/// Reply whose field 3 is a list of int32 ids, encoded and decoded the same way as GridData in the
/// map reply.
/// </summary>
public sealed class ResOpenAdventureEnemy : pb::IMessage {
    private static readonly pb::MessageParser<ResOpenAdventureEnemy> _parser = new pb::MessageParser<ResOpenAdventureEnemy>(() => new ResOpenAdventureEnemy());
    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    public const int GridIdFieldNumber = 2;
    private int gridId_;
    public const int MonstersIDListFieldNumber = 3;
    /// <summary>
    /// Tag 26 selects the packed encoding for field 3 when writing.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_monstersIDList_codec = pb::FieldCodec.ForInt32(26);
    /// <summary>
    /// Read-only list exposed without a setter; callers edit its contents, and it is never null.
    /// </summary>
    private readonly pbc::RepeatedField<int> monstersIDList_ = new pbc::RepeatedField<int>();
    public const int MonsterLevelFieldNumber = 4;
    private int monsterLevel_;
    public const int MonsterRankFieldNumber = 5;
    private int monsterRank_;
    public const int GridTypeFieldNumber = 6;
    private int gridType_;
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResOpenAdventureEnemy> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
        get { return reqStatus_; }
        set {
            reqStatus_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GridId {
        get { return gridId_; }
        set {
            gridId_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> MonstersIDList {
        get { return monstersIDList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MonsterLevel {
        get { return monsterLevel_; }
        set {
            monsterLevel_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MonsterRank {
        get { return monsterRank_; }
        set {
            monsterRank_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GridType {
        get { return gridType_; }
        set {
            gridType_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (GridId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(GridId);
      }
      // Placed between GridId and MonsterLevel to keep field order ascending; an empty list writes
      // nothing.
      monstersIDList_.WriteTo(output, _repeated_monstersIDList_codec);
      if (MonsterLevel != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(MonsterLevel);
      }
      if (MonsterRank != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(MonsterRank);
      }
      if (GridType != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(GridType);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (GridId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GridId);
      }
      // Covers the whole packed block, including the tag and length, or 0 for an empty list.
      size += monstersIDList_.CalculateSize(_repeated_monstersIDList_codec);
      if (MonsterLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MonsterLevel);
      }
      if (MonsterRank != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MonsterRank);
      }
      if (GridType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GridType);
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
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            GridId = input.ReadInt32();
            break;
          }
          // Both the packed form (26) and the single-value form (24) append to the list, so ids
          // from several occurrences accumulate.
          case 26:
          case 24: {
            monstersIDList_.AddEntriesFrom(input, _repeated_monstersIDList_codec);
            break;
          }
          case 32: {
            MonsterLevel = input.ReadInt32();
            break;
          }
          case 40: {
            MonsterRank = input.ReadInt32();
            break;
          }
          // Tag 48 is (6 << 3) | 0, the varint form of field 6.
          case 48: {
            GridType = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

}
