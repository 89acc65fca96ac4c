/*
 * Defines the gameplay message record (a sender, an EGamplayMsg and three untyped parameters),
 * integer IDs for mine results, the client-to-game-server request IDs, and the MessageManager
 * component's dispatch entry. Every ID is a compile-time cast of an enum member from
 * CS_Logic2UI.MsgId or Gamelogic.MsgId, so each constant always equals its member's value. Because
 * they are const, their values are copied into calling code when it is compiled. If an enum is
 * renumbered, every caller must be rebuilt, or it keeps sending the old numbers.
 */
using UnityEngine;

namespace BELVOLOR
{
    //消息队列
    public class Message
    {
        /// <summary>
        /// Sender is typed object, so a receiver must cast it to the concrete type it expects. A
        /// direct cast to the wrong type throws InvalidCastException, while an as-cast gives null.
        /// </summary>
        public object Sender;
        /// <summary>
        /// Enum fields start at zero, so a new Message whose Msg is never set reads as FightBegin
        /// (0) and is handled as a fight-start message.
        /// </summary>
        public EGamplayMsg Msg;
        /// <summary>
        /// Parameters are typed object, so a value type stored here is boxed and must be unboxed to
        /// exactly that type. For example, an int stored in Parameter0 comes back with
        /// (int)Parameter0, while (long)Parameter0 throws.
        /// </summary>
        public object Parameter0;
        /// <summary>
        /// An unused slot stays null. Unboxing null to a value type, as in (int)Parameter1, throws
        /// NullReferenceException, so a handler that reads optional slots must check for null
        /// first.
        /// </summary>
        public object Parameter1;
        /// <summary>
        /// With three slots, a message carries at most three values directly. Anything more has to
        /// travel as one object, such as an array, in a single slot.
        /// </summary>
        public object Parameter2;

        /// <summary>
        /// Mine results cast to the mine window, from CS_Logic2UI.MsgId.
        /// </summary>
        public const int VMsgId_MiningLevelUpRsp = (int)CS_Logic2UI.MsgId.GET_MINE_LEVE_UP;
        /// <summary>
        /// VMsgId_ constants sit on Message itself, not in NetworkProtocol, and take values from
        /// CS_Logic2UI.MsgId, a separate enum from Gamelogic.MsgId. A value here can therefore
        /// equal a NetworkProtocol id numerically without naming the same message.
        /// </summary>
        public const int VMsgId_MineSignRsp = (int)CS_Logic2UI.MsgId.GET_MINE_SIGN;
        /// <summary>
        /// This takes its value from GET_MINE_BACK_TIME_REMAIN, whose name differs from the
        /// constant's. Search for that member when tracing where the id is produced.
        /// </summary>
        public const int VMsgId_GetAllMineDataRsp = (int)CS_Logic2UI.MsgId.GET_MINE_BACK_TIME_REMAIN;
        public const int VMsgId_LevyRsp = (int)CS_Logic2UI.MsgId.GET_MINE_LEVY;
        public const int VMsgId_InspireRsp = (int)CS_Logic2UI.MsgId.GET_MINE_INSPIRE;
        public const int VMsgId_ReleaseRsp = (int)CS_Logic2UI.MsgId.GET_MINE_RELEASE;
        /// <summary>
        /// The value comes from GET_MINE_PRODUCT_REWARD, while the constant is named for product
        /// data. Trace it by the member name.
        /// </summary>
        public const int VMsgId_GetProductDataRsp = (int)CS_Logic2UI.MsgId.GET_MINE_PRODUCT_REWARD;

        /// <summary>
        /// Client-to-game-server message ids by request name; each is an id of Gamelogic.MsgId,
        /// and the reply comes back as the same id + 100000.
        /// </summary>
        public static class NetworkProtocol
        {
            /// <summary>
            /// Each constant below is an int cast of one Gamelogic.MsgId member. Const ints can be
            /// case labels, so they work directly in a switch over a received id, as long as no two
            /// labels share a value. HealthyPlayer takes EMsgToGsfromCsHeartBeat.
            /// </summary>
            public const int HealthyPlayer = (int)Gamelogic.MsgId.EMsgToGsfromCsHeartBeat;
            /// <summary>
            /// These are public const fields of a nested static class, reached as
            /// Message.NetworkProtocol.ReqLogin. They can be used wherever a constant expression is
            /// needed, including switch labels and attribute arguments.
            /// </summary>
            public const int ReqLogin = (int)Gamelogic.MsgId.EMsgToGsfromCsLogin;
            /// <summary>
            /// Maps to EMsgToGsfromCsSetUserName. The constant says DisplayName where the enum
            /// member says UserName.
            /// </summary>
            public const int ReqSetDisplayName = (int)Gamelogic.MsgId.EMsgToGsfromCsSetUserName;
            public const int ReqServerTime = (int)Gamelogic.MsgId.EMsgToGsfromCsServerTime;
            /// <summary>
            /// Maps to EMsgToGsfromCsCheckLeftSec, whose name shares nothing with ReqGuestPeriod.
            /// </summary>
            public const int ReqGuestPeriod = (int)Gamelogic.MsgId.EMsgToGsfromCsCheckLeftSec;
            public const int ReqGiftCodeRedeem = (int)Gamelogic.MsgId.EMsgToGsfromCsGiftCodeRedeem;
            public const int ReqOtherGift = (int)Gamelogic.MsgId.EMsgToGsfromCsOtherGiftRedeem;
            /// <summary>
            /// Maps to EMsgToGsfromCsUpdateClientLog.
            /// </summary>
            public const int ReqLogUpload = (int)Gamelogic.MsgId.EMsgToGsfromCsUpdateClientLog;
            /// <summary>
            /// Maps to EMsgToGsfromCsSetUserIcon, following the same DisplayName and UserName
            /// naming split as ReqSetDisplayName.
            /// </summary>
            public const int ReqSetDisplayIcon = (int)Gamelogic.MsgId.EMsgToGsfromCsSetUserIcon;
            public const int ReqHeroLevelUp = (int)Gamelogic.MsgId.EMsgToGsfromCsHeroLevelUp;
            public const int ReqHeroRankUp = (int)Gamelogic.MsgId.EMsgToGsfromCsHeroRankUp;
            /// <summary>
            /// Maps to EMsgToGsfromCsHeroTraitExChangeMake, not to a list member, so
            /// ReqHeroTraitList and ReqHeroTraitGet below carry unrelated ids.
            /// </summary>
            public const int ReqHeroTraitList = (int)Gamelogic.MsgId.EMsgToGsfromCsHeroTraitExChangeMake;
            public const int ReqHeroBreakDown = (int)Gamelogic.MsgId.EMsgToGsfromCsHeroBreakDown;
            public const int ReqUpdateHeroTeamPosition = (int)Gamelogic.MsgId.EMsgToGsfromCsUpdateHeroTeamPos;
            public const int ReqHeroLock = (int)Gamelogic.MsgId.EMsgToGsfromCsHeroLock;
            /// <summary>
            /// ReqHeroExtend takes the capacity page-data id, EMsgToGsfromCsHeroCapPageData. The
            /// next line, ReqHeroExtendBuy, takes EMsgToGsfromCsHeroCapExtend.
            /// </summary>
            public const int ReqHeroExtend = (int)Gamelogic.MsgId.EMsgToGsfromCsHeroCapPageData;
            public const int ReqHeroExtendBuy = (int)Gamelogic.MsgId.EMsgToGsfromCsHeroCapExtend;
            /// <summary>
            /// This starts a Consume, Call, Make trio of hero exchange ids, named here as
            /// Get...Data, ...Call and Confirm.... The same naming is used for equipment exchange
            /// and hero-to-diamond.
            /// </summary>
            public const int ReqGetExchangeHeroData = (int)Gamelogic.MsgId.EMsgToGsfromCsHeroExchangeConsume;
            public const int ReqExchangeHeroCall = (int)Gamelogic.MsgId.EMsgToGsfromCsHeroExchangeCall;
            public const int ReqConfirmHeroExchange = (int)Gamelogic.MsgId.EMsgToGsfromCsHeroExchangeMake;
            /// <summary>
            /// ReqHeroRebirth maps to EMsgToGsfromCsHeroReset.
            /// </summary>
            public const int ReqHeroRebirth = (int)Gamelogic.MsgId.EMsgToGsfromCsHeroReset;
            public const int ReqHeroTargetSuit = (int)Gamelogic.MsgId.EMsgToGsfromCsHeroTargetSuit;
            public const int ReqHeroTargetExchangeHeroData = (int)Gamelogic.MsgId.EMsgToGsfromCsHeroExchangeTarget;
            public const int ReqHeroTraitGet = (int)Gamelogic.MsgId.EMsgToGsfromCsHeroTraitGet;
            /// <summary>
            /// The hero-to-diamond trio maps to the HeroRarityExchange Consume, Call and Make
            /// members, in that line order.
            /// </summary>
            public const int ReqGetHeroToDiamondConsume = (int)Gamelogic.MsgId.EMsgToGsfromCsHeroRarityExchangeConsume;
            public const int ReqCallHeroToDiamond = (int)Gamelogic.MsgId.EMsgToGsfromCsHeroRarityExchangeCall;
            public const int ReqConfirmHeroToDiamond = (int)Gamelogic.MsgId.EMsgToGsfromCsHeroRarityExchangeMake;
            public const int ReqArtifactLevelUp = (int)Gamelogic.MsgId.EMsgToGsfromCsArtifactLevelUp;
            public const int ReqArtifactExchange = (int)Gamelogic.MsgId.EMsgToGsfromCsArtifactExchange;
            public const int ReqArtifactCheck = (int)Gamelogic.MsgId.EMsgToGsfromCsArtifactCheck;
            public const int ReqHeroMarkingLevelUp = (int)Gamelogic.MsgId.EMsgToGsfromCsHeroMarkingLevelUp;
            public const int ReqWearEquip = (int)Gamelogic.MsgId.EMsgToGsfromCsWearEquip;
            /// <summary>
            /// Maps to EMsgToGsfromCsTakeoffEquip despite the TakeonOff spelling. The next line,
            /// ReqWareAllEquip, maps to EMsgToGsfromCsWearEquipAuto.
            /// </summary>
            public const int ReqTakeonOffEquip = (int)Gamelogic.MsgId.EMsgToGsfromCsTakeoffEquip;
            public const int ReqWareAllEquip = (int)Gamelogic.MsgId.EMsgToGsfromCsWearEquipAuto;
            public const int ReqTakeoffAllEquip = (int)Gamelogic.MsgId.EMsgToGsfromCsTakeoffEquipAuto;
            public const int ReqEquipLevelUp = (int)Gamelogic.MsgId.EMsgToGsfromCsEquipLevelUp;
            public const int ReqEquipStarUp = (int)Gamelogic.MsgId.EMsgToGsfromCsEquipStarUp;
            public const int ReqEquipBreakDown = (int)Gamelogic.MsgId.EMsgToGsfromCsEquipBreakDown;
            /// <summary>
            /// ReqEquipReforge maps to EMsgToGsfromCsEquipExchangeAttr.
            /// </summary>
            public const int ReqEquipReforge = (int)Gamelogic.MsgId.EMsgToGsfromCsEquipExchangeAttr;
            public const int ReqEquipLock = (int)Gamelogic.MsgId.EMsgToGsfromCsEquipLock;
            public const int ReqEquipExtend = (int)Gamelogic.MsgId.EMsgToGsfromCsEquipCapExtend;
            /// <summary>
            /// The equipment exchange trio uses EquipExchangeConsume, EquipExchangeCall and
            /// EquipExchangeMake, in that order.
            /// </summary>
            public const int ReqGetEquipExchangeData = (int)Gamelogic.MsgId.EMsgToGsfromCsEquipExchangeConsume;
            public const int ReqExchangeEquipCall = (int)Gamelogic.MsgId.EMsgToGsfromCsEquipExchangeCall;
            public const int ReqConfirmEquipExchange = (int)Gamelogic.MsgId.EMsgToGsfromCsEquipExchangeMake;
            /// <summary>
            /// ReqEquipConvert takes the redeem page id, EMsgToGsfromCsEquipRedeemPage, and
            /// ReqEquipRedeemMake on the next line takes the matching Make id.
            /// </summary>
            public const int ReqEquipConvert = (int)Gamelogic.MsgId.EMsgToGsfromCsEquipRedeemPage;
            public const int ReqEquipRedeemMake = (int)Gamelogic.MsgId.EMsgToGsfromCsEquipRedeemMake;
            public const int ReqHeroFragmentConvert = (int)Gamelogic.MsgId.EMsgToGsfromCsHeroFragmentConvert;
            public const int ReqGoldRedeemPageData = (int)Gamelogic.MsgId.EMsgToGsfromCsGetRedeemGoldPageData;
            public const int ReqRedeemGold = (int)Gamelogic.MsgId.EMsgToGsfromCsRedeemGold;
            public const int ReqEquipBoxConvert = (int)Gamelogic.MsgId.EMsgToGsfromCsEquipBoxConvert;
            public const int ReqPassStage = (int)Gamelogic.MsgId.EMsgToGsfromCsPassStage;
            /// <summary>
            /// Maps to EMsgToGsfromCsChallengeBoss. The constant keeps the Challange spelling.
            /// </summary>
            public const int ReqChallangeStageBoss = (int)Gamelogic.MsgId.EMsgToGsfromCsChallengeBoss;
            /// <summary>
            /// The idle reward ids come in Show and Rewards pairs. The Basic constants take
            /// HangUpBase members, and the Other constants below take HangUpDrop members.
            /// </summary>
            public const int ReqBasicIdleReward = (int)Gamelogic.MsgId.EMsgToGsfromCsGetHangUpBaseShow;
            public const int ReqGetBasicIdleReward = (int)Gamelogic.MsgId.EMsgToGsfromCsGetHangUpBaseRewards;
            public const int ReqOtherIdleReward = (int)Gamelogic.MsgId.EMsgToGsfromCsGetHangUpDropShow;
            public const int ReqGetOtherIdleReward = (int)Gamelogic.MsgId.EMsgToGsfromCsGetHangUpDropRewards;
            public const int ReqStageSpBoxConvert = (int)Gamelogic.MsgId.EMsgToGsfromCsStageSpBoxConvert;
            public const int ReqGetUserMails = (int)Gamelogic.MsgId.EMsgToGsfromCsGetMailList;
            public const int ReqGetMailReward = (int)Gamelogic.MsgId.EMsgToGsfromCsGetOneMailRewards;
            public const int ReqGetAllMailReward = (int)Gamelogic.MsgId.EMsgToGsfromCsGetAllMailRewards;
            /// <summary>
            /// ReqDeleteGettedMail maps to EMsgToGsfromCsDelMails.
            /// </summary>
            public const int ReqDeleteGettedMail = (int)Gamelogic.MsgId.EMsgToGsfromCsDelMails;
            public const int ReqDailyTask = (int)Gamelogic.MsgId.EMsgToGsfromCsGetTaskData;
            public const int ReqAchieveTask = (int)Gamelogic.MsgId.EMsgToGsfromCsGetAchieveData;
            public const int ReqGetTaskReward = (int)Gamelogic.MsgId.EMsgToGsfromCsGetTaskReward;
            public const int ReqGetAchieveReward = (int)Gamelogic.MsgId.EMsgToGsfromCsGetAchieveReward;
            public const int ReqGetTaskBoxReward = (int)Gamelogic.MsgId.EMsgToGsfromCsGetTaskPointReward;
            /// <summary>
            /// ReqEBindFirstTask maps to EMsgToGsfromCsUpdateAchievement.
            /// </summary>
            public const int ReqEBindFirstTask = (int)Gamelogic.MsgId.EMsgToGsfromCsUpdateAchievement;
            public const int ReqNomalStore = (int)Gamelogic.MsgId.EMsgToGsfromCsGetStoreData;
            public const int ReqRefreshNomalStore = (int)Gamelogic.MsgId.EMsgToGsfromCsRefreshStore;
            /// <summary>
            /// Normal-store purchases use PurchaseCommonGood. Other stores use the separate
            /// PurchaseOtherGood id on the next line.
            /// </summary>
            public const int ReqPurchaseNomalStore = (int)Gamelogic.MsgId.EMsgToGsfromCsPurchaseCommonGood;
            public const int ReqPurchaseOtherStore = (int)Gamelogic.MsgId.EMsgToGsfromCsPurchaseOtherGood;
            public const int ReqTicketPurchasePage = (int)Gamelogic.MsgId.EMsgToGsfromCsGetPurchaseTicketPage;
            public const int ReqBuyTicket = (int)Gamelogic.MsgId.EMsgToGsfromCsPurchaseModuleTicket;
            public const int ReqSignIn = (int)Gamelogic.MsgId.EMsgToGsfromCsGetSignPageData;
            public const int ReqSignInReward = (int)Gamelogic.MsgId.EMsgToGsfromCsSignToday;
            public const int ReqBonus = (int)Gamelogic.MsgId.EMsgToGsfromCsGetCountdownReward;
            public const int ReqGetNewcomerData = (int)Gamelogic.MsgId.EMsgToGsfromCsGetNewcomerData;
            public const int ReqGetNewcomerDetailData = (int)Gamelogic.MsgId.EMsgToGsfromCsGetNewcomerTaskData;
            public const int ReqGetNewcomerTaskReward = (int)Gamelogic.MsgId.EMsgToGsfromCsGetNewcomerTaskReward;
            public const int ReqGetNewcomerTotalData = (int)Gamelogic.MsgId.EMsgToGsfromCsGetNewcomerStoreData;
            public const int ReqPurchaseNewcomerStore = (int)Gamelogic.MsgId.EMsgToGsfromCsPurchaseNewcomerStore;
            public const int ReqGetNewcomerVipData = (int)Gamelogic.MsgId.EMsgToGsfromCsGetNewcomerVipRewardsData;
            public const int ReqGetNewcomerVipReward = (int)Gamelogic.MsgId.EMsgToGsfromCsGetNewcomerVipRewards;
            /// <summary>
            /// ReqGetActicitiyPageData maps to EMsgToGsfromCsGetHurtingEnterData.
            /// </summary>
            public const int ReqGetActicitiyPageData = (int)Gamelogic.MsgId.EMsgToGsfromCsGetHurtingEnterData;
            public const int ReqGetActivityTaskDetailData = (int)Gamelogic.MsgId.EMsgToGsfromCsGetActivityTaskData;
            public const int ReqGetActivityStoreDetailData = (int)Gamelogic.MsgId.EMsgToGsfromCsGetActivityStoreData;
            public const int ReqGetActivityMailDetailData = (int)Gamelogic.MsgId.EMsgToGsfromCsGetActivityMailData;
            public const int ReqGetActivityDropDetailData = (int)Gamelogic.MsgId.EMsgToGsfromCsGetActivityDropData;
            public const int ReqGetActivityRecruitDetailData = (int)Gamelogic.MsgId.EMsgToGsfromCsGetActivityLimitSummon;
            public const int ReqGetActivityConvene = (int)Gamelogic.MsgId.EMsgToGsfromCsGetActivityTargetSummon;
            public const int ReqGetActivityTaskReward = (int)Gamelogic.MsgId.EMsgToGsfromCsGetActivityTaskReward;
            public const int ReqGetActivityPurchaseData = (int)Gamelogic.MsgId.EMsgToGsfromCsPurchaseActivityStore;
            public const int ReqGetActivityRankPage = (int)Gamelogic.MsgId.EMsgToGsfromCsGetActivityRankPage;
            /// <summary>
            /// ReqGetRankSeven maps to EMsgToGsfromCsGetActivityWholePowerPage.
            /// </summary>
            public const int ReqGetRankSeven = (int)Gamelogic.MsgId.EMsgToGsfromCsGetActivityWholePowerPage;
            public const int ReqGetMainActivityData = (int)Gamelogic.MsgId.EMsgToGsfromCsGetWonderEnterData;
            /// <summary>
            /// The three Vip constants map to card data: Minimum to GetWeeklyCardData, Zero to
            /// GetBigMonthCardData, and One to GetSmallMonthCardData.
            /// </summary>
            public const int ReqGetVipMinimum = (int)Gamelogic.MsgId.EMsgToGsfromCsGetWeeklyCardData;
            public const int ReqGetVipZero = (int)Gamelogic.MsgId.EMsgToGsfromCsGetBigMonthCardData;
            public const int ReqGetVipOne = (int)Gamelogic.MsgId.EMsgToGsfromCsGetSmallMonthCardData;
            /// <summary>
            /// ReqFourDayGift maps to EMsgToGsfromCsGetFundPageData, the same fund family as
            /// ReqGetFundReward below.
            /// </summary>
            public const int ReqFourDayGift = (int)Gamelogic.MsgId.EMsgToGsfromCsGetFundPageData;
            /// <summary>
            /// ReqGetUserAdvtured maps to EMsgToGsfromCsGetMonthCardBuyPage. Its Buy counterpart
            /// further down maps to EMsgToGsfromCsBuyCardOrder.
            /// </summary>
            public const int ReqGetUserAdvtured = (int)Gamelogic.MsgId.EMsgToGsfromCsGetMonthCardBuyPage;
            public const int ReqGetBuyGemData = (int)Gamelogic.MsgId.EMsgToGsfromCsGetDiamondBuyPage;
            public const int ReqGetTimeGiftDetailData = (int)Gamelogic.MsgId.EMsgToGsfromCsGetCommonTimeGiftData;
            public const int ReqFirstChargeData = (int)Gamelogic.MsgId.EMsgToGsfromCsGetFirstChargePage;
            /// <summary>
            /// This constant and ReqFirstChargeData on the previous line both take
            /// EMsgToGsfromCsGetFirstChargePage, so they are equal ints. A switch listing both as
            /// case labels fails to compile, and a handler keyed on the id cannot tell the two
            /// requests apart.
            /// </summary>
            public const int ReqGetActivityFirstChargeData = (int)Gamelogic.MsgId.EMsgToGsfromCsGetFirstChargePage;
            public const int ReqBank = (int)Gamelogic.MsgId.EMsgToGsfromCsGetBuyBankPage;
            public const int ReqDayGift = (int)Gamelogic.MsgId.EMsgToGsfromCsGetDailyTimeGiftPage;
            public const int ReqGetLvGiftDetail = (int)Gamelogic.MsgId.EMsgToGsfromCsGetTaskTimeGiftPage;
            public const int ReqWeek = (int)Gamelogic.MsgId.EMsgToGsfromCsGetWeeklyTimeGiftPage;
            public const int ReqBuyGem = (int)Gamelogic.MsgId.EMsgToGsfromCsBuyDiamondOrder;
            public const int ReqGetUserAdvturedBuy = (int)Gamelogic.MsgId.EMsgToGsfromCsBuyCardOrder;
            public const int ReqBuyTimeGift = (int)Gamelogic.MsgId.EMsgToGsfromCsBuyTimeGiftOrder;
            public const int ReqBuyCard = (int)Gamelogic.MsgId.EMsgToGsfromCsBuyCard;
            public const int ReqTotalChargeData = (int)Gamelogic.MsgId.EMsgToGsfromCsGetTotalChargePage;
            public const int ReqGetFundReward = (int)Gamelogic.MsgId.EMsgToGsfromCsGetFundReward;
            /// <summary>
            /// ReqGetFirstBonus maps to EMsgToGsfromCsGetFirstChargeRewards.
            /// </summary>
            public const int ReqGetFirstBonus = (int)Gamelogic.MsgId.EMsgToGsfromCsGetFirstChargeRewards;
            public const int ReqTotalChargeReward = (int)Gamelogic.MsgId.EMsgToGsfromCsGetTotalChargeRewards;
            /// <summary>
            /// ReqCheckTimeGift maps to EMsgToGsfromCsGetTaskTimeGiftType.
            /// </summary>
            public const int ReqCheckTimeGift = (int)Gamelogic.MsgId.EMsgToGsfromCsGetTaskTimeGiftType;
            public const int ReqGetActLvGiftDetail = (int)Gamelogic.MsgId.EMsgToGsfromCsGetTaskGiftEnterData;
            public const int ReqInstancePageData = (int)Gamelogic.MsgId.EMsgToGsfromCsGetInstanceData;
            public const int ReqInstanceBossFight = (int)Gamelogic.MsgId.EMsgToGsfromCsStartInstanceBattle;
            /// <summary>
            /// ReqInstanceRushFight maps to EMsgToGsfromCsStartInstanceSweep.
            /// </summary>
            public const int ReqInstanceRushFight = (int)Gamelogic.MsgId.EMsgToGsfromCsStartInstanceSweep;
            public const int ReqInstanceWin = (int)Gamelogic.MsgId.EMsgToGsfromCsInstanceWin;
            public const int ReqTowerPage = (int)Gamelogic.MsgId.EMsgToGsfromCsGetTrainTowerData;
            public const int ReqTowerBattle = (int)Gamelogic.MsgId.EMsgToGsfromCsStartTowerBattle;
            public const int ReqTowerBattleWin = (int)Gamelogic.MsgId.EMsgToGsfromCsTowerFloorWin;
            public const int ReqMysteryStore = (int)Gamelogic.MsgId.EMsgToGsfromCsGetMysteryStoreData;
            public const int ReqPurchaseMysteryStore = (int)Gamelogic.MsgId.EMsgToGsfromCsPurchaseMysteryStore;
            public const int ReqTowerRank = (int)Gamelogic.MsgId.EMsgToGsfromCsGetTowerRank;
            public const int ReqTowerFirstPass = (int)Gamelogic.MsgId.EMsgToGsfromCsTowerFirstPassRecords;
            /// <summary>
            /// ReqAltarPageData maps to EMsgToGsfromCsGetSummonPageData, and ReqLottery on the next
            /// line maps to EMsgToGsfromCsSummonLottery.
            /// </summary>
            public const int ReqAltarPageData = (int)Gamelogic.MsgId.EMsgToGsfromCsGetSummonPageData;
            public const int ReqLottery = (int)Gamelogic.MsgId.EMsgToGsfromCsSummonLottery;
            public const int ReqSummonRedeem = (int)Gamelogic.MsgId.EMsgToGsfromCsSummonRedeem;
            /// <summary>
            /// The TimeLimited constants map to the LimitSummon members for page data and lottery.
            /// </summary>
            public const int ReqGetTimeLimitedBar = (int)Gamelogic.MsgId.EMsgToGsfromCsGetLimitSummonPageData;
            public const int ReqTimeLimitedLottery = (int)Gamelogic.MsgId.EMsgToGsfromCsLimitSummonLottery;
            /// <summary>
            /// The EverydayPray constants map to the TargetSummon members for page data and
            /// lottery.
            /// </summary>
            public const int ReqEverydayPrayContentData = (int)Gamelogic.MsgId.EMsgToGsfromCsGetTargetSummonPageData;
            public const int ReqEverydayPrayLottery = (int)Gamelogic.MsgId.EMsgToGsfromCsTargetSummonLottery;
            public const int ReqPubData = (int)Gamelogic.MsgId.EMsgToGsfromCsGetPubData;
            public const int ReqGetOneEgg = (int)Gamelogic.MsgId.EMsgToGsfromCsGetOneEgg;
            public const int ReqOpenEgg = (int)Gamelogic.MsgId.EMsgToGsfromCsOpenEgg;
            public const int ReqWishPoolData = (int)Gamelogic.MsgId.EMsgToGsfromCsGetWishPoolData;
            public const int ReqWishPlateCall = (int)Gamelogic.MsgId.EMsgToGsfromCsWishPoolCall;
            public const int ReqWishPlateRefresh = (int)Gamelogic.MsgId.EMsgToGsfromCsWishPoolRefresh;
            public const int ReqGetKingTask = (int)Gamelogic.MsgId.EMsgToGsfromCsGetKingTaskData;
            public const int ReqSetKingTaskLock = (int)Gamelogic.MsgId.EMsgToGsfromCsSetKingTaskLock;
            /// <summary>
            /// ReqKingTaskRefresh maps to EMsgToGsfromCsKingTaskGetNewTask. It is
            /// ReqKingTaskRefreshAll, further down, that maps to EMsgToGsfromCsKingTaskRefresh.
            /// </summary>
            public const int ReqKingTaskRefresh = (int)Gamelogic.MsgId.EMsgToGsfromCsKingTaskGetNewTask;
            public const int ReqKingTaskStart = (int)Gamelogic.MsgId.EMsgToGsfromCsKingTaskStart;
            public const int ReqKingTaskAcceTask = (int)Gamelogic.MsgId.EMsgToGsfromCsKingTaskAcceTask;
            public const int ReqKingTaskReceive = (int)Gamelogic.MsgId.EMsgToGsfromCsKingTaskReceive;
            /// <summary>
            /// ReqKingTaskRefreshAll takes EMsgToGsfromCsKingTaskRefresh. Keep this pairing in mind
            /// next to ReqKingTaskRefresh above.
            /// </summary>
            public const int ReqKingTaskRefreshAll = (int)Gamelogic.MsgId.EMsgToGsfromCsKingTaskRefresh;
            public const int ReqAdventurePage = (int)Gamelogic.MsgId.EMsgToGsfromCsGetAdventureData;
            public const int ReqChangeAdventureFighters = (int)Gamelogic.MsgId.EMsgToGsfromCsSetAdventureFighters;
            /// <summary>
            /// ReqAdventureEnterStage maps to EMsgToGsfromCsUnlockAdventureGrid.
            /// </summary>
            public const int ReqAdventureEnterStage = (int)Gamelogic.MsgId.EMsgToGsfromCsUnlockAdventureGrid;
            public const int ReqNextAdventureMap = (int)Gamelogic.MsgId.EMsgToGsfromCsOpenAdventureNextMap;
            public const int ReqAdventureStamina = (int)Gamelogic.MsgId.EMsgToGsfromCsGetCurStamina;
            public const int ReqOpenAdventureBox = (int)Gamelogic.MsgId.EMsgToGsfromCsOpenAdventureBox;
            public const int ReqOpenAdventureIdol = (int)Gamelogic.MsgId.EMsgToGsfromCsOpenAdventureIdol;
            public const int ReqAdventureOpenBoss = (int)Gamelogic.MsgId.EMsgToGsfromCsGetAdventureEnemy;
            /// <summary>
            /// This constant and ReqAdventureOpenBoss on the previous line both take
            /// EMsgToGsfromCsGetAdventureEnemy. The two are equal ints, so they cannot both be case
            /// labels in one switch, and a handler keyed on the id cannot distinguish them.
            /// </summary>
            public const int ReqAdventureOpenEnemy = (int)Gamelogic.MsgId.EMsgToGsfromCsGetAdventureEnemy;
            public const int ReqAdventureMonsterWin = (int)Gamelogic.MsgId.EMsgToGsfromCsAdventureMonsterWin;
            public const int ReqAdventureBossWin = (int)Gamelogic.MsgId.EMsgToGsfromCsAdventureBossWin;
            /// <summary>
            /// ReqOpenAdvLuckeyPot maps to EMsgToGsfromCsOpenAdventureRestore.
            /// </summary>
            public const int ReqOpenAdvLuckeyPot = (int)Gamelogic.MsgId.EMsgToGsfromCsOpenAdventureRestore;
            public const int ReqOpenAdvMonsterClear = (int)Gamelogic.MsgId.EMsgToGsfromCsOpenAdventureMonsterClear;
            /// <summary>
            /// ReqAdventureThroneSel takes the Get id for the throne, and ReqAdventureThroneOpen on
            /// the next line takes the Open id.
            /// </summary>
            public const int ReqAdventureThroneSel = (int)Gamelogic.MsgId.EMsgToGsfromCsGetAdventureThrone;
            public const int ReqAdventureThroneOpen = (int)Gamelogic.MsgId.EMsgToGsfromCsOpenAdventureThrone;
            public const int ReqUpdateAdventureTeam = (int)Gamelogic.MsgId.EMsgToGsfromCsUpdateAdventureTeam;
            public const int ReqOpenAdventureStore = (int)Gamelogic.MsgId.EMsgToGsfromCsGetAdventureStore;
            public const int ReqPurchaseAdventureStore = (int)Gamelogic.MsgId.EMsgToGsfromCsPurchaseAdventureStore;
            public const int ReqOpenAdvDiscount = (int)Gamelogic.MsgId.EMsgToGsfromCsGetAdventureDiscount;
            public const int ReqPurchaseAdvDiscount = (int)Gamelogic.MsgId.EMsgToGsfromCsPurchaseAdventureDiscount;
            public const int ReqAddAdventureFighter = (int)Gamelogic.MsgId.EMsgToGsfromCsAddAdventureFighter;
            /// <summary>
            /// ReqAdventureFightFail maps to EMsgToGsfromCsAdventureEnemyLose.
            /// </summary>
            public const int ReqAdventureFightFail = (int)Gamelogic.MsgId.EMsgToGsfromCsAdventureEnemyLose;
            /// <summary>
            /// The HotFight pair maps to BuyAdventureFightersCost (Page) and
            /// BuyAdventureFightersMake (Sacrifice).
            /// </summary>
            public const int ReqAddHotFightPage = (int)Gamelogic.MsgId.EMsgToGsfromCsBuyAdventureFightersCost;
            public const int ReqAddHotFightSacrifice = (int)Gamelogic.MsgId.EMsgToGsfromCsBuyAdventureFightersMake;
            public const int ReqAdvEvent = (int)Gamelogic.MsgId.EMsgToGsfromCsOpenAdventureCommonEven;
            public const int ReqAdventureFastCost = (int)Gamelogic.MsgId.EMsgToGsfromCsAdventureFastConsume;
            public const int ReqFairArenaPage = (int)Gamelogic.MsgId.EMsgToGsfromCsGetFairArenaPageData;
            /// <summary>
            /// ReqFairArenaCanJoin maps to EMsgToGsfromCsJoinFairArenaBattle.
            /// </summary>
            public const int ReqFairArenaCanJoin = (int)Gamelogic.MsgId.EMsgToGsfromCsJoinFairArenaBattle;
            public const int ReqFairArenaGetHeroSuit = (int)Gamelogic.MsgId.EMsgToGsfromCsGetFairArenaHeroSuitData;
            public const int ReqFairArenaSaveHero = (int)Gamelogic.MsgId.EMsgToGsfromCsSaveFairArenaHeroData;
            /// <summary>
            /// ReqFairArenaFight maps to EMsgToGsfromCsGetFairArenaEmeryData. The fight itself
            /// starts with ReqFairArenaFightStart on the next line.
            /// </summary>
            public const int ReqFairArenaFight = (int)Gamelogic.MsgId.EMsgToGsfromCsGetFairArenaEmeryData;
            public const int ReqFairArenaFightStart = (int)Gamelogic.MsgId.EMsgToGsfromCsStartFairArenaBattle;
            /// <summary>
            /// ReqFairArenaFightNext maps to EMsgToGsfromCsFairArenaBattleWin, and
            /// ReqFairArenaFightFail below maps to EMsgToGsfromCsFairArenaBattleLose.
            /// </summary>
            public const int ReqFairArenaFightNext = (int)Gamelogic.MsgId.EMsgToGsfromCsFairArenaBattleWin;
            public const int ReqFairArenaFightUpdate = (int)Gamelogic.MsgId.EMsgToGsfromCsUpdateFairArenaTeam;
            public const int ReqFairArenaFightRank = (int)Gamelogic.MsgId.EMsgToGsfromCsGetFairArenaRankList;
            public const int ReqFairArenaFightFail = (int)Gamelogic.MsgId.EMsgToGsfromCsFairArenaBattleLose;
            public const int ReqFairArenaGetReward = (int)Gamelogic.MsgId.EMsgToGsfromCsFairArenaGetReward;
            public const int ReqFairArenaFightFast = (int)Gamelogic.MsgId.EMsgToGsfromCsFairArenaFastConsume;
            public const int ReqJoinPersonalBattle = (int)Gamelogic.MsgId.EMsgToGsfromCsJoinPersonalBattle;
            public const int ReqGetPersonalBFights = (int)Gamelogic.MsgId.EMsgToGsfromCsGetPersonalReplayList;
            public const int ReqGetPersonalOneReplayDetail = (int)Gamelogic.MsgId.EMsgToGsfromCsGetPersonalBreplayDetail;
            public const int ReqGetOnePersonalBResultData = (int)Gamelogic.MsgId.EMsgToGsfromCsGetOnePersonalBresultData;
            public const int ReqUpdatePersonalTeam = (int)Gamelogic.MsgId.EMsgToGsfromCsPersonalBattleUpdateHeroTeamPos;
            public const int ReqGetPersonalBattleOldTopList = (int)Gamelogic.MsgId.EMsgToGsfromCsGetPersonalBattleOldTopList;
            /// <summary>
            /// ReqGetPersMyTopList maps to EMsgToGsfromCsGetPersonalBattleCurTeamData.
            /// </summary>
            public const int ReqGetPersMyTopList = (int)Gamelogic.MsgId.EMsgToGsfromCsGetPersonalBattleCurTeamData;
            public const int ReqGetPersonalBattleOldTopDetail = (int)Gamelogic.MsgId.EMsgToGsfromCsGetPersonalBattleOldTopDetail;
            /// <summary>
            /// The Teach constants map to separate Teach members such as EMsgToGsfromCsTeachSummon.
            /// Their ids are distinct from the normal requests with similar names, such as
            /// ReqLottery.
            /// </summary>
            public const int ReqTeachOverUpdate = (int)Gamelogic.MsgId.EMsgToGsfromCsTeachOverUpdate;
            public const int ReqTeachGetOneEgg = (int)Gamelogic.MsgId.EMsgToGsfromCsTeachOpenEgg;
            public const int ReqTeachAccelerateEgg = (int)Gamelogic.MsgId.EMsgToGsfromCsTeachAcceGetEgg;
            public const int ReqTeachReceiveEgg = (int)Gamelogic.MsgId.EMsgToGsfromCsTeachReceiveEggHero;
            /// <summary>
            /// ReqTeachLottery maps to EMsgToGsfromCsTeachSummon, not to a lottery member.
            /// </summary>
            public const int ReqTeachLottery = (int)Gamelogic.MsgId.EMsgToGsfromCsTeachSummon;
            public const int ReqTeachPass = (int)Gamelogic.MsgId.EMsgToGsfromCsTeachPassStage;
            public const int ReqTeachHeroFragmentConvert = (int)Gamelogic.MsgId.EMsgToGsfromCsTeachHeroConvert;
            public const int ReqTeachHeroLevelUp = (int)Gamelogic.MsgId.EMsgToGsfromCsTeachHeroLevelUp;
            public const int ReqTeachUpdateTeamPos = (int)Gamelogic.MsgId.EMsgToGsfromCsTeachUpdateHeroTeamPos;
            public const int ReqTeachWearEquip = (int)Gamelogic.MsgId.EMsgToGsfromCsTeachWearEquip;
            public const int ReqTeachPubOver = (int)Gamelogic.MsgId.EMsgToGsfromCsTeachPubOver;
            /// <summary>
            /// ReqTeach2ndUpdateTeamPos maps to EMsgToGsfromCsTeachUpdateHeroTeamPos2, which is
            /// distinct from ReqTeachUpdateTeamPos three lines above.
            /// </summary>
            public const int ReqTeach2ndUpdateTeamPos = (int)Gamelogic.MsgId.EMsgToGsfromCsTeachUpdateHeroTeamPos2;
            public const int ReqSetSignReward = (int)Gamelogic.MsgId.EMsgToGsfromCsTeachSignToday;
            public const int ReqSetOfflineReward = (int)Gamelogic.MsgId.EMsgToGsfromCsTeachHangUpRewards;
            public const int ReqFriendListData = (int)Gamelogic.MsgId.EMsgToGsfromCsGetFriendPageData;
            public const int ReqFriendReqData = (int)Gamelogic.MsgId.EMsgToGsfromCsGetFriendReqPageData;
            public const int ReqFriendRecommendData = (int)Gamelogic.MsgId.EMsgToGsfromCsGetRecommendFriend;
            public const int ReqFriendAdd = (int)Gamelogic.MsgId.EMsgToGsfromCsAddFriend;
            public const int ReqFriendReqFeedback = (int)Gamelogic.MsgId.EMsgToGsfromCsFriendReqFeedback;
            public const int ReqBatFriendReqFeedback = (int)Gamelogic.MsgId.EMsgToGsfromCsBatFriendReqFeedback;
            public const int ReqDeleteFriend = (int)Gamelogic.MsgId.EMsgToGsfromCsDelFriend;
            public const int ReqFriendDetail = (int)Gamelogic.MsgId.EMsgToGsfromCsGetFriendDetailInfo;
            public const int ReqFriendReceiveTicket = (int)Gamelogic.MsgId.EMsgToGsfromCsReceiveFriendTicket;
            /// <summary>
            /// ReqFriendOneKeyReceive maps to EMsgToGsfromCsAllFriendTicket.
            /// </summary>
            public const int ReqFriendOneKeyReceive = (int)Gamelogic.MsgId.EMsgToGsfromCsAllFriendTicket;
            public const int ReqFriendSendTicket = (int)Gamelogic.MsgId.EMsgToGsfromCsSendFriendTicket;
            /// <summary>
            /// ReqFriendFight maps to EMsgToGsfromCsSelectedFriendEnemy.
            /// </summary>
            public const int ReqFriendFight = (int)Gamelogic.MsgId.EMsgToGsfromCsSelectedFriendEnemy;
            public const int ReqChatRoomList = (int)Gamelogic.MsgId.EMsgToGsfromCsGetRoomList;
            public const int ReqEnterChatRoom = (int)Gamelogic.MsgId.EMsgToGsfromCsEnterRoom;
            public const int ReqSendChat = (int)Gamelogic.MsgId.EMsgToGsfromCsSendChatMsg;
            /// <summary>
            /// ReqFriendRecentTag maps to the chat member EMsgToGsfromCsChatRecentId.
            /// </summary>
            public const int ReqFriendRecentTag = (int)Gamelogic.MsgId.EMsgToGsfromCsChatRecentId;
            public const int ReqGetHeroCommentPage = (int)Gamelogic.MsgId.EMsgToGsfromCsGetHeroCommentPageData;
            public const int ReqHeroCommentNextPageData = (int)Gamelogic.MsgId.EMsgToGsfromCsHeroCommentNextPageData;
            public const int ReqHeroCommentOperationOne = (int)Gamelogic.MsgId.EMsgToGsfromCsHeroCommentOperationOne;
            public const int ReqHeroCommentAdd = (int)Gamelogic.MsgId.EMsgToGsfromCsHeroCommentAdd;
            public const int ReqGiveHeroCommentLike = (int)Gamelogic.MsgId.EMsgToGsfromCsHeroCommentLikeHero;
            public const int ReqHeroRecommendPageData = (int)Gamelogic.MsgId.EMsgToGsfromCsGetHeroRecommendPageData;
            public const int ReqHeroRecommendNextPageData = (int)Gamelogic.MsgId.EMsgToGsfromCsHeroRecommendNextPageData;
            public const int ReqHeroRecommendAdd = (int)Gamelogic.MsgId.EMsgToGsfromCsHeroRecommendAdd;
            public const int ReqHeroRecommendOperationOne = (int)Gamelogic.MsgId.EMsgToGsfromCsHeroRecommendOperationOne;
            public const int ReqGuildMainData = (int)Gamelogic.MsgId.EMsgToGsfromCsGuildPageData;
            public const int ReqSelfGuildData = (int)Gamelogic.MsgId.EMsgToGsfromCsGuildDetailInfo;
            /// <summary>
            /// ReqGuildSignUp maps to EMsgToGsfromCsGuildSign.
            /// </summary>
            public const int ReqGuildSignUp = (int)Gamelogic.MsgId.EMsgToGsfromCsGuildSign;
            public const int ReqGuildBuild = (int)Gamelogic.MsgId.EMsgToGsfromCsGuildBuild;
            public const int ReqGuildList = (int)Gamelogic.MsgId.EMsgToGsfromCsGetGuildList;
            public const int ReqJoinGuild = (int)Gamelogic.MsgId.EMsgToGsfromCsJoinGuild;
            public const int ReqGuildSearchData = (int)Gamelogic.MsgId.EMsgToGsfromCsGuildSearchData;
            public const int ReqGuildSetting = (int)Gamelogic.MsgId.EMsgToGsfromCsGuildSettingChange;
            public const int ReqGuildKickOut = (int)Gamelogic.MsgId.EMsgToGsfromCsGuildKickOut;
            public const int ReqGuildAdmin = (int)Gamelogic.MsgId.EMsgToGsfromCsGuildAdmin;
            public const int ReqGuildLeaderChange = (int)Gamelogic.MsgId.EMsgToGsfromCsGuildLeaderChange;
            /// <summary>
            /// ReqGuildImpeachEvent maps to EMsgToGsfromCsGuildImpeach, and the next line's cancel
            /// maps to EMsgToGsfromCsGuildCancelImpeach.
            /// </summary>
            public const int ReqGuildImpeachEvent = (int)Gamelogic.MsgId.EMsgToGsfromCsGuildImpeach;
            public const int ReqGuildImpeachCancel = (int)Gamelogic.MsgId.EMsgToGsfromCsGuildCancelImpeach;
            public const int ReqGuildQuit = (int)Gamelogic.MsgId.EMsgToGsfromCsGuildQuit;
            public const int ReqGuildMemberData = (int)Gamelogic.MsgId.EMsgToGsfromCsGuildMembersPage;
            public const int ReqGuildTechPage = (int)Gamelogic.MsgId.EMsgToGsfromCsGuildTechPage;
            public const int ReqGuildTechLevelUp = (int)Gamelogic.MsgId.EMsgToGsfromCsGuildTechLevelUp;
            public const int ReqGetGuildTechResetCost = (int)Gamelogic.MsgId.EMsgToGsfromCsGuildTechResetCostInfo;
            public const int ReqGuildTechReset = (int)Gamelogic.MsgId.EMsgToGsfromCsGuildTechReset;
            public const int ReqGuildBattlePage = (int)Gamelogic.MsgId.EMsgToGsfromCsGetGuildBattlePageData;
            public const int ReqGuildBattleRank = (int)Gamelogic.MsgId.EMsgToGsfromCsGuildBattleRankData;
            public const int ReqGuildBattleKnock = (int)Gamelogic.MsgId.EMsgToGsfromCsGetGuildKnockoutInfo;
            public const int ReqGuildBattleMemberData = (int)Gamelogic.MsgId.EMsgToGsfromCsGuildBattleMembersPage;
            /// <summary>
            /// ReqGuildBattleMemberUpdate maps to EMsgToGsfromCsSetGuildBattleFighter.
            /// </summary>
            public const int ReqGuildBattleMemberUpdate = (int)Gamelogic.MsgId.EMsgToGsfromCsSetGuildBattleFighter;
            public const int ReqGuildBattleFightData = (int)Gamelogic.MsgId.EMsgToGsfromCsGetGuildBattleEnemyData;
            public const int ReqGuildBattlePreViewOne = (int)Gamelogic.MsgId.EMsgToGsfromCsGuildBattlePreViewOne;
            public const int ReqGuildBattleSelectOne = (int)Gamelogic.MsgId.EMsgToGsfromCsGuildBattleSelectOne;
            public const int ReqGuildBattleResultUpdate = (int)Gamelogic.MsgId.EMsgToGsfromCsGuildBattleUpdateResult;
            public const int ReqGuildBattleRecord = (int)Gamelogic.MsgId.EMsgToGsfromCsGetGuildBattleRecords;
            /// <summary>
            /// ReqGuildBattleRecordSinge maps to EMsgToGsfromCsGetGuildBreplayDetail.
            /// </summary>
            public const int ReqGuildBattleRecordSinge = (int)Gamelogic.MsgId.EMsgToGsfromCsGetGuildBreplayDetail;
            public const int ReqGuildBattleSimpleGuild = (int)Gamelogic.MsgId.EMsgToGsfromCsGetGuildBsimpleData;
            public const int ReqGuildBoss = (int)Gamelogic.MsgId.EMsgToGsfromCsGetGuildBossPageData;
            public const int ReqGuildBossRank = (int)Gamelogic.MsgId.EMsgToGsfromCsGuildBossCurRankData;
            public const int ReqGuildBossOldRank = (int)Gamelogic.MsgId.EMsgToGsfromCsGuildBossOldRankData;
            public const int ReqGuildBossDetail = (int)Gamelogic.MsgId.EMsgToGsfromCsGetGuildBossCurDetail;
            public const int ReqGuildBossBattle = (int)Gamelogic.MsgId.EMsgToGsfromCsStartGuildBossBattle;
            /// <summary>
            /// ReqGuildBossBattleCheck maps to EMsgToGsfromCsOverGuildBossBattle.
            /// </summary>
            public const int ReqGuildBossBattleCheck = (int)Gamelogic.MsgId.EMsgToGsfromCsOverGuildBossBattle;
            /// <summary>
            /// ReqFastPower maps to EMsgToGsfromCsGetFastBattlePage, and ReqFastPowerGet maps to
            /// EMsgToGsfromCsCallFastBattle.
            /// </summary>
            public const int ReqFastPower = (int)Gamelogic.MsgId.EMsgToGsfromCsGetFastBattlePage;
            public const int ReqFastPowerGet = (int)Gamelogic.MsgId.EMsgToGsfromCsCallFastBattle;
            public const int ReqAdvArenaPage = (int)Gamelogic.MsgId.EMsgToGsfromCsGetAdvArenaSeasonData;
            public const int ReqAdvArenaFightersSet = (int)Gamelogic.MsgId.EMsgToGsfromCsSetAdvArenaFighters;
            /// <summary>
            /// ReqAdvArenaFightStart maps to EMsgToGsfromCsMatchAdvArenaEnemy, and
            /// ReqAdvArenaEnemySelect on the next line maps to EMsgToGsfromCsSelectedAdvArenaEnemy.
            /// </summary>
            public const int ReqAdvArenaFightStart = (int)Gamelogic.MsgId.EMsgToGsfromCsMatchAdvArenaEnemy;
            public const int ReqAdvArenaEnemySelect = (int)Gamelogic.MsgId.EMsgToGsfromCsSelectedAdvArenaEnemy;
            public const int ReqAdvArenaRet = (int)Gamelogic.MsgId.EMsgToGsfromCsGetAdvArenaMatchResult;
            /// <summary>
            /// ReqAdvArenaGiveup maps to EMsgToGsfromCsGiveUpAmatch.
            /// </summary>
            public const int ReqAdvArenaGiveup = (int)Gamelogic.MsgId.EMsgToGsfromCsGiveUpAmatch;
            public const int ReqAdvArenaEventList = (int)Gamelogic.MsgId.EMsgToGsfromCsGetAdvArenaOwnRecords;
            public const int ReqAdvArenaEvent = (int)Gamelogic.MsgId.EMsgToGsfromCsGetAdvArenaOneMatchDetail;
            public const int ReqAdvArenaReview = (int)Gamelogic.MsgId.EMsgToGsfromCsGetAdvArenaOneReplayDetail;
            /// <summary>
            /// ReqAdvArenaRankOne maps to EMsgToGsfromCsGetAdvArenaOldTopRecords.
            /// </summary>
            public const int ReqAdvArenaRankOne = (int)Gamelogic.MsgId.EMsgToGsfromCsGetAdvArenaOldTopRecords;
            public const int ReqAdvArenaRanList = (int)Gamelogic.MsgId.EMsgToGsfromCsGetAdvArenaRankRecords;
            /// <summary>
            /// ReqAdvArenaRankPrize maps to EMsgToGsfromCsGetAdvArenaRewards. Any id added to this
            /// class should come from its own Gamelogic.MsgId member, so that switch labels stay
            /// unique.
            /// </summary>
            public const int ReqAdvArenaRankPrize = (int)Gamelogic.MsgId.EMsgToGsfromCsGetAdvArenaRewards;
        }
    }
    
    //消息派发
    public partial class MessageManager : IActorComponent
    {
        /// <summary>
        /// Many EGamplayMsg names alias FightBegin (0), such as BattleStart and GameStart, so a msg
        /// passed here cannot tell them apart. Only FightBegin, FightFinish and FightSettlement are
        /// distinct values.
        /// </summary>
        public void DispatchMessage(EGamplayMsg msg)
        {
        }
    }
}
