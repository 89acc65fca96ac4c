/*
 * Defines two protobuf messages: ResLogin, a login reply that bundles the player's status, id,
 * lists of heroes, equipment, items, pets and boxes, and several timestamps and sub-records, and
 * ReqSetUserName, a small request carrying a user id, a name and an integer type. Each class keeps
 * one private backing field per proto field. String setters reject null, and each repeated field
 * is a fixed list paired with a static FieldCodec that holds that field's tag. Encoding goes
 * through CalculateSize and WriteTo, which emit fields in ascending field-number order and skip
 * default scalars, empty strings, null sub-messages and empty lists. Decoding goes through the
 * static Parser into MergeFrom, which overwrites scalars, merges into existing sub-messages and
 * appends to lists.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  /// <summary>登录返回</summary>
  public sealed class ResLogin : pb::IMessage {
    /// <summary>Field number for the "reqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Sub-message reference for field 1. Null means absent: WriteTo skips it, and MergeFrom
    /// creates it on the first tag 10 it sees.
    /// </summary>
    private ReqStatus reqStatus_;
    /// <summary>登录发送协议状态 收到协议状态
    /// 1 登录状态　2返回状态
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      // The setter accepts null, which just drops the field from the next WriteTo.
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "isRegister" field.</summary>
    public const int IsRegisterFieldNumber = 2;
    /// <summary>
    /// Only true is encoded, as tag 16 ((2&lt;&lt;3)|0) followed by one byte, so a reader cannot
    /// tell false from absent.
    /// </summary>
    private bool isRegister_;
    /// <summary>true 新玩家进入引导　false 老玩家主界面</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsRegister {
      get { return isRegister_; }
      set {
        isRegister_ = value;
      }
    }

    /// <summary>Field number for the "userId" field.</summary>
    public const int UserIdFieldNumber = 3;
    /// <summary>
    /// Starts as an empty string rather than null, so WriteTo and CalculateSize can read
    /// UserId.Length directly. The setter keeps that rule by throwing on null through CheckNotNull.
    /// </summary>
    private string userId_ = "";
    /// <summary>玩家Id
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "userGameData" field.</summary>
    public const int UserGameDataFieldNumber = 5;
    /// <summary>
    /// Field numbers 4, 11 and 12 have no member in this class. Any such field in incoming data
    /// falls to the default branch of MergeFrom and is discarded.
    /// </summary>
    private global::Gamelogic.UserGameData userGameData_;
    /// <summary>玩家个人信息
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.UserGameData UserGameData {
      get { return userGameData_; }
      set {
        userGameData_ = value;
      }
    }

    /// <summary>Field number for the "myHeroList" field.</summary>
    public const int MyHeroListFieldNumber = 6;
    /// <summary>
    /// Tag 50 is (6&lt;&lt;3)|2, length-delimited. The codec writes this tag before every hero, so
    /// a list of three heroes carries the tag three times.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.UserHeroInfo> _repeated_myHeroList_codec
        = pb::FieldCodec.ForMessage(50, global::Gamelogic.UserHeroInfo.Parser);
    /// <summary>
    /// The list is readonly and has no property setter, so the reference never changes and is never
    /// null. Callers change its contents with Add, Clear and similar calls.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.UserHeroInfo> myHeroList_ = new pbc::RepeatedField<global::Gamelogic.UserHeroInfo>();
    /// <summary>我的英雄
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.UserHeroInfo> MyHeroList {
      get { return myHeroList_; }
    }

    /// <summary>Field number for the "myEquipDataList" field.</summary>
    public const int MyEquipDataListFieldNumber = 7;
    /// <summary>
    /// Tag 58 is (7&lt;&lt;3)|2; each equipment entry is written as its own tagged sub-message.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.EquipUserData> _repeated_myEquipDataList_codec
        = pb::FieldCodec.ForMessage(58, global::Gamelogic.EquipUserData.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.EquipUserData> myEquipDataList_ = new pbc::RepeatedField<global::Gamelogic.EquipUserData>();
    /// <summary>我的装备
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.EquipUserData> MyEquipDataList {
      get { return myEquipDataList_; }
    }

    /// <summary>Field number for the "myItemDataList" field.</summary>
    public const int MyItemDataListFieldNumber = 8;
    /// <summary>
    /// Tag 66 is (8&lt;&lt;3)|2.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.GoodData> _repeated_myItemDataList_codec
        = pb::FieldCodec.ForMessage(66, global::Gamelogic.GoodData.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.GoodData> myItemDataList_ = new pbc::RepeatedField<global::Gamelogic.GoodData>();
    /// <summary>我的道具
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.GoodData> MyItemDataList {
      get { return myItemDataList_; }
    }

    /// <summary>Field number for the "myHeroFragmentDataList" field.</summary>
    public const int MyHeroFragmentDataListFieldNumber = 9;
    /// <summary>
    /// Uses the same element type as the item list, so on the wire only tag 74 ((9&lt;&lt;3)|2)
    /// tells the two lists apart.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.GoodData> _repeated_myHeroFragmentDataList_codec
        = pb::FieldCodec.ForMessage(74, global::Gamelogic.GoodData.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.GoodData> myHeroFragmentDataList_ = new pbc::RepeatedField<global::Gamelogic.GoodData>();
    /// <summary>我的英雄碎片
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.GoodData> MyHeroFragmentDataList {
      get { return myHeroFragmentDataList_; }
    }

    /// <summary>Field number for the "myEquipBoxDataList" field.</summary>
    public const int MyEquipBoxDataListFieldNumber = 10;
    /// <summary>
    /// Tag 82 is (10&lt;&lt;3)|2.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.GoodData> _repeated_myEquipBoxDataList_codec
        = pb::FieldCodec.ForMessage(82, global::Gamelogic.GoodData.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.GoodData> myEquipBoxDataList_ = new pbc::RepeatedField<global::Gamelogic.GoodData>();
    /// <summary>我的战斗装备箱子
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.GoodData> MyEquipBoxDataList {
      get { return myEquipBoxDataList_; }
    }

    /// <summary>Field number for the "guildSimpleData" field.</summary>
    public const int GuildSimpleDataFieldNumber = 13;
    /// <summary>
    /// Field 13 encodes to tag 106 ((13&lt;&lt;3)|2), which is below 128 and so still fits in one
    /// byte.
    /// </summary>
    private global::Gamelogic.GuildSimpleData guildSimpleData_;
    /// <summary>公会个人信息
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.GuildSimpleData GuildSimpleData {
      get { return guildSimpleData_; }
      set {
        guildSimpleData_ = value;
      }
    }

    /// <summary>Field number for the "receiveSign" field.</summary>
    public const int ReceiveSignFieldNumber = 14;
    /// <summary>
    /// Tag 114 is (14&lt;&lt;3)|2.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.UnReceiveSign> _repeated_receiveSign_codec
        = pb::FieldCodec.ForMessage(114, global::Gamelogic.UnReceiveSign.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.UnReceiveSign> receiveSign_ = new pbc::RepeatedField<global::Gamelogic.UnReceiveSign>();
    /// <summary>玩家未领取　累计登录
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.UnReceiveSign> ReceiveSign {
      get { return receiveSign_; }
    }

    /// <summary>Field number for the "learntList" field.</summary>
    public const int LearntListFieldNumber = 15;
    /// <summary>
    /// Tag 122 is (15&lt;&lt;3)|2, so the ints are written packed: one tag, a byte length, then the
    /// varints. For example, [1, 2] becomes the bytes 122, 2, 1, 2.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_learntList_codec
        = pb::FieldCodec.ForInt32(122);
    private readonly pbc::RepeatedField<int> learntList_ = new pbc::RepeatedField<int>();
    /// <summary>玩家已学习列表
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> LearntList {
      get { return learntList_; }
    }

    /// <summary>Field number for the "serverTime" field.</summary>
    public const int ServerTimeFieldNumber = 16;
    /// <summary>
    /// A value of 0 is never sent, so a receiver cannot distinguish 0 from a missing value.
    /// </summary>
    private long serverTime_;
    /// <summary>服务器时间
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long ServerTime {
      get { return serverTime_; }
      set {
        serverTime_ = value;
      }
    }

    /// <summary>Field number for the "curRedDotList" field.</summary>
    public const int CurRedDotListFieldNumber = 17;
    /// <summary>
    /// Tag 138 is (17&lt;&lt;3)|2. Because it exceeds 127, it takes two varint bytes on the wire:
    /// 138 and 1.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.RedDot> _repeated_curRedDotList_codec
        = pb::FieldCodec.ForMessage(138, global::Gamelogic.RedDot.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.RedDot> curRedDotList_ = new pbc::RepeatedField<global::Gamelogic.RedDot>();
    /// <summary>玩家当前红点数量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.RedDot> CurRedDotList {
      get { return curRedDotList_; }
    }

    /// <summary>Field number for the "activitySimpleData" field.</summary>
    public const int ActivitySimpleDataFieldNumber = 18;
    /// <summary>
    /// Field 18 has tag 146, which WriteTo emits as the two bytes 146 and 1.
    /// </summary>
    private global::Gamelogic.ActivitySimpleData activitySimpleData_;
    /// <summary>活动简要数据
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ActivitySimpleData ActivitySimpleData {
      get { return activitySimpleData_; }
      set {
        activitySimpleData_ = value;
      }
    }

    /// <summary>Field number for the "guildTechList" field.</summary>
    public const int GuildTechListFieldNumber = 19;
    /// <summary>
    /// Tag 154 is (19&lt;&lt;3)|2.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.TechRecord> _repeated_guildTechList_codec
        = pb::FieldCodec.ForMessage(154, global::Gamelogic.TechRecord.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.TechRecord> guildTechList_ = new pbc::RepeatedField<global::Gamelogic.TechRecord>();
    /// <summary>个人科技记录
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.TechRecord> GuildTechList {
      get { return guildTechList_; }
    }

    /// <summary>Field number for the "chatLineId" field.</summary>
    public const int ChatLineIdFieldNumber = 20;
    /// <summary>
    /// Packed like learntList_, with tag 162 ((20&lt;&lt;3)|2). MergeFrom also accepts the unpacked
    /// form 160.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_chatLineId_codec
        = pb::FieldCodec.ForInt32(162);
    private readonly pbc::RepeatedField<int> chatLineId_ = new pbc::RepeatedField<int>();
    /// <summary>聊天频道Id
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> ChatLineId {
      get { return chatLineId_; }
    }

    /// <summary>Field number for the "userCreateTime" field.</summary>
    public const int UserCreateTimeFieldNumber = 21;
    /// <summary>
    /// Written only when it is non-zero. The same two-byte tag rule applies: field 21 gives tag
    /// 168, sent as 168 and 1.
    /// </summary>
    private long userCreateTime_;
    /// <summary>玩家账号生成时间(时区已转化)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long UserCreateTime {
      get { return userCreateTime_; }
      set {
        userCreateTime_ = value;
      }
    }

    /// <summary>Field number for the "iconList" field.</summary>
    public const int IconListFieldNumber = 22;
    /// <summary>
    /// Tag 178 is (22&lt;&lt;3)|2 and the list is packed. Unpacked entries arrive as tag 176.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_iconList_codec
        = pb::FieldCodec.ForInt32(178);
    private readonly pbc::RepeatedField<int> iconList_ = new pbc::RepeatedField<int>();
    /// <summary>头像
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> IconList {
      get { return iconList_; }
    }

    /// <summary>Field number for the "hangUpBaseShow" field.</summary>
    public const int HangUpBaseShowFieldNumber = 23;
    /// <summary>
    /// Holds a ResGetHangUpShow as a nested message. It is null until it is set or read.
    /// </summary>
    private global::Gamelogic.ResGetHangUpShow hangUpBaseShow_;
    /// <summary>挂机基础数据
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ResGetHangUpShow HangUpBaseShow {
      get { return hangUpBaseShow_; }
      set {
        hangUpBaseShow_ = value;
      }
    }

    /// <summary>Field number for the "nextResetTime" field.</summary>
    public const int NextResetTimeFieldNumber = 24;
    /// <summary>
    /// Zero is omitted on write, and MergeFrom overwrites it with the last value it reads.
    /// </summary>
    private long nextResetTime_;
    /// <summary>下一次重置时间 毫秒
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long NextResetTime {
      get { return nextResetTime_; }
      set {
        nextResetTime_ = value;
      }
    }

    /// <summary>Field number for the "chargeType" field.</summary>
    public const int ChargeTypeFieldNumber = 25;
    /// <summary>
    /// The code places no range check on the value, so any int is encoded. A negative value costs
    /// ten varint bytes, because protobuf sign-extends int32 to 64 bits.
    /// </summary>
    private int chargeType_;
    /// <summary>充值类型 0:不显示 1:显示月卡 2:显示周卡
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ChargeType {
      get { return chargeType_; }
      set {
        chargeType_ = value;
      }
    }

    /// <summary>Field number for the "myPetList" field.</summary>
    public const int MyPetListFieldNumber = 26;
    /// <summary>
    /// Tag 210 is (26&lt;&lt;3)|2.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.UserPetInfo> _repeated_myPetList_codec
        = pb::FieldCodec.ForMessage(210, global::Gamelogic.UserPetInfo.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.UserPetInfo> myPetList_ = new pbc::RepeatedField<global::Gamelogic.UserPetInfo>();
    /// <summary>我的宠物
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.UserPetInfo> MyPetList {
      get { return myPetList_; }
    }

    /// <summary>Field number for the "myPetFragmentDataList" field.</summary>
    public const int MyPetFragmentDataListFieldNumber = 27;
    /// <summary>
    /// Tag 218 is (27&lt;&lt;3)|2; it shares the GoodData element type with several other lists.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.GoodData> _repeated_myPetFragmentDataList_codec
        = pb::FieldCodec.ForMessage(218, global::Gamelogic.GoodData.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.GoodData> myPetFragmentDataList_ = new pbc::RepeatedField<global::Gamelogic.GoodData>();
    /// <summary>我的宠物碎片
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.GoodData> MyPetFragmentDataList {
      get { return myPetFragmentDataList_; }
    }

    /// <summary>Field number for the "myPetFragmentBoxDataList" field.</summary>
    public const int MyPetFragmentBoxDataListFieldNumber = 28;
    /// <summary>
    /// Tag 226 is (28&lt;&lt;3)|2.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.GoodData> _repeated_myPetFragmentBoxDataList_codec
        = pb::FieldCodec.ForMessage(226, global::Gamelogic.GoodData.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.GoodData> myPetFragmentBoxDataList_ = new pbc::RepeatedField<global::Gamelogic.GoodData>();
    /// <summary>我的战斗宠物箱子
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.GoodData> MyPetFragmentBoxDataList {
      get { return myPetFragmentBoxDataList_; }
    }

    /// <summary>Field number for the "homeData" field.</summary>
    public const int HomeDataFieldNumber = 29;
    /// <summary>
    /// Field 29 has tag 234, which is written as 234 and 1.
    /// </summary>
    private global::Gamelogic.UserHomeData homeData_;
    /// <summary>玩家家园数据
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.UserHomeData HomeData {
      get { return homeData_; }
      set {
        homeData_ = value;
      }
    }

    /// <summary>Field number for the "petAttackDataList" field.</summary>
    public const int PetAttackDataListFieldNumber = 30;
    /// <summary>
    /// Tag 242 is (30&lt;&lt;3)|2.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.PetAttackData> _repeated_petAttackDataList_codec
        = pb::FieldCodec.ForMessage(242, global::Gamelogic.PetAttackData.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.PetAttackData> petAttackDataList_ = new pbc::RepeatedField<global::Gamelogic.PetAttackData>();
    /// <summary>宠物功击数据
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.PetAttackData> PetAttackDataList {
      get { return petAttackDataList_; }
    }

    /// <summary>Field number for the "vipCardList" field.</summary>
    public const int VipCardListFieldNumber = 31;
    /// <summary>
    /// Tag 250 is (31&lt;&lt;3)|2, still two bytes on the wire: 250 and 1.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.VipCardType> _repeated_vipCardList_codec
        = pb::FieldCodec.ForMessage(250, global::Gamelogic.VipCardType.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.VipCardType> vipCardList_ = new pbc::RepeatedField<global::Gamelogic.VipCardType>();
    /// <summary>已购买月卡列表
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.VipCardType> VipCardList {
      get { return vipCardList_; }
    }

    /// <summary>Field number for the "resonanceInfo" field.</summary>
    public const int ResonanceInfoFieldNumber = 32;
    /// <summary>
    /// Field 32 has tag 258, which spills into a second byte with the value 2. WriteTo emits it as
    /// 130 and 2, where 130 is the low seven bits (2) plus the continuation bit 128.
    /// </summary>
    private global::Gamelogic.UserResonanceInfo resonanceInfo_;
    /// <summary>圣物共鸣信息
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.UserResonanceInfo ResonanceInfo {
      get { return resonanceInfo_; }
      set {
        resonanceInfo_ = value;
      }
    }

    /// <summary>Field number for the "myStageSpBoxDataList" field.</summary>
    public const int MyStageSpBoxDataListFieldNumber = 33;
    /// <summary>
    /// Tag 266 is (33&lt;&lt;3)|2, the highest field number in this message.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.GoodData> _repeated_myStageSpBoxDataList_codec
        = pb::FieldCodec.ForMessage(266, global::Gamelogic.GoodData.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.GoodData> myStageSpBoxDataList_ = new pbc::RepeatedField<global::Gamelogic.GoodData>();
    /// <summary>我的关卡特殊箱子列表
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.GoodData> MyStageSpBoxDataList {
      get { return myStageSpBoxDataList_; }
    }

    /// <summary>
    /// The raw tag bytes hard-coded here must match the codec tags above and the case labels in
    /// MergeFrom. Changing a field number means editing all three places, plus CalculateSize if the
    /// tag length changes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 is (1<<3)|2. WriteMessage writes the sub-message's length before its bytes.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      // Mirrors the CalculateSize rule: a default scalar produces no bytes at all.
      if (IsRegister != false) {
        output.WriteRawTag(16);
        output.WriteBool(IsRegister);
      }
      // Depends on userId_ never being null, which the setter guarantees.
      if (UserId.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(UserId);
      }
      if (userGameData_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(UserGameData);
      }
      // Each RepeatedField.WriteTo emits one tagged entry per element, and nothing when the list
      // is empty.
      myHeroList_.WriteTo(output, _repeated_myHeroList_codec);
      myEquipDataList_.WriteTo(output, _repeated_myEquipDataList_codec);
      myItemDataList_.WriteTo(output, _repeated_myItemDataList_codec);
      myHeroFragmentDataList_.WriteTo(output, _repeated_myHeroFragmentDataList_codec);
      myEquipBoxDataList_.WriteTo(output, _repeated_myEquipBoxDataList_codec);
      if (guildSimpleData_ != null) {
        output.WriteRawTag(106);
        output.WriteMessage(GuildSimpleData);
      }
      receiveSign_.WriteTo(output, _repeated_receiveSign_codec);
      // Packed: an empty list writes nothing, not even a zero length.
      learntList_.WriteTo(output, _repeated_learntList_codec);
      if (ServerTime != 0L) {
        // Field 16 with wire type 0 gives tag 128, which needs two varint bytes: 128 and 1.
        output.WriteRawTag(128, 1);
        output.WriteInt64(ServerTime);
      }
      curRedDotList_.WriteTo(output, _repeated_curRedDotList_codec);
      if (activitySimpleData_ != null) {
        output.WriteRawTag(146, 1);
        output.WriteMessage(ActivitySimpleData);
      }
      guildTechList_.WriteTo(output, _repeated_guildTechList_codec);
      chatLineId_.WriteTo(output, _repeated_chatLineId_codec);
      if (UserCreateTime != 0L) {
        output.WriteRawTag(168, 1);
        output.WriteInt64(UserCreateTime);
      }
      iconList_.WriteTo(output, _repeated_iconList_codec);
      if (hangUpBaseShow_ != null) {
        output.WriteRawTag(186, 1);
        output.WriteMessage(HangUpBaseShow);
      }
      if (NextResetTime != 0L) {
        // 192 is (24<<3)|0, written as 192 and 1.
        output.WriteRawTag(192, 1);
        output.WriteInt64(NextResetTime);
      }
      if (ChargeType != 0) {
        // 200 is (25<<3)|0, written as 200 and 1.
        output.WriteRawTag(200, 1);
        output.WriteInt32(ChargeType);
      }
      myPetList_.WriteTo(output, _repeated_myPetList_codec);
      myPetFragmentDataList_.WriteTo(output, _repeated_myPetFragmentDataList_codec);
      myPetFragmentBoxDataList_.WriteTo(output, _repeated_myPetFragmentBoxDataList_codec);
      if (homeData_ != null) {
        output.WriteRawTag(234, 1);
        output.WriteMessage(HomeData);
      }
      petAttackDataList_.WriteTo(output, _repeated_petAttackDataList_codec);
      vipCardList_.WriteTo(output, _repeated_vipCardList_codec);
      if (resonanceInfo_ != null) {
        output.WriteRawTag(130, 2);
        // These are the two varint bytes for tag 258.
        output.WriteMessage(ResonanceInfo);
      }
      // Written last, so the whole message stays in ascending field-number order.
      myStageSpBoxDataList_.WriteTo(output, _repeated_myStageSpBoxDataList_codec);
    }

    /// <summary>
    /// Returns the exact byte count that WriteTo would produce, so each condition here must match
    /// WriteTo. Each term is the tag length plus the payload. For example, IsRegister set to true
    /// adds 1 + 1 = 2.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        // One tag byte plus ComputeMessageSize, which covers both the length prefix and the body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (IsRegister != false) {
        size += 1 + 1;
      }
      if (UserId.Length != 0) {
        // ComputeStringSize counts the UTF-8 bytes plus their length prefix. For "abc" that is 1 +
        // 3, so this adds 5 in total.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (userGameData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UserGameData);
      }
      // The list's CalculateSize includes each element's own tag, so these terms add no separate
      // tag bytes.
      size += myHeroList_.CalculateSize(_repeated_myHeroList_codec);
      size += myEquipDataList_.CalculateSize(_repeated_myEquipDataList_codec);
      size += myItemDataList_.CalculateSize(_repeated_myItemDataList_codec);
      size += myHeroFragmentDataList_.CalculateSize(_repeated_myHeroFragmentDataList_codec);
      size += myEquipBoxDataList_.CalculateSize(_repeated_myEquipBoxDataList_codec);
      if (guildSimpleData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GuildSimpleData);
      }
      size += receiveSign_.CalculateSize(_repeated_receiveSign_codec);
      // For packed ints this includes the single tag, the length varint and all value varints.
      size += learntList_.CalculateSize(_repeated_learntList_codec);
      if (ServerTime != 0L) {
        // The 2 covers the two-byte tag. ServerTime = 1 therefore adds 2 + 1 = 3.
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(ServerTime);
      }
      size += curRedDotList_.CalculateSize(_repeated_curRedDotList_codec);
      if (activitySimpleData_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ActivitySimpleData);
      }
      size += guildTechList_.CalculateSize(_repeated_guildTechList_codec);
      size += chatLineId_.CalculateSize(_repeated_chatLineId_codec);
      if (UserCreateTime != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(UserCreateTime);
      }
      size += iconList_.CalculateSize(_repeated_iconList_codec);
      if (hangUpBaseShow_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(HangUpBaseShow);
      }
      if (NextResetTime != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(NextResetTime);
      }
      if (ChargeType != 0) {
        // ChargeType = 1 adds 3 bytes, while any negative value adds 2 + 10 = 12.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(ChargeType);
      }
      size += myPetList_.CalculateSize(_repeated_myPetList_codec);
      size += myPetFragmentDataList_.CalculateSize(_repeated_myPetFragmentDataList_codec);
      size += myPetFragmentBoxDataList_.CalculateSize(_repeated_myPetFragmentBoxDataList_codec);
      if (homeData_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(HomeData);
      }
      size += petAttackDataList_.CalculateSize(_repeated_petAttackDataList_codec);
      size += vipCardList_.CalculateSize(_repeated_vipCardList_codec);
      if (resonanceInfo_ != null) {
        // The 2 matches the two tag bytes 130 and 2 that WriteTo emits.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ResonanceInfo);
      }
      size += myStageSpBoxDataList_.CalculateSize(_repeated_myStageSpBoxDataList_codec);
      // The sum is an int, so the encoded message must stay below int.MaxValue bytes.
      return size;
    }

    /// <summary>
    /// Reads tag by tag until ReadTag returns 0. Nothing is cleared first: scalars take the last
    /// value seen, sub-messages merge into any existing instance, and list entries are appended.
    /// Reusing one instance for two parses therefore accumulates list contents.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags, including those for field numbers 4, 11 and 12, are skipped and not
            // kept. Re-encoding this message drops them.
            input.SkipLastField();
            break;
          case 10: {
            // The sub-message is created lazily. If it already exists, the incoming bytes merge
            // into it instead of replacing it.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            // If the tag repeats, the last value wins.
            IsRegister = input.ReadBool();
            break;
          }
          case 26: {
            // ReadString never returns null, so this setter's null check always passes here.
            UserId = input.ReadString();
            break;
          }
          case 42: {
            if (userGameData_ == null) {
              userGameData_ = new global::Gamelogic.UserGameData();
            }
            input.ReadMessage(userGameData_);
            break;
          }
          case 50: {
            // Each occurrence of tag 50 reads one sub-message and appends it to the list.
            myHeroList_.AddEntriesFrom(input, _repeated_myHeroList_codec);
            break;
          }
          case 58: {
            myEquipDataList_.AddEntriesFrom(input, _repeated_myEquipDataList_codec);
            break;
          }
          case 66: {
            myItemDataList_.AddEntriesFrom(input, _repeated_myItemDataList_codec);
            break;
          }
          case 74: {
            myHeroFragmentDataList_.AddEntriesFrom(input, _repeated_myHeroFragmentDataList_codec);
            break;
          }
          case 82: {
            myEquipBoxDataList_.AddEntriesFrom(input, _repeated_myEquipBoxDataList_codec);
            break;
          }
          case 106: {
            if (guildSimpleData_ == null) {
              guildSimpleData_ = new global::Gamelogic.GuildSimpleData();
            }
            input.ReadMessage(guildSimpleData_);
            break;
          }
          case 114: {
            receiveSign_.AddEntriesFrom(input, _repeated_receiveSign_codec);
            break;
          }
          // Accepts both packed (122) and unpacked (120, which is (15<<3)|0) encodings, so either
          // sender style is read into the same list.
          case 122:
          case 120: {
            learntList_.AddEntriesFrom(input, _repeated_learntList_codec);
            break;
          }
          case 128: {
            // ReadTag returns the decoded tag value, so the wire bytes 128 and 1 arrive here as
            // 128.
            ServerTime = input.ReadInt64();
            break;
          }
          case 138: {
            curRedDotList_.AddEntriesFrom(input, _repeated_curRedDotList_codec);
            break;
          }
          case 146: {
            if (activitySimpleData_ == null) {
              activitySimpleData_ = new global::Gamelogic.ActivitySimpleData();
            }
            input.ReadMessage(activitySimpleData_);
            break;
          }
          case 154: {
            guildTechList_.AddEntriesFrom(input, _repeated_guildTechList_codec);
            break;
          }
          // 160 is the unpacked form of field 20, one varint per tag.
          case 162:
          case 160: {
            chatLineId_.AddEntriesFrom(input, _repeated_chatLineId_codec);
            break;
          }
          case 168: {
            UserCreateTime = input.ReadInt64();
            break;
          }
          // 176 is the unpacked form of field 22.
          case 178:
          case 176: {
            iconList_.AddEntriesFrom(input, _repeated_iconList_codec);
            break;
          }
          case 186: {
            if (hangUpBaseShow_ == null) {
              hangUpBaseShow_ = new global::Gamelogic.ResGetHangUpShow();
            }
            input.ReadMessage(hangUpBaseShow_);
            break;
          }
          case 192: {
            NextResetTime = input.ReadInt64();
            break;
          }
          case 200: {
            // No range check is applied, so any int32 on the wire is stored as it is.
            ChargeType = input.ReadInt32();
            break;
          }
          case 210: {
            myPetList_.AddEntriesFrom(input, _repeated_myPetList_codec);
            break;
          }
          case 218: {
            myPetFragmentDataList_.AddEntriesFrom(input, _repeated_myPetFragmentDataList_codec);
            break;
          }
          case 226: {
            myPetFragmentBoxDataList_.AddEntriesFrom(input, _repeated_myPetFragmentBoxDataList_codec);
            break;
          }
          case 234: {
            if (homeData_ == null) {
              homeData_ = new global::Gamelogic.UserHomeData();
            }
            input.ReadMessage(homeData_);
            break;
          }
          case 242: {
            petAttackDataList_.AddEntriesFrom(input, _repeated_petAttackDataList_codec);
            break;
          }
          case 250: {
            vipCardList_.AddEntriesFrom(input, _repeated_vipCardList_codec);
            break;
          }
          // This label matches the two bytes 130 and 2 that WriteTo emits.
          case 258: {
            if (resonanceInfo_ == null) {
              resonanceInfo_ = new global::Gamelogic.UserResonanceInfo();
            }
            input.ReadMessage(resonanceInfo_);
            break;
          }
          // Field 33 is the last known field; anything beyond it takes the default branch.
          case 266: {
            myStageSpBoxDataList_.AddEntriesFrom(input, _repeated_myStageSpBoxDataList_codec);
            break;
          }
        }
      }
    }

    /// <summary>
    /// A single static parser serves all calls. Its factory builds a fresh ResLogin for each parse,
    /// and MergeFrom then fills it.
    /// </summary>
    private static readonly pb::MessageParser<ResLogin> _parser = new pb::MessageParser<ResLogin>(() => new ResLogin());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResLogin> Parser { get { return _parser; } }

  }

  /// <summary>两个字符串里面的UserId 一个当前的Id　一个榜单上的Id</summary>
  public sealed class ReqSetUserName : pb::IMessage {
    /// <summary>Field number for the "userId" field.</summary>
    public const int UserIdFieldNumber = 1;
    /// <summary>
    /// Starts empty rather than null, so the Length checks in WriteTo and CalculateSize are valid;
    /// the setter throws on null.
    /// </summary>
    private string userId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "userName" field.</summary>
    public const int UserNameFieldNumber = 2;
    /// <summary>
    /// Follows the same non-null rule as userId_, enforced by the setter.
    /// </summary>
    private string userName_ = "";
    /// <summary>原名
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserName {
      get { return userName_; }
      set {
        userName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 3;
    /// <summary>
    /// Only non-zero values are sent, so a receiver reads 0 both when it was set to 0 and when it
    /// was never set.
    /// </summary>
    private int type_;
    /// <summary>0 玩家修改　1表情修改 2聊天 3留言</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>
    /// Writes tags 10 ((1&lt;&lt;3)|2), 18 ((2&lt;&lt;3)|2) and 24 ((3&lt;&lt;3)|0). Each field is
    /// skipped when it holds its default value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      if (UserName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(UserName);
      }
      if (Type != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Type);
      }
    }

    /// <summary>
    /// Must follow the same conditions as WriteTo. For example, UserId "ab", an empty UserName and
    /// Type 2 give (1+1+2) + 0 + (1+1) = 6.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      if (UserName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserName);
      }
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      return size;
    }

    /// <summary>
    /// Overwrites each field with the last value read for its tag. Tags other than 10, 18 and 24
    /// are skipped and lost.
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
            UserId = input.ReadString();
            break;
          }
          case 18: {
            UserName = input.ReadString();
            break;
          }
          case 24: {
            Type = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// A shared static parser whose factory creates a new ReqSetUserName for every parse.
    /// </summary>
    private static readonly pb::MessageParser<ReqSetUserName> _parser = new pb::MessageParser<ReqSetUserName>(() => new ReqSetUserName());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqSetUserName> Parser { get { return _parser; } }

  }

}

#endregion Designer generated code
