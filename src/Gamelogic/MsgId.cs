/*
 * Defines MsgId, an int-backed enum that gives each named message a fixed numeric id. It holds no
 * logic or state, so the numbers themselves are its whole contract. Members fall into two
 * families, each bracketed by its own Begin and End members: EMsgToGsfromCs* ids run from 10 to
 * 13000, and EMsgToCsfromGs* ids run from 110001 to 113000. Within each family, ids are grouped by
 * feature in runs inside blocks of tens or hundreds. Most EMsgToCsfromGs* ids equal the
 * EMsgToGsfromCs* id of the same feature plus 100000, so pairing between the families goes by
 * number rather than by member name. Every member carries an explicit value, so moving, inserting
 * or reordering lines never changes an existing id.
 */
namespace Gamelogic
{
    /// <summary>
    /// The underlying type is int by default, and the largest value, 113000, fits with wide margin.
    /// Casting an int that matches no member still compiles and runs. For example, (MsgId)11001
    /// yields a value whose ToString is just "11001", so a caller that must reject unknown ids has
    /// to test them with Enum.IsDefined. Enum.GetValues returns members sorted by value, not in the
    /// order written here. That matters because several members below are declared out of numeric
    /// order.
    /// </summary>
    public enum MsgId
    {
        /// <summary>
        /// Zero is the default of any MsgId field, array slot or uninitialised local, so an id that
        /// was never assigned reads as EMsgAll. Keeping zero here, apart from both families, stops
        /// an unset id from being taken for a real message. Giving zero to any other member would
        /// make every unset id look like that message.
        /// </summary>
        EMsgAll = 0,
        // 心跳协议
        EMsgToGsfromCsHeartBeat = 10,
        /// <summary>
        /// Its partner in the other family is EMsgToCsfromGsFreqWarn = 110011. That is 110000 + 11,
        /// not 11 + 100000 = 100011, so the plus-100000 mapping that links most pairs does not give
        /// the right member for this one.
        /// </summary>
        EMsgToGsfromCsFreqWarn = 11, //访问频率过快警告

        // 用户及接入层相关
        EMsgToGsfromCsBegin = 11000,
        /// <summary>
        /// Worked pairing: 11002 + 100000 = 111002, which is EMsgToCsfromGsLogin. The same sum
        /// links 11003 to 111003 (Logout) and 11004 to 111004 (SetUserName). Any new user message
        /// added here would keep that link by taking a number whose plus-100000 value names its
        /// partner.
        /// </summary>
        EMsgToGsfromCsLogin = 11002,
        EMsgToGsfromCsLogout = 11003,
        EMsgToGsfromCsSetUserName = 11004,
        /// <summary>
        /// This id pairs with 111005, EMsgToCsfromGsUserDataCheck. In the other family, 111006 is
        /// EMsgToCsfromGsNotifyUserLeave, while this family has no member at 11006. Mapping back
        /// from the other family by subtracting 100000 can therefore land on an undefined MsgId and
        /// must be checked.
        /// </summary>
        EMsgToGsfromCsUserDataCheck = 11005,
        EMsgToGsfromCsServerTime = 11007, //获取服务器当前时间
        EMsgToGsfromCsCheckLeftSec = 11008,

        // 礼包码兑换
        EMsgToGsfromCsGiftCodeRedeem = 11009,
        EMsgToGsfromCsOtherGiftRedeem = 11010, // 其他礼包兑换

        /// <summary>
        /// The value 11011 is followed in numeric order by UpdateClientLog (11012), which is
        /// declared further down. Reading the list top to bottom does not give the numeric sequence
        /// of this block.
        /// </summary>
        EMsgToGsfromCsNotifyRollingBulletin = 11011, // 通知滚动公告

        // ============= 头像更新 ===================
        EMsgToGsfromCsSetUserIcon = 11052,

        /// <summary>
        /// This member is declared after SetUserIcon (11052) although its value is lower. Only the
        /// explicit number counts, so its position has no effect. Adding 100000 gives 111012, which
        /// is EMsgToCsfromGsUpdateClientLog, and that member is likewise declared after its own
        /// SetUserIcon.
        /// </summary>
        EMsgToGsfromCsUpdateClientLog = 11012,

        // 更新战力
        EMsgToGsfromCsUpdateFighterPower = 11053,

        // 英雄相关
        EMsgToGsfromCsCreateHero = 11101,
        /// <summary>
        /// The hero run 11101 to 11117 is contiguous. Each member maps to 111101 to 111117 in the
        /// other family, so 11102 + 100000 = 111102 is EMsgToCsfromGsHeroLevelUp. A new hero id
        /// placed at 11118 would collide with UpdateResonanceInfo, which already holds that number.
        /// </summary>
        EMsgToGsfromCsHeroLevelUp = 11102,
        EMsgToGsfromCsHeroRankUp = 11103,
        EMsgToGsfromCsHeroTraitExChangeMake = 11104,
        EMsgToGsfromCsHeroBreakDown = 11105,
        EMsgToGsfromCsUpdateHeroTeamPos = 11106,
        EMsgToGsfromCsHeroStarUp = 11107,
        EMsgToGsfromCsHeroLock = 11108,
        EMsgToGsfromCsHeroCapPageData = 11109,
        EMsgToGsfromCsHeroCapExtend = 11110,
        EMsgToGsfromCsHeroExchangeConsume = 11111,
        EMsgToGsfromCsHeroExchangeCall = 11112,
        EMsgToGsfromCsHeroExchangeMake = 11113,
        EMsgToGsfromCsHeroReset = 11114,
        EMsgToGsfromCsHeroTargetSuit = 11115,
        EMsgToGsfromCsHeroExchangeTarget = 11116, //英雄兑换

        EMsgToGsfromCsHeroTraitGet = 11117, //英雄获取详细信息

        // 共鸣
        EMsgToGsfromCsUpdateResonanceInfo = 11118, //共鸣信息刷新
        /// <summary>
        /// The resonance ids stop at 11119 here and resume at 11123 after the rarity run takes
        /// 11120 to 11122. One feature's ids can therefore be split across runs, and a filter for a
        /// feature should list its ids rather than assume a single range.
        /// </summary>
        EMsgToGsfromCsUpgradeResonanceLimit = 11119, //升级共鸣位置上限

        // 回收改造
        EMsgToGsfromCsHeroRarityExchangeConsume = 11120, //英雄稀有度转换消耗
        EMsgToGsfromCsHeroRarityExchangeCall = 11121, //英雄稀有度转换召唤
        EMsgToGsfromCsHeroRarityExchangeMake = 11122, //英雄稀有度转换兑换

        /// <summary>
        /// Resonance resumes here at 11123 to 11125. Its partners are 111123 to 111125, which keep
        /// the same split around the rarity run 111120 to 111122 in the other family.
        /// </summary>
        EMsgToGsfromCsUnlockResonanceSite = 11123, //解锁共鸣槽
        EMsgToGsfromCsGetResonancePage = 11124, //获取共鸣页面
        EMsgToGsfromCsResonanceAcceSite = 11125, //共鸣加速

        // 神器
        EMsgToGsfromCsArtifactLevelUp = 11130, //神器升级
        EMsgToGsfromCsArtifactExchange = 11131, //神器兑换
        EMsgToGsfromCsArtifactCheck = 11132,
        /// <summary>
        /// After ArtifactCheck at 11132, the numbers 11133 to 11135 are unused before this 11136.
        /// Casting any of them gives an undefined MsgId.
        /// </summary>
        EMsgToGsfromCsHeroMarkingLevelUp = 11136,

        //宠物相关
        EMsgToGsfromCsZooLevelUp = 11150, //动物园升级
        /// <summary>
        /// The pet run skips 11152, going from 11151 straight to 11153, and the other family
        /// likewise skips 111152. Both families keep the same gaps wherever a pair exists.
        /// </summary>
        EMsgToGsfromCsPetStarUp = 11151, //宠物升星
        EMsgToGsfromCsPetHaloLevelUp = 11153, //宠物光环升级
        EMsgToGsfromCsPetTalentLevelUp = 11154, //宠物天赋升级
        EMsgToGsfromCsPetTalentExchange = 11155, //宠物天赋转换
        EMsgToGsfromCsPetReset = 11156, //宠物重置

        // 装备
        EMsgToGsfromCsWearEquip = 11201,
        EMsgToGsfromCsTakeoffEquip = 11202,
        EMsgToGsfromCsWearEquipAuto = 11203,
        EMsgToGsfromCsTakeoffEquipAuto = 11204,
        EMsgToGsfromCsEquipLevelUp = 11205,
        EMsgToGsfromCsEquipStarUp = 11206,
        EMsgToGsfromCsEquipBreakDown = 11207,
        /// <summary>
        /// 11208 is unused, so the equipment run reads 11201 to 11207 and then 11209 to 11216.
        /// Adding 100000 to each gives the equipment members 111201 to 111216, which have the same
        /// hole at 111208.
        /// </summary>
        EMsgToGsfromCsEquipExchangeAttr = 11209, //装备重置
        EMsgToGsfromCsEquipLock = 11210,

        EMsgToGsfromCsEquipCapExtend = 11211,

        // 装备回收转换
        EMsgToGsfromCsEquipExchangeConsume = 11212, //装备稀有度转换消耗
        EMsgToGsfromCsEquipExchangeCall = 11213, //装备稀有度转换召唤
        EMsgToGsfromCsEquipExchangeMake = 11214, //装备稀有度转换兑换

        /// <summary>
        /// The equipment redeem ids 11215 and 11216 continue the equipment hundred, while the
        /// conversions that follow restart at 11252 under a separate heading. Grouping by hundred
        /// therefore does not always match grouping by heading.
        /// </summary>
        EMsgToGsfromCsEquipRedeemPage = 11215, //装备兑换页面
        EMsgToGsfromCsEquipRedeemMake = 11216, //装备兑换

        // 分解
        EMsgToGsfromCsHeroFragmentConvert = 11252, //英雄碎片转换
        // 兑换
        EMsgToGsfromCsGetRedeemGoldPageData = 11253, //金条兑换页面
        /// <summary>
        /// The gold redeem pair 11253 and 11254 shares the 11250s with the hero fragment (11252),
        /// equipment box (11255) and pet fragment box (11256) conversions. All of them pair with
        /// the 111252 to 111256 members.
        /// </summary>
        EMsgToGsfromCsRedeemGold = 11254, //金条兑换

        // 装备宝箱转换
        EMsgToGsfromCsEquipBoxConvert = 11255,

        /// <summary>
        /// The existing comment is the only marker of this member's feature, since it shares the
        /// 11250s run with unrelated conversions. Its partner, 111256, is declared without that
        /// comment.
        /// </summary>
        EMsgToGsfromCsPetFragmentBoxConvert = 11256, // 宠物碎片宝箱转换

        // ============= 主线 ===================
        EMsgToGsfromCsPassStage = 11301,
        /// <summary>
        /// Stage ids form the unbroken run 11301 to 11307, and the mail ids start again at 11321. A
        /// range check over stage messages can use 11301 to 11307 without catching any other
        /// member.
        /// </summary>
        EMsgToGsfromCsChallengeBoss = 11302,
        EMsgToGsfromCsGetHangUpBaseShow = 11303,
        EMsgToGsfromCsGetHangUpBaseRewards = 11304,
        EMsgToGsfromCsGetHangUpDropShow = 11305,
        EMsgToGsfromCsGetHangUpDropRewards = 11306,
        EMsgToGsfromCsStageSpBoxConvert = 11307,

        // ============= 邮件 ===================
        EMsgToGsfromCsGetMailList = 11321,
        /// <summary>
        /// The mail run is 11321 to 11324. It pairs one-to-one with 111321 to 111324 under the
        /// plus-100000 rule.
        /// </summary>
        EMsgToGsfromCsGetOneMailRewards = 11322,
        EMsgToGsfromCsGetAllMailRewards = 11323,
        EMsgToGsfromCsDelMails = 11324,

        // ============= 主线任务和成就 ==============
        EMsgToGsfromCsGetTaskData = 11341,
        EMsgToGsfromCsGetAchieveData = 11342,
        EMsgToGsfromCsGetTaskReward = 11343,
        EMsgToGsfromCsGetAchieveReward = 11344,
        EMsgToGsfromCsGetTaskPointReward = 11345,
        /// <summary>
        /// 11346 sits inside the task run 11341 to 11347, between reward requests and the
        /// achievement change at 11347. Its partner, 111346, carries the only comment on what it
        /// marks.
        /// </summary>
        EMsgToGsfromCsNotifyNewSign = 11346,
        EMsgToGsfromCsUpdateAchievement = 11347, // 成就值变化

        // ============= 商店 ================
        EMsgToGsfromCsGetStoreData = 11401,
        /// <summary>
        /// The store run 11401 to 11404 is followed at once by the ticket ids 11405 and 11406 under
        /// a separate heading. A range covering 11401 to 11406 would mix the two groups.
        /// </summary>
        EMsgToGsfromCsRefreshStore = 11402,
        EMsgToGsfromCsPurchaseCommonGood = 11403,
        EMsgToGsfromCsPurchaseOtherGood = 11404,

       // ========= 购买解锁门票 =========
        EMsgToGsfromCsGetPurchaseTicketPage         = 11405,
        /// <summary>
        /// This pairs by number with EMsgToCsfromGsPurchaseModuleTicket (111406). Meanwhile 11405,
        /// EMsgToGsfromCsGetPurchaseTicketPage, pairs with
        /// EMsgToCsfromGsGetPurchaseModuleTicketPage (111405), whose name differs. Partners need
        /// not share a name, so lookups between families should add 100000 to the value rather than
        /// rewrite the name.
        /// </summary>
        EMsgToGsfromCsPurchaseModuleTicket          = 11406,
        // ============= 每日签到 ================
        EMsgToGsfromCsGetSignPageData    = 11501,
        /// <summary>
        /// The daily sign ids 11501 to 11503 and the weekly sign ids 11504 and 11505 share one run.
        /// They pair with 111501 to 111505.
        /// </summary>
        EMsgToGsfromCsSignToday          = 11502,
        EMsgToGsfromCsGetCountdownReward = 11503,
        EMsgToGsfromCsGetWeeklySignPageData = 11504,
        EMsgToGsfromCsWeeklySignToday       = 11505,

        // ============= 新手专属活动 ================
        EMsgToGsfromCsGetNewcomerData                = 11520,
        /// <summary>
        /// The newcomer run is contiguous from 11520 to 11526, and the activity run starts at
        /// 11540. The 19 numbers between are unused here.
        /// </summary>
        EMsgToGsfromCsGetNewcomerTaskData            = 11521,
        EMsgToGsfromCsGetNewcomerTaskReward          = 11522,
        EMsgToGsfromCsGetNewcomerStoreData           = 11523,
        EMsgToGsfromCsPurchaseNewcomerStore          = 11524,
        EMsgToGsfromCsGetNewcomerVipRewardsData      = 11525,
        EMsgToGsfromCsGetNewcomerVipRewards          = 11526,

        // ============= 限时活动 接口 ================
        EMsgToGsfromCsGetHurtingEnterData            = 11540,
        /// <summary>
        /// The activity ids occupy 11540 to 11548 and 11550 to 11555, plus 11559 and 11560. The
        /// numbers 11549 and 11556 to 11558 name nothing.
        /// </summary>
        EMsgToGsfromCsGetActivityTaskData            = 11541,
        EMsgToGsfromCsGetActivityStoreData           = 11542,
        EMsgToGsfromCsGetActivityMailData            = 11543,
        EMsgToGsfromCsGetActivityDropData            = 11544,
        EMsgToGsfromCsGetActivityLimitSummon         = 11545,
        EMsgToGsfromCsGetActivityTargetSummon        = 11546,
        EMsgToGsfromCsGetActivityTimeLimitEnterData  = 11547,
        EMsgToGsfromCsGetActivityFestivalEnterData   = 11548,

        EMsgToGsfromCsGetActivityTaskReward          = 11550,
        EMsgToGsfromCsPurchaseActivityStore          = 11551,
        EMsgToGsfromCsGetActivityRankPage            = 11552,
        /// <summary>
        /// This pairs by number with EMsgToCsfromGsReqRefreshActivityHeroPower (111553), and 11554
        /// pairs the same way with EMsgToCsfromGsReqRefreshActivityWholePower. The other family's
        /// names add a prefix that this family lacks.
        /// </summary>
        EMsgToGsfromCsRefreshActivityHeroPower       = 11553, //更新活动指定英雄榜信息
        EMsgToGsfromCsRefreshActivityWholePower      = 11554, //更新全部战力信息

        EMsgToGsfromCsGetActivityWholePowerPage      = 11555, //全部英雄战力

        EMsgToGsfromCsNotifyTaskActivityNewSign      = 11559,

        EMsgToGsfromCsGetWonderEnterData             = 11560,

        // ============= 大月卡 ================
        EMsgToGsfromCsGetWeeklyCardData                  = 11561,
        /// <summary>
        /// The card and gift page ids run unbroken from 11561 to 11573, and the order ids restart
        /// at 11580. The 11570s block holds both page ids and, from 11580, purchase ids.
        /// </summary>
        EMsgToGsfromCsGetBigMonthCardData                = 11562,
        EMsgToGsfromCsGetSmallMonthCardData              = 11563,
        EMsgToGsfromCsGetFundPageData                    = 11564,
        EMsgToGsfromCsGetMonthCardBuyPage                = 11565,
        EMsgToGsfromCsGetDiamondBuyPage                  = 11566,
        EMsgToGsfromCsGetCommonTimeGiftData              = 11567,
        EMsgToGsfromCsGetFirstChargePage                 = 11568,
        EMsgToGsfromCsGetBuyBankPage                     = 11569,
        EMsgToGsfromCsGetDailyTimeGiftPage               = 11570,
        EMsgToGsfromCsGetTaskTimeGiftPage                = 11571,
        EMsgToGsfromCsGetWeeklyTimeGiftPage              = 11572,
        EMsgToGsfromCsGetNewcomerGiftPage                = 11573,
        // 充值通用
        EMsgToGsfromCsBuyDiamondOrder                    = 11580,
        /// <summary>
        /// The order ids 11580 to 11582 come before the direct purchase ids 11583 to 11586, and
        /// both pair with 1115xx members of the same last digits.
        /// </summary>
        EMsgToGsfromCsBuyCardOrder                       = 11581,
        EMsgToGsfromCsBuyTimeGiftOrder                   = 11582,

        EMsgToGsfromCsBuyDiamond                         = 11583,
        EMsgToGsfromCsBuyCard                            = 11584,
        EMsgToGsfromCsBuyTimeLimitGift                   = 11585,
        /// <summary>
        /// Adding 100000 gives 111586, which no member of this enum holds. Code that maps this id
        /// across by that sum must handle an undefined MsgId.
        /// </summary>
        EMsgToGsfromCsBuyBank                            = 11586,
        EMsgToGsfromCsGetLifeLongCardBuyPage             = 11587,
        EMsgToGsfromCsGetTotalChargePage                 = 11588,
        EMsgToGsfromCsExtremeMonthCardBuyPage            = 11589,
        EMsgToGsfromCsGetFundReward                      = 11590,
        EMsgToGsfromCsGetFirstChargeRewards              = 11591,
        EMsgToGsfromCsGetTotalChargeRewards              = 11592,
        /// <summary>
        /// 11593 and 11594 are unused, so the run jumps from 11592 to 11595.
        /// </summary>
        EMsgToGsfromCsGetTaskTimeGiftType                = 11595,
        EMsgToGsfromCsGetTaskGiftEnterData               = 11596,

        EMsgToGsfromCsNotifyTaskGiftNewSign              = 11597,

        EMsgToGsfromCsGetGrandMonthCardPage              = 11598,
        EMsgToGsfromCsGetGrandLifeLongCardPage           = 11599,
        /// <summary>
        /// This pairs by number with EMsgToCsfromGsActivityGrandMonthCard (111600). The value 11600
        /// also sits right below the instance run that starts at 11601, so a range meant for the
        /// 11600s would catch it.
        /// </summary>
        EMsgToGsfromCsActivityGrandMonth                 = 11600,
        //  =========== 无尽之塔  1000s  =========================
        EMsgToGsfromCsGetInstanceData                    = 11601,
        /// <summary>
        /// The instance run is 11601 to 11604 and the tower run is 11621 to 11627. Each maps to the
        /// matching 1116xx members.
        /// </summary>
        EMsgToGsfromCsStartInstanceBattle                = 11602,
        EMsgToGsfromCsStartInstanceSweep                 = 11603,
        EMsgToGsfromCsInstanceWin                        = 11604,
        //  =========== 爬塔  1000s  =========================
        EMsgToGsfromCsGetTrainTowerData                  = 11621,
        EMsgToGsfromCsStartTowerBattle                   = 11622,
        EMsgToGsfromCsTowerFloorWin                      = 11623,
        EMsgToGsfromCsGetMysteryStoreData                = 11624,
        EMsgToGsfromCsPurchaseMysteryStore               = 11625,

        EMsgToGsfromCsGetTowerRank                       = 11626,
        EMsgToGsfromCsTowerFirstPassRecords              = 11627,
        // ========== 召唤共鸣 1000s =========
        EMsgToGsfromCsGetSummonPageData                  = 11651,
        /// <summary>
        /// The summon ids form the contiguous run 11651 to 11657, paired with 111651 to 111657.
        /// </summary>
        EMsgToGsfromCsSummonLottery                      = 11652,
        EMsgToGsfromCsSummonRedeem                       = 11653,
        EMsgToGsfromCsGetLimitSummonPageData             = 11654,
        EMsgToGsfromCsLimitSummonLottery                 = 11655,
        EMsgToGsfromCsGetTargetSummonPageData            = 11656,
        EMsgToGsfromCsTargetSummonLottery                = 11657,

        // ========== 抽蛋 1000s ============
        EMsgToGsfromCsGetPubData                         = 11671,
        EMsgToGsfromCsGetOneEgg                          = 11672,
        EMsgToGsfromCsPubRefresh                         = 11673,  // 抽蛋刷新矿池
        /// <summary>
        /// This member, 11675, is declared before AcceGetEgg (11674). The other family declares
        /// 111674 before 111675, so the two lists differ in order while their numbers still pair.
        /// </summary>
        EMsgToGsfromCsOpenEgg                            = 11675,  // 打开装备
        EMsgToGsfromCsAcceGetEgg                         = 11674,  // 加速获得蛋
        EMsgToGsfromCsReceiveEggHero                     = 11676,  // 领取蛋

        //============ 许愿池合成兑换模块 1000s =========
        EMsgToGsfromCsGetWishPoolData                    = 11691,
        /// <summary>
        /// The wish pool ids 11691 to 11693 pair with 111691 to 111693.
        /// </summary>
        EMsgToGsfromCsWishPoolCall                       = 11692,
        EMsgToGsfromCsWishPoolRefresh                    = 11693,

        //============ 王者试炼 ==========
        EMsgToGsfromCsGetKingTaskData                    = 11701,//获取王者任务数据
        /// <summary>
        /// The king task run is 11701 to 11707. Each member pairs with 111701 to 111707, and the
        /// other family repeats the same comments.
        /// </summary>
        EMsgToGsfromCsSetKingTaskLock                    = 11702,//吊锁任务
        EMsgToGsfromCsKingTaskGetNewTask                 = 11703,//获取新的任务
        EMsgToGsfromCsKingTaskStart                      = 11704,//任务开始
        EMsgToGsfromCsKingTaskAcceTask                   = 11705,//任务加速
        EMsgToGsfromCsKingTaskReceive                    = 11706,//任务领取
        EMsgToGsfromCsKingTaskRefresh                    = 11707,//刷新王者试炼

		//================= 秘境 1000s ================
        EMsgToGsfromCsGetAdventureData                   = 11800,
        /// <summary>
        /// This pairs by number with EMsgToCsfromGsSetAdventureFighter (111801), whose name is
        /// singular while this one is plural.
        /// </summary>
        EMsgToGsfromCsSetAdventureFighters               = 11801,
        EMsgToGsfromCsUnlockAdventureGrid                = 11802,
        EMsgToGsfromCsOpenAdventureNextMap               = 11803,

        EMsgToGsfromCsGetCurStamina                      = 11804, //领取当前
        EMsgToGsfromCsOpenAdventureBox                   = 11805, //打开宝箱
        EMsgToGsfromCsOpenAdventureIdol                  = 11806, //有那个奖励

        EMsgToGsfromCsGetAdventureEnemy                  = 11807, //开始请求敌人
        EMsgToGsfromCsOpenAdventureEnemy                 = 11808, //打开敌人
        EMsgToGsfromCsAdventureMonsterWin                = 11809, //打赢怪物
        EMsgToGsfromCsAdventureBossWin                   = 11810,
        EMsgToGsfromCsOpenAdventureRestore               = 11811, //打开回复
        EMsgToGsfromCsOpenAdventureMonsterClear          = 11812, //密境怪物清除
        EMsgToGsfromCsOpenAdventureCompass               = 11813, //打开远古罗盘
        EMsgToGsfromCsGetAdventureThrone                 = 11814, //获取秘境王座
        EMsgToGsfromCsOpenAdventureThrone                = 11815, //打开秘境王座
        EMsgToGsfromCsUpdateAdventureTeam                = 11816, //秘境更新战队

        /// <summary>
        /// 11817 is unused, so the adventure run breaks between UpdateAdventureTeam (11816) and
        /// this 11818.
        /// </summary>
        EMsgToGsfromCsGetAdventureStore                  = 11818, //获取秘境商店信息
        EMsgToGsfromCsPurchaseAdventureStore             = 11819, //购买商品
        EMsgToGsfromCsGetAdventureDiscount               = 11820, //获取折扣券信息
        EMsgToGsfromCsPurchaseAdventureDiscount          = 11821, //获取秘境折扣券信息


        /// <summary>
        /// The fighter ids 11822 and 11823 follow the store and discount ids 11818 to 11821 without
        /// a gap, so the adventure block is contiguous from 11818 to 11826.
        /// </summary>
        EMsgToGsfromCsAddAdventureFighter                = 11822, //添加英雄
        EMsgToGsfromCsAlterAdventureFighter              = 11823, //调整位置

        EMsgToGsfromCsAdventureEnemyLose                 = 11824, // 秘境怪物挑战失败

        EMsgToGsfromCsBuyAdventureFightersCost           = 11825, //额外购买英雄消耗
        EMsgToGsfromCsBuyAdventureFightersMake           = 11826, //额外购买英雄


        /// <summary>
        /// 11827 to 11829 are unused, and the last adventure ids are 11830 and 11831. These pair
        /// with 111830 and 111831.
        /// </summary>
        EMsgToGsfromCsOpenAdventureCommonEven            = 11830, //通用事件（用于有消耗选择的一般事件）
        EMsgToGsfromCsAdventureFastConsume               = 11831, //秘境快速战斗消耗
		

        // ======================= 竞技场 1000s =========================
        EMsgToGsfromCsGetArenaSeasonData                 = 11852,
        /// <summary>
        /// This member, 11851, is declared after GetArenaSeasonData (11852). The other family lists
        /// 111851 first, so only the numbers, not the order, line up.
        /// </summary>
        EMsgToGsfromCsGetArenaRewards                    = 11851,
        EMsgToGsfromCsGetArenaOldTopRecords              = 11853,
        EMsgToGsfromCsGetArenaRankRecords                = 11854,
        /// <summary>
        /// The name is kept as written, and its partner EMsgToCsfromGsGeArenaOwnRecords (111855)
        /// has the same spelling.
        /// </summary>
        EMsgToGsfromCsGeArenaOwnRecords                  = 11855,
        EMsgToGsfromCsMatchArenaEnemy                    = 11856,
        EMsgToGsfromCsGetArenaEnemyDetail                = 11857,
        EMsgToGsfromCsUpdateArenaHeroTeamPos             = 11858,
        EMsgToGsfromCsSelectedArenaEnemy                 = 11859,
        EMsgToGsfromCsUpdateAbattleResult                = 11860,
        EMsgToGsfromCsGetReplayList                      = 11861,
        EMsgToGsfromCsGetOneReplayDetail                 = 11862,
        EMsgToGsfromCsGetOtherUserDetail                 = 11863,
		//  =========== 公平竞技场 =========================
        EMsgToGsfromCsGetFairArenaPageData               = 11870,
        /// <summary>
        /// The fair arena run is contiguous from 11870 to 11881. It pairs with 111870 to 111881,
        /// which the other family declares after its 1124xx advanced arena block.
        /// </summary>
        EMsgToGsfromCsJoinFairArenaBattle                = 11871,
        EMsgToGsfromCsGetFairArenaHeroSuitData           = 11872,
        EMsgToGsfromCsSaveFairArenaHeroData              = 11873,
        EMsgToGsfromCsGetFairArenaEmeryData              = 11874,
        EMsgToGsfromCsStartFairArenaBattle               = 11875,
        EMsgToGsfromCsFairArenaBattleWin                 = 11876,
        EMsgToGsfromCsUpdateFairArenaTeam                = 11877,
        EMsgToGsfromCsGetFairArenaRankList               = 11878,
        EMsgToGsfromCsFairArenaBattleLose                = 11879,
        EMsgToGsfromCsFairArenaGetReward                 = 11880,
        EMsgToGsfromCsFairArenaFastConsume               = 11881,

        // ======================= 私人竞技场 1000s =========================
        EMsgToGsfromCsGetPersonalBattlePageData          = 11901,
        /// <summary>
        /// The personal battle run is 11901 to 11909, paired with 111901 to 111909.
        /// </summary>
        EMsgToGsfromCsJoinPersonalBattle                 = 11902,
        EMsgToGsfromCsGetPersonalReplayList              = 11903,
        EMsgToGsfromCsGetPersonalBreplayDetail           = 11904,
        EMsgToGsfromCsGetOnePersonalBresultData          = 11905,
        EMsgToGsfromCsPersonalBattleUpdateHeroTeamPos    = 11906,
        EMsgToGsfromCsGetPersonalBattleOldTopList        = 11907,
        EMsgToGsfromCsGetPersonalBattleCurTeamData       = 11908,
        EMsgToGsfromCsGetPersonalBattleOldTopDetail      = 11909,

        // ======================= 堡垒 =========================
        EMsgToGsfromCsGetFortressData                    = 11920,
        EMsgToGsfromCsSetFortressFighters                = 11921,
        EMsgToGsfromCsUpdateFortressTeam                 = 11922,
        EMsgToGsfromCsToNewFortressGrid                  = 11923,
        /// <summary>
        /// The fortress ids skip 11924 to 11929 and restart here at 11930. They later skip 11946 to
        /// 11949 before RevivalFortressCost at 11950, and the other family keeps both gaps.
        /// </summary>
        EMsgToGsfromCsOpenFortressRestore                = 11930,
        EMsgToGsfromCsOpenFortressBox                    = 11931,
        EMsgToGsfromCsGetFortressGoodStore               = 11932,
        EMsgToGsfromCsGetFortressFighterStore            = 11933,
        EMsgToGsfromCsPurchaseFortressGood               = 11934,
        EMsgToGsfromCsPurchaseFortressFighter            = 11935,
        EMsgToGsfromCsFortressGridExit                   = 11936,
        EMsgToGsfromCsGetFortressEnemy                   = 11937,
        EMsgToGsfromCsOpenFortressEnemy                  = 11938,
        EMsgToGsfromCsFortressMonsterWin                 = 11939,
        EMsgToGsfromCsFortressSpMonsterWin               = 11940,
        EMsgToGsfromCsReqFortressBattleRewards           = 11941,
        EMsgToGsfromCsFortressEnemyLose                  = 11942,
        EMsgToGsfromCsFortressMonsterRewardGet           = 11943,
        EMsgToGsfromCsFortressBossRewardGet              = 11944,
        EMsgToGsfromCsFortressBossBoxGet                 = 11945,
        EMsgToGsfromCsRevivalFortressCost                = 11950,
        EMsgToGsfromCsRevivalFortressMake                = 11951,
        EMsgToGsfromCsGetFortressCommonEven              = 11952,
        EMsgToGsfromCsOpenFortressCommonEven             = 11953,
        EMsgToGsfromCsUseFortressItem                    = 11954,
        EMsgToGsfromCsFortressDiscard                    = 11955,
        EMsgToGsfromCsGetFortressExitRewards             = 11956,

        // ============= 教学 1000s ===============
        EMsgToGsfromCsTeachOverUpdate             = 12000, // 教学完成刷新
        /// <summary>
        /// The teach run is 12000 to 12013, with TeachOverUpdate at 12000. The other family's teach
        /// run starts at 112001, so 12000 + 100000 = 112000 names no member.
        /// </summary>
        EMsgToGsfromCsTeachOpenEgg                = 12001,
        EMsgToGsfromCsTeachAcceGetEgg             = 12002,
        EMsgToGsfromCsTeachReceiveEggHero         = 12003,

        EMsgToGsfromCsTeachSummon                 = 12004,
        EMsgToGsfromCsTeachPassStage              = 12005,
        EMsgToGsfromCsTeachHeroConvert            = 12006,
        EMsgToGsfromCsTeachHeroLevelUp            = 12007,
        EMsgToGsfromCsTeachUpdateHeroTeamPos      = 12008,
        EMsgToGsfromCsTeachWearEquip              = 12009,

        EMsgToGsfromCsTeachPubOver                = 12010,

        EMsgToGsfromCsTeachUpdateHeroTeamPos2     = 12011,

        EMsgToGsfromCsTeachSignToday              = 12012,

        EMsgToGsfromCsTeachHangUpRewards          = 12013,

        // ============= 好友 1000s ==============
        EMsgToGsfromCsGetFriendPageData           = 12101,
        EMsgToGsfromCsGetFriendReqPageData        = 12102,
        /// <summary>
        /// This pairs by number with EMsgToCsfromGsGetRecommendFriends (112103), whose name ends in
        /// a plural.
        /// </summary>
        EMsgToGsfromCsGetRecommendFriend          = 12103,
        EMsgToGsfromCsAddFriend                   = 12104,
        EMsgToGsfromCsFriendReqFeedback           = 12105,
        EMsgToGsfromCsBatFriendReqFeedback        = 12106,
        EMsgToGsfromCsDelFriend                   = 12107, //删除好友
        /// <summary>
        /// This pairs with EMsgToCsfromGsGetFriendDetialInfo (112108), whose spelling differs from
        /// this member's. A name-based lookup between the two would not find it.
        /// </summary>
        EMsgToGsfromCsGetFriendDetailInfo         = 12108, //获取好友详细数据

        EMsgToGsfromCsReceiveFriendTicket         = 12109, //领取好友体力
        EMsgToGsfromCsAllFriendTicket             = 12110, //领取全部好友体力
        EMsgToGsfromCsSendFriendTicket            = 12111, //赠送体力给好友

        EMsgToGsfromCsSelectedFriendEnemy         = 12112, //点击好友挑战

        // ================== 聊天 1000s ===========
        EMsgToGsfromCsGetRoomList                 = 12151,
        /// <summary>
        /// The chat ids are 12151 to 12154, then 12156 and 12157. In the other family, the 112155
        /// slot holds EMsgToCsfromGsBroadcastChatMsg, which has no 12155 partner here.
        /// </summary>
        EMsgToGsfromCsEnterRoom                   = 12152,
        EMsgToGsfromCsLeaveRoom                   = 12153,

        EMsgToGsfromCsSendChatMsg                 = 12154,
        EMsgToGsfromCsChatRecentId                = 12156,

        EMsgToGsfromCsSendReplayMsg               = 12157,

        // ================== 英雄评论和推荐  1000s ===========
        //英雄评论
        EMsgToGsfromCsGetHeroCommentPageData      = 12180,
        /// <summary>
        /// The comment ids run from 12180 to 12184 and the recommend ids from 12185 to 12188. Both
        /// groups pair with 1121xx members of the same last digits.
        /// </summary>
        EMsgToGsfromCsHeroCommentNextPageData     = 12181,
        EMsgToGsfromCsHeroCommentOperationOne     = 12182,  // 操作某一个评论
        EMsgToGsfromCsHeroCommentAdd              = 12183,  // 添加
        EMsgToGsfromCsHeroCommentLikeHero         = 12184,  // 喜欢某英雄
        //英雄推荐
        EMsgToGsfromCsGetHeroRecommendPageData    = 12185,
        EMsgToGsfromCsHeroRecommendNextPageData   = 12186,
        EMsgToGsfromCsHeroRecommendAdd            = 12187,
        EMsgToGsfromCsHeroRecommendOperationOne   = 12188,  // 操作某一个评论

        // ================== 公会  1000s ===========
        EMsgToGsfromCsGuildPageData               = 12201,
        /// <summary>
        /// The guild ids cover 12201 to 12203, 12210 to 12212, 12229 to 12237, 12240, 12250 to
        /// 12253, 12260 to 12262, 12270 to 12278 and 12290 to 12295. Each of these runs pairs with
        /// the matching 1122xx members.
        /// </summary>
        EMsgToGsfromCsGuildDetailInfo             = 12202,
        EMsgToGsfromCsGuildSign                   = 12203,  // 公会签到

        EMsgToGsfromCsGuildBuild                  = 12210,  // 创建公会
        EMsgToGsfromCsGetGuildList                = 12211,  // 获取公会列表
        EMsgToGsfromCsJoinGuild                   = 12212,  // 加入公会
        // 搜索
        EMsgToGsfromCsGuildSearchData             = 12229,  // 搜索
        // 会长副会长
        EMsgToGsfromCsGuildSettingChange          = 12230,
        EMsgToGsfromCsGuildKickOut                = 12231,
        EMsgToGsfromCsGuildAdmin                  = 12232,
        EMsgToGsfromCsGuildLeaderChange           = 12233,
        // 弹劾
        EMsgToGsfromCsGuildImpeach                = 12234,
        EMsgToGsfromCsGuildCancelImpeach          = 12235,
        EMsgToGsfromCsGuildQuit                   = 12236,
        EMsgToGsfromCsGuildNotifyKickOut          = 12237,
        // 公会成员
        EMsgToGsfromCsGuildMembersPage            = 12240,

        // 科技
        EMsgToGsfromCsGuildTechPage               = 12250,
        EMsgToGsfromCsGuildTechLevelUp            = 12251,
        EMsgToGsfromCsGuildTechResetCostInfo      = 12252,
        EMsgToGsfromCsGuildTechReset              = 12253,

        // 公会战
        EMsgToGsfromCsGetGuildBattlePageData      = 12260,
        EMsgToGsfromCsGuildBattleRankData         = 12261,
        EMsgToGsfromCsGetGuildKnockoutInfo        = 12262,
        EMsgToGsfromCsGuildBattleMembersPage      = 12270,
        EMsgToGsfromCsSetGuildBattleFighter       = 12271,
        EMsgToGsfromCsGetGuildBattleEnemyData     = 12272,
        EMsgToGsfromCsGuildBattlePreViewOne       = 12273,
        EMsgToGsfromCsGuildBattleSelectOne        = 12274,
        EMsgToGsfromCsGuildBattleUpdateResult     = 12275,  // 更新结果
        EMsgToGsfromCsGetGuildBattleRecords       = 12276,
        EMsgToGsfromCsGetGuildBreplayDetail       = 12277,
        EMsgToGsfromCsGetGuildBsimpleData         = 12278,  // 获取公会战成员数据简版
        // 公会Boss
        EMsgToGsfromCsGetGuildBossPageData        = 12290,  // 获取页面数据
        EMsgToGsfromCsGuildBossCurRankData        = 12291, // 获取本轮排行数据
        EMsgToGsfromCsGuildBossOldRankData        = 12292, // 获取往期排行数据概述
        EMsgToGsfromCsGetGuildBossCurDetail       = 12293, // 获取 当前boss信息详情
        EMsgToGsfromCsStartGuildBossBattle        = 12294,
        EMsgToGsfromCsOverGuildBossBattle         = 12295,
        // ================ 钻石轮盘 ===============
        EMsgToGsfromCsGetDiamondWheelPage         = 12300,
        /// <summary>
        /// 12302 is unused, between CallDiamondWheel (12301) and GetFastBattlePage (12303).
        /// </summary>
        EMsgToGsfromCsCallDiamondWheel            = 12301,

        // ================ 快速战斗 =============
        EMsgToGsfromCsGetFastBattlePage           = 12303,
        EMsgToGsfromCsCallFastBattle              = 12304,

        // ================ 钻石低保 =============
        EMsgToGsfromCsGetDailyFirstDiamondWheelPage  = 12305,
        EMsgToGsfromCsCallDailyFirstDiamondWheel     = 12306,

        // ================ 钻石别人 ==============
        EMsgToGsfromCsGetOneDiamondWheelPage         = 12307,
        EMsgToGsfromCsCallOneDiamondWheel            = 12308,

        /// <summary>
        /// The values 12309 and 12310 follow the wheel and fast battle ids in the same 12300s run.
        /// They pair with 112309 and 112310.
        /// </summary>
        EMsgToGsfromCsNotifyLantern                  = 12309,

        EMsgToGsfromCsNotifyVipChangeSign            = 12310,

        //================== 进阶竞技场 ==================
        EMsgToGsfromCsGetAdvArenaSeasonData          = 12401,
        /// <summary>
        /// The advanced arena run is 12401 to 12412. The other family declares its partners, 112401
        /// to 112412, before its fair arena block at 111870, so declaration order there is not
        /// numeric.
        /// </summary>
        EMsgToGsfromCsSetAdvArenaFighters            = 12402,
        EMsgToGsfromCsMatchAdvArenaEnemy             = 12403,
        EMsgToGsfromCsSelectedAdvArenaEnemy          = 12404,
        EMsgToGsfromCsGetAdvArenaMatchResult         = 12405,
        EMsgToGsfromCsGiveUpAmatch                   = 12406,
        EMsgToGsfromCsGetAdvArenaOwnRecords          = 12407,
        EMsgToGsfromCsGetAdvArenaOneMatchDetail      = 12408,
        EMsgToGsfromCsGetAdvArenaOneReplayDetail     = 12409,
        EMsgToGsfromCsGetAdvArenaOldTopRecords       = 12410,
        EMsgToGsfromCsGetAdvArenaRankRecords         = 12411,
        EMsgToGsfromCsGetAdvArenaRewards             = 12412,

        //================== 采矿场 ==================
        EMsgToGsfromCsGetMinePageData                = 12421,
        EMsgToGsfromCsGetAminePitPage                = 12422,
        EMsgToGsfromCsMinePitLevelUp                 = 12423,
        EMsgToGsfromCsMineLevy                       = 12424,
        EMsgToGsfromCsMineEncourage                  = 12425,
        EMsgToGsfromCsMineRelease                    = 12426,
        EMsgToGsfromCsGetMinePitProduct              = 12427,
        EMsgToGsfromCsMineSign                       = 12428,
        EMsgToGsfromCsGetMineLogData                 = 12429,
        EMsgToGsfromCsMatchMineEnemyData             = 12430,
        EMsgToGsfromCsSelectMineEnemyData            = 12431,
        EMsgToGsfromCsUpdateMineBattleResult         = 12432,
        /// <summary>
        /// This pairs by number with EMsgToCsfromGsGetMineRetireResult (112433), which has a
        /// different name.
        /// </summary>
        EMsgToGsfromCsMineRetire                     = 12433,
        EMsgToGsfromCsGetMineEnemyDetail             = 12434,
        EMsgToGsfromCsGetMineReplayDetail            = 12435,
        EMsgToGsfromCsFindAmineEnemyData             = 12436,
        EMsgToGsfromCsPreMineRewardDetail            = 12437,
        EMsgToGsfromCsGetMineMasterDetail            = 12438,

        //  掉落点数 
        EMsgToGsfromCsGetDropPointPage               = 12450, //获取掉落点数页面
        /// <summary>
        /// The drop point ids 12450 to 12452 pair with 112450 to 112452.
        /// </summary>
        EMsgToGsfromCsGetDropPointReward             = 12451, //获取掉落点数 奖励
        EMsgToGsfromCsGetDropPointCardBuyPage        = 12452, //获取掉落 点数购买页面

        /// <summary>
        /// This value, 12800, opens the sync battle ids 12800, 12802 and 12899. In the other
        /// family, 112801 is EMsgToCsfromGsSyncBattleStart, which has no 12801 partner here.
        /// </summary>
        EMsgToGsfromCsApplyJoinSyncBattle            = 12800,
        /// <summary>
        /// This pairs by number with EMsgToCsfromGsBroadcastPlayerActions (112802), whose name
        /// differs.
        /// </summary>
        EMsgToGsfromCsPlayerCastSkill                = 12802,
        /// <summary>
        /// This pairs by number with EMsgToCsfromGsBroadcastSyncBattleEnd (112899).
        /// </summary>
        EMsgToGsfromCsSyncBattleEnd                  = 12899,
        /// <summary>
        /// This is the upper marker for the EMsgToGsfromCs family. Its value, 13000 + 100000 =
        /// 113000, equals EMsgToCsfromGsEnd, so the End markers keep the pairing rule that the
        /// Begin markers do not.
        /// </summary>
        EMsgToGsfromCsEnd                            = 13000,

        // =============== 与CS交互协议--开始 =================
        EMsgToCsfromGsBegin = 110001,
        // 心跳协议
        EMsgToCsfromGsFreqWarn = 110011, //访问频率过快警告

        // 用户协议
        EMsgToCsfromGsLogin = 111002,
        /// <summary>
        /// From here on, most members repeat the other family's numbers plus 100000. For example,
        /// 111003 Logout corresponds to 11003.
        /// </summary>
        EMsgToCsfromGsLogout = 111003,
        EMsgToCsfromGsSetUserName = 111004,
        EMsgToCsfromGsUserDataCheck = 111005,    // Gs上报数据
        /// <summary>
        /// This id, 111006, is the value that 11006 would map to, and this enum gives 11006 to no
        /// member.
        /// </summary>
        EMsgToCsfromGsNotifyUserLeave = 111006,    // 用户超时离开
        EMsgToCsfromGsServerTime = 111007, //获取服务器当前时间
        EMsgToCsfromGsCheckLeftSec = 111008,

        // 礼包码兑换
        EMsgToCsfromGsGiftCodeRedeem = 111009,
        EMsgToCsfromGsOtherGiftRedeem = 111010,// 其他礼包

        EMsgToCsfromGsNotifyRollingBulletin = 111011, // 通知滚动公告

        /// <summary>
        /// This member, 111052, is declared before 111012 (UpdateClientLog), mirroring the same
        /// out-of-order placement in the other family.
        /// </summary>
        EMsgToCsfromGsSetUserIcon = 111052,

        EMsgToCsfromGsUpdateClientLog = 111012,

        // 英雄协议
        EMsgToCsfromGsCreateHero = 111101,
        /// <summary>
        /// The hero run 111101 to 111117 is contiguous and mirrors 11101 to 11117.
        /// </summary>
        EMsgToCsfromGsHeroLevelUp = 111102,
        EMsgToCsfromGsHeroRankUp = 111103,
        EMsgToCsfromGsHeroTraitExChangeMake = 111104,
        EMsgToCsfromGsHeroBreakDown = 111105,
        EMsgToCsfromGsUpdateHeroTeamPos = 111106,
        EMsgToCsfromGsHeroStarUp = 111107,
        EMsgToCsfromGsHeroLock = 111108,
        EMsgToCsfromGsHeroCapPageData = 111109,
        EMsgToCsfromGsHeroCapExtend = 111110,
        EMsgToCsfromGsHeroExchangeConsume = 111111,
        EMsgToCsfromGsHeroExchangeCall = 111112,
        EMsgToCsfromGsHeroExchangeMake = 111113,
        EMsgToCsfromGsHeroReset = 111114,
        EMsgToCsfromGsHeroTargetSuit = 111115,
        EMsgToCsfromGsHeroExchangeTarget = 111116, //转换获取目标英雄详情

        EMsgToCsfromGsHeroTraitGet = 111117, //英雄获取详细信息

        // 共鸣
        EMsgToCsfromGsUpdateResonanceInfo = 111118, //共鸣信息刷新
        EMsgToCsfromGsUpgradeResonanceLimit = 111119, //升级共鸣位置上限

        /// <summary>
        /// The rarity ids 111120 to 111122 sit between the resonance ids 111119 and 111123, just as
        /// 11120 to 11122 do in the other family.
        /// </summary>
        EMsgToCsfromGsHeroRarityExchangeConsume = 111120, //英雄稀有度转换消耗
        EMsgToCsfromGsHeroRarityExchangeCall = 111121, //英雄稀有度转换召唤
        EMsgToCsfromGsHeroRarityExchangeMake = 111122, //英雄稀有度转换兑换

        EMsgToCsfromGsUnlockResonanceSite = 111123, //解锁共鸣位置
        EMsgToCsfromGsGetResonancePage = 111124, //获取共鸣页面
        EMsgToCsfromGsResonanceAcceSite = 111125, //共鸣加速

        // 神器
        EMsgToCsfromGsArtifactLevelUp = 111130, //神器升级
        EMsgToCsfromGsArtifactExchange = 111131, //神器兑换
        EMsgToCsfromGsArtifactCheck = 111132,
        EMsgToCsfromGsHeroMarkingLevelUp = 111136,

        //宠物相关
        EMsgToCsfromGsZooLevelUp = 111150, //动物园升级
        EMsgToCsfromGsPetStarUp = 111151, //宠物升星
        EMsgToCsfromGsPetHaloLevelUp = 111153, //宠物光环升级
        EMsgToCsfromGsPetTalentLevelUp = 111154, //宠物天赋升级
        EMsgToCsfromGsPetTalentExchange = 111155, //宠物天赋转换
        EMsgToCsfromGsPetReset = 111156, //宠物重置

        // 装备协议
        EMsgToCsfromGsWearEquip = 111201,
        EMsgToCsfromGsTakeoffEquip = 111202,
        EMsgToCsfromGsWearEquipAuto = 111203,
        EMsgToCsfromGsTakeoffEquipAuto = 111204,
        EMsgToCsfromGsEquipLevelUp = 111205,
        EMsgToCsfromGsEquipStarUp = 111206,
        EMsgToCsfromGsEquipBreakDown = 111207,
        EMsgToCsfromGsEquipExchangeAttr = 111209, //装备重置
        EMsgToCsfromGsEquipLock = 111210,

        EMsgToCsfromGsEquipCapExtend = 111211,
        EMsgToCsfromGsEquipExchangeConsume = 111212, //装备稀有度转换消耗
        EMsgToCsfromGsEquipExchangeCall = 111213, //装备稀有度转换召唤
        EMsgToCsfromGsEquipExchangeMake = 111214, //装备稀有度转换兑换

        EMsgToCsfromGsEquipRedeemPage = 111215, //装备兑换页面
        EMsgToCsfromGsEquipRedeemMake = 111216, //装备兑换

        // 分解
        EMsgToCsfromGsHeroFragmentConvert = 111252, // 英雄碎片转换
        // 兑换
        EMsgToCsfromGsGetRedeemGoldPageData = 111253, // 金条兑换页面
        EMsgToCsfromGsRedeemGold = 111254, // 金条兑换

        // 装备宝箱转换
        EMsgToCsfromGsEquipBoxConvert = 111255,

        /// <summary>
        /// This pairs with 11256, EMsgToGsfromCsPetFragmentBoxConvert.
        /// </summary>
        EMsgToCsfromGsPetFragmentBoxConvert = 111256,
        // 主线协议
        EMsgToCsfromGsPassStage = 111301,
        EMsgToCsfromGsChallengeBoss = 111302,
        EMsgToCsfromGsGetHangUpBaseShow = 111303,
        EMsgToCsfromGsGetHangUpBaseRewards = 111304,
        EMsgToCsfromGsGetHangUpDropShow = 111305,
        EMsgToCsfromGsGetHangUpDropRewards = 111306,
        EMsgToCsfromGsStageSpBoxConvert = 111307,

        // 邮件协议
        EMsgToCsfromGsGetMailList = 111321,
        EMsgToCsfromGsGetOneMailRewards = 111322,
        EMsgToCsfromGsGetAllMailRewards = 111323,
        EMsgToCsfromGsDelMails = 111324,

        // 任务协议
        EMsgToCsfromGsGetTaskData = 111341,
        EMsgToCsfromGsGetAchieveData = 111342,
        EMsgToCsfromGsGetTaskReward = 111343,
        EMsgToCsfromGsGetAchieveReward = 111344,
        EMsgToCsfromGsGetTaskPointReward = 111345,
        EMsgToCsfromGsNotifyNewSign = 111346, // 新标志提示
        EMsgToCsfromGsUpdateAchievement = 111347, // 成就值变化

        // 商店
        EMsgToCsfromGsGetStoreData = 111401,
        EMsgToCsfromGsRefreshStore = 111402,
        EMsgToCsfromGsPurchaseCommonGood = 111403,
        EMsgToCsfromGsPurchaseOtherGood = 111404,

        // 购买解锁门票
        EMsgToCsfromGsGetPurchaseModuleTicketPage   = 111405,
        /// <summary>
        /// This pairs by number with 11406. The member above it, 111405, is
        /// EMsgToCsfromGsGetPurchaseModuleTicketPage and pairs with
        /// EMsgToGsfromCsGetPurchaseTicketPage.
        /// </summary>
        EMsgToCsfromGsPurchaseModuleTicket          = 111406,

        // 每日签到
        EMsgToCsfromGsGetSignPageData       = 111501,
        EMsgToCsfromGsSignToday             = 111502,
        EMsgToCsfromGsGetCountdownReward    = 111503,
        EMsgToCsfromGsGetWeeklySignPageData = 111504, //获取七日签到 数据
        EMsgToCsfromGsWeeklySignToday       = 111505, //领取七日签到
        // 新手专属礼包 和 周卡
        EMsgToCsfromGsGetNewcomerData                = 111520, // 获取新手专属数据
        EMsgToCsfromGsGetNewcomerTaskData            = 111521, // 获取新手任务
        EMsgToCsfromGsGetNewcomerTaskReward          = 111522, // 新手任务领取奖励
        EMsgToCsfromGsGetNewcomerStoreData           = 111523, // 获取新手专属商店数据
        EMsgToCsfromGsPurchaseNewcomerStore          = 111524, // 购买新手专属商店
        EMsgToCsfromGsGetNewcomerVipRewardsData      = 111525, // 获取新手专属VIP数据
        EMsgToCsfromGsGetNewcomerVipRewards          = 111526, // 领取新手专属VIP数据
        // 限时活动 接口
        EMsgToCsfromGsGetHurtingEnterData            = 111540, // 获取热卖回馈活动
        EMsgToCsfromGsGetActivityTaskData            = 111541,
        EMsgToCsfromGsGetActivityStoreData           = 111542,
        EMsgToCsfromGsGetActivityMailData            = 111543,
        EMsgToCsfromGsGetActivityDropData            = 111544,
        EMsgToCsfromGsGetActivityLimitSummon         = 111545,
        EMsgToCsfromGsGetActivityTargetSummon        = 111546,
        EMsgToCsfromGsGetActivityTimeLimitEnterData  = 111547, //获取限时活动入口


        EMsgToCsfromGsGetActivityFestivalEnterData   = 111548, //获取瑞雪活动


        EMsgToCsfromGsGetActivityTaskReward          = 111550,
        EMsgToCsfromGsPurchaseActivityStore          = 111551,
        EMsgToCsfromGsGetActivityRankPage            = 111552,
        /// <summary>
        /// This pairs by number with 11553, EMsgToGsfromCsRefreshActivityHeroPower, and 111554
        /// pairs with 11554 the same way.
        /// </summary>
        EMsgToCsfromGsReqRefreshActivityHeroPower    = 111553, // 更新指定英雄的战力
        EMsgToCsfromGsReqRefreshActivityWholePower   = 111554, // 更新全部战力的信息

        EMsgToCsfromGsGetActivityWholePowerPage      = 111555, // 全部战力

        EMsgToCsfromGsNotifyTaskActivityNewSign      = 111559,

        EMsgToCsfromGsGetWonderEnterData             = 111560, // 获取惊喜活动

        EMsgToCsfromGsGetWeeklyCardData              = 111561,
        EMsgToCsfromGsGetBigMonthCardData            = 111562,
        EMsgToCsfromGsGetSmallMonthCardData          = 111563,
        EMsgToCsfromGsGetFundPageData                = 111564,
        EMsgToCsfromGsGetMonthCardBuyPage            = 111565,
        EMsgToCsfromGsGetDiamondBuyPage              = 111566,
        EMsgToCsfromGsGetCommonTimeGiftData          = 111567,

        EMsgToCsfromGsGetFirstChargePage             = 111568, //获取首充界面数据
        EMsgToCsfromGsGetBuyBankPage                 = 111569, //获取银行界面数据

        EMsgToCsfromGsGetDailyTimeGiftPage           = 111570,
        EMsgToCsfromGsGetTaskTimeGiftPage            = 111571,
        EMsgToCsfromGsGetWeeklyTimeGiftPage          = 111572,
        EMsgToCsfromGsGetNewcomerGiftPage            = 111573,
        EMsgToCsfromGsBuyDiamondOrder                = 111580,
        EMsgToCsfromGsBuyCardOrder                   = 111581,
        EMsgToCsfromGsBuyTimeGiftOrder               = 111582,

        EMsgToCsfromGsBuyDiamond                     = 111583, // 购买钻石礼包
        EMsgToCsfromGsBuyCard                        = 111584,
        EMsgToCsfromGsBuyTimeLimitGift               = 111585, //限时礼包
        /// <summary>
        /// In this run, 111585 is followed directly by 111587. No member here holds 111586.
        /// </summary>
        EMsgToCsfromGsGetLifeLongCardBuyPage         = 111587,
        EMsgToCsfromGsGetTotalChargePage             = 111588, // 累计充值

        EMsgToCsfromGsExtremeMonthCardBuyPage        = 111589, //至尊月卡 购买
        EMsgToCsfromGsGetFundReward                  = 111590, // 领取里程碑
        EMsgToCsfromGsGetFirstChargeRewards          = 111591, //领取首充奖励
        EMsgToCsfromGsGetTotalChargeRewards          = 111592, //领取累计充值

        EMsgToCsfromGsGetTaskTimeGiftType            = 111595, 
        EMsgToCsfromGsGetTaskGiftEnterData           = 111596, // 在线获取系统数据
        EMsgToCsfromGsNotifyTaskGiftNewSign          = 111597,

        EMsgToCsfromGsGetGrandMonthCardPage          = 111598,
        EMsgToCsfromGsGetGrandLifeLongCardPage       = 111599,
        /// <summary>
        /// This pairs by number with 11600, EMsgToGsfromCsActivityGrandMonth, which has the shorter
        /// name.
        /// </summary>
        EMsgToCsfromGsActivityGrandMonthCard         = 111600,
        //  =========== 无尽之塔  1000s  =========================
        EMsgToCsfromGsGetInstanceData                = 111601,
        EMsgToCsfromGsStartInstanceBattle            = 111602,
        EMsgToCsfromGsStartInstanceSweep             = 111603,
        EMsgToCsfromGsInstanceWin                    = 111604,
		//  =========== 爬塔  1000s  =========================
        EMsgToCsfromGsGetTrainTowerData              = 111621,
        EMsgToCsfromGsStartTowerBattle               = 111622,
        EMsgToCsfromGsTowerFloorWin                  = 111623,
        EMsgToCsfromGsGetMysteryStoreData            = 111624,
        EMsgToCsfromGsPurchaseMysteryStore           = 111625,
        EMsgToCsfromGsGetTowerRank                   = 111626,
        EMsgToCsfromGsTowerFirstPassRecords          = 111627,
		
        // ========== 召唤共鸣 1000s =========
        EMsgToCsfromGsGetSummonPageData              = 111651,
        EMsgToCsfromGsSummonLottery                  = 111652,
        EMsgToCsfromGsSummonRedeem                   = 111653,
        EMsgToCsfromGsGetLimitSummonPageData         = 111654,
        EMsgToCsfromGsLimitSummonLottery             = 111655,
        EMsgToCsfromGsGetTargetSummonPageData        = 111656,
        EMsgToCsfromGsTargetSummonLottery            = 111657,

        // ========== 抽蛋 1000s ============
        EMsgToCsfromGsGetPubData                     = 111671,
        EMsgToCsfromGsGetOneEgg                      = 111672,
        EMsgToCsfromGsPubRefresh                     = 111673, // 抽蛋刷新矿池
        /// <summary>
        /// Here 111674 is declared before 111675, in numeric order, unlike the other family's egg
        /// block.
        /// </summary>
        EMsgToCsfromGsAcceGetEgg                     = 111674, // 加速获取蛋
        EMsgToCsfromGsOpenEgg                        = 111675, // 打开蛋
        EMsgToCsfromGsReceiveEggHero                 = 111676, // 领取蛋

        // ============ 许愿池 兑换 合成 1000s ====
        EMsgToCsfromGsGetWishPoolData                = 111691,
        EMsgToCsfromGsWishPoolCall                   = 111692,
        EMsgToCsfromGsWishPoolRefresh                = 111693,
        //============ 王者试炼 ==========
        EMsgToCsfromGsGetKingTaskData                = 111701,//获取王者任务数据
        EMsgToCsfromGsSetKingTaskLock                = 111702,//吊锁任务
        EMsgToCsfromGsKingTaskGetNewTask             = 111703,//获取新的任务
        EMsgToCsfromGsKingTaskStart                  = 111704,//任务开始
        EMsgToCsfromGsKingTaskAcceTask               = 111705,//任务加速
        EMsgToCsfromGsKingTaskReceive                = 111706,//任务领取
        EMsgToCsfromGsKingTaskRefresh                = 111707,//刷新王者试炼
        //================= 秘境 1000s ================
        EMsgToCsfromGsGetAdventureData               = 111800,
        /// <summary>
        /// This pairs by number with 11801, EMsgToGsfromCsSetAdventureFighters, whose name is
        /// plural.
        /// </summary>
        EMsgToCsfromGsSetAdventureFighter            = 111801,
        EMsgToCsfromGsUnlockAdventureGrid            = 111802,
        EMsgToCsfromGsOpenAdventureNextMap           = 111803,

        EMsgToCsfromGsGetCurStamina                  = 111804, //领取当前
        EMsgToCsfromGsOpenAdventureBox               = 111805, //打开宝箱
        EMsgToCsfromGsOpenAdventureIdol              = 111806, //有那个奖励

        EMsgToCsfromGsGetAdventureEnemy              = 111807, //开始请求敌人
        EMsgToCsfromGsOpenAdventureEnemy             = 111808, //打开敌人
        EMsgToCsfromGsAdventureMonsterWin            = 111809, //打赢怪物
        EMsgToCsfromGsAdventureBossWin               = 111810,
        EMsgToCsfromGsOpenAdventureRestore           = 111811, //打开回复
        EMsgToCsfromGsOpenAdventureMonsterClear      = 111812, //密境怪物清除
        EMsgToCsfromGsOpenAdventureCompass           = 111813, //打开远古罗盘
        EMsgToCsfromGsGetAdventureThrone             = 111814, //获取秘境王座
        EMsgToCsfromGsOpenAdventureThrone            = 111815, //打开秘境王座
        EMsgToCsfromGsUpdateAdventureTeam            = 111816, //秘境更新战队

        EMsgToCsfromGsGetAdventureStore              = 111818, //获取秘境商店信息
        EMsgToCsfromGsPurchaseAdventureStore         = 111819, //购买商品
        EMsgToCsfromGsGetAdventureDiscount           = 111820, //获取折扣券信息
        EMsgToCsfromGsPurchaseAdventureDiscount      = 111821, //获取秘境折扣券信息

        EMsgToCsfromGsAddAdventureFighter            = 111822, //添加英雄
        EMsgToCsfromGsAlterAdventureFighter          = 111823, //调整位置


        EMsgToCsfromGsAdventureEnemyLose             = 111824, // 秘境怪物挑战失败

        EMsgToCsfromGsBuyAdventureFightersCost       = 111825, //额外购买英雄消耗
        EMsgToCsfromGsBuyAdventureFightersMake       = 111826, //额外购买英雄

        EMsgToCsfromGsOpenAdventureCommonEven        = 111830, //通用事件（用于有消耗选择的一般事件）
        EMsgToCsfromGsAdventureFastConsume           = 111831, //秘境快速战斗消耗
		
        // ======================= 竞技场 1000s =========================
        EMsgToCsfromGsGetArenaRewards                = 111851,
        /// <summary>
        /// This member, 111852, is declared after 111851 here, while the other family writes 11852
        /// before 11851.
        /// </summary>
        EMsgToCsfromGsGetArenaSeasonData             = 111852,
        EMsgToCsfromGsGetArenaOldTopRecords          = 111853,
        EMsgToCsfromGsGetArenaRankRecords            = 111854,
        EMsgToCsfromGsGeArenaOwnRecords              = 111855,
        EMsgToCsfromGsMatchArenaEnemy                = 111856,
        EMsgToCsfromGsGetArenaEnemyDetail            = 111857,
        EMsgToCsfromGsUpdateArenaHeroTeamPos         = 111858,
        EMsgToCsfromGsSelectedArenaEnemy             = 111859,
        EMsgToCsfromGsUpdateAbattleResult            = 111860,
        EMsgToCsfromGsGetReplayList                  = 111861,
        EMsgToCsfromGsGetOneReplayDetail             = 111862,
        EMsgToCsfromGsGetOtherUserDetail             = 111863,
		
        //  =========== 进阶竞技场 =========================
        EMsgToCsfromGsGetAdvArenaSeasonData          = 112401,
        /// <summary>
        /// This run, 112401 to 112412, is declared ahead of the fair arena ids at 111870.
        /// Enum.GetValues and any sort by value still place it after the fortress block at 1119xx.
        /// </summary>
        EMsgToCsfromGsSetAdvArenaFighters            = 112402,
        EMsgToCsfromGsMatchAdvArenaEnemy             = 112403,
        EMsgToCsfromGsSelectedAdvArenaEnemy          = 112404,
        EMsgToCsfromGsGetAdvArenaMatchResult         = 112405,
        EMsgToCsfromGsGiveUpAmatch                   = 112406,
        EMsgToCsfromGsGetAdvArenaOwnRecords          = 112407,
        EMsgToCsfromGsGetAdvArenaOneMatchDetail      = 112408,
        EMsgToCsfromGsGetAdvArenaOneReplayDetail     = 112409,
        EMsgToCsfromGsGetAdvArenaOldTopRecords       = 112410,
        EMsgToCsfromGsGetAdvArenaRankRecords         = 112411,
        EMsgToCsfromGsGetAdvArenaRewards             = 112412,
		//  =========== 公平竞技场 =========================
        EMsgToCsfromGsGetFairArenaPageData           = 111870,
        EMsgToCsfromGsJoinFairArenaBattle            = 111871,
        EMsgToCsfromGsGetFairArenaHeroSuitData       = 111872,
        EMsgToCsfromGsSaveFairArenaHeroData          = 111873,
        EMsgToCsfromGsGetFairArenaEmeryData          = 111874,
        EMsgToCsfromGsStartFairArenaBattle           = 111875,
        EMsgToCsfromGsFairArenaBattleWin             = 111876,
        EMsgToCsfromGsUpdateFairArenaTeam            = 111877,
        EMsgToCsfromGsGetFairArenaRankList           = 111878,
        EMsgToCsfromGsFairArenaBattleLose            = 111879,
        EMsgToCsfromGsFairArenaGetReward             = 111880,
        EMsgToCsfromGsFairArenaFastConsume           = 111881,

        // ======================= 私人竞技场 1000s =========================
        EMsgToCsfromGsGetPersonalBattlePageData      = 111901,
        EMsgToCsfromGsJoinPersonalBattle             = 111902,
        EMsgToCsfromGsGetPersonalReplayList          = 111903,
        EMsgToCsfromGsGetPersonalBreplayDetail       = 111904,
        EMsgToCsfromGsGetOnePersonalBresultData      = 111905,
        EMsgToCsfromGsPersonalBattleUpdateHeroTeamPos= 111906,
        EMsgToCsfromGsGetPersonalBattleOldTopList    = 111907,
        EMsgToCsfromGsGetPersonalBattleCurTeamData   = 111908,
        EMsgToCsfromGsGetPersonalBattleOldTopDetail  = 111909,

        // ======================= 堡垒 =========================
        EMsgToCsfromGsGetFortressData                = 111920,
        EMsgToCsfromGsSetFortressFighters            = 111921,
        EMsgToCsfromGsUpdateFortressTeam             = 111922,
        EMsgToCsfromGsToNewFortressGrid              = 111923,
        EMsgToCsfromGsOpenFortressRestore            = 111930,
        EMsgToCsfromGsOpenFortressBox                = 111931,
        EMsgToCsfromGsGetFortressGoodStore           = 111932,
        EMsgToCsfromGsGetFortressFighterStore        = 111933,
        EMsgToCsfromGsPurchaseFortressGood           = 111934,
        EMsgToCsfromGsPurchaseFortressFighter        = 111935,
        EMsgToCsfromGsFortressGridExit               = 111936,
        EMsgToCsfromGsGetFortressEnemy               = 111937,
        EMsgToCsfromGsOpenFortressEnemy              = 111938,
        EMsgToCsfromGsFortressMonsterWin             = 111939,
        EMsgToCsfromGsFortressSpMonsterWin           = 111940,
        EMsgToCsfromGsReqFortressBattleRewards       = 111941,
        EMsgToCsfromGsFortressEnemyLose              = 111942,
        EMsgToCsfromGsFortressMonsterRewardGet       = 111943,
        EMsgToCsfromGsFortressBossRewardGet          = 111944,
        EMsgToCsfromGsFortressBossBoxGet             = 111945,
        /// <summary>
        /// The fortress gaps 111924 to 111929 and 111946 to 111949 match the gaps at 11924 to 11929
        /// and 11946 to 11949.
        /// </summary>
        EMsgToCsfromGsRevivalFortressCost            = 111950,
        EMsgToCsfromGsRevivalFortressMake            = 111951,
        EMsgToCsfromGsGetFortressCommonEven          = 111952,
        EMsgToCsfromGsOpenFortressCommonEven         = 111953,
        EMsgToCsfromGsUseFortressItem                = 111954,
        EMsgToCsfromGsFortressDiscard                = 111955,
        EMsgToCsfromGsGetFortressExitRewards         = 111956,

        // ==========教学1000s====================
        EMsgToCsfromGsTeachOpenEgg        = 112001,
        /// <summary>
        /// The teach run here starts at 112001. 112000 names no member, although 12000
        /// (TeachOverUpdate) exists in the other family.
        /// </summary>
        EMsgToCsfromGsTeachAcceGetEgg     = 112002,
        EMsgToCsfromGsTeachReceiveEggHero = 112003,

        EMsgToCsfromGsTeachSummon         = 112004,
        EMsgToCsfromGsTeachPassStage      = 112005,
        EMsgToCsfromGsTeachHeroConvert    = 112006,
        EMsgToCsfromGsTeachHeroLevelUp    = 112007,
        EMsgToCsfromGsTeachUpdateHeroTeamPos= 112008,
        EMsgToCsfromGsTeachWearEquip      = 112009,

        EMsgToCsfromGsTeachPubOver        = 112010,

        EMsgToCsfromGsTeachUpdateHeroTeamPos2 = 112011,

        EMsgToCsfromGsTeachSignToday          = 112012,

        EMsgToCsfromGsTeachHangUpRewards      = 112013,

        // ==========  好友 1000s ================
        EMsgToCsfromGsGetFriendPageData       = 112101,
        EMsgToCsfromGsGetFriendReqPageData    = 112102,
        EMsgToCsfromGsGetRecommendFriends     = 112103,
        EMsgToCsfromGsAddFriend               = 112104,
        EMsgToCsfromGsFriendReqFeedback       = 112105,
        EMsgToCsfromGsBatFriendReqFeedback    = 112106,
        EMsgToCsfromGsDelFriend               = 112107, //删除好友
        /// <summary>
        /// The name is kept as written, and it pairs by number with 12108,
        /// EMsgToGsfromCsGetFriendDetailInfo.
        /// </summary>
        EMsgToCsfromGsGetFriendDetialInfo     = 112108, //获取好友详细数据

        EMsgToCsfromGsReceiveFriendTicket     = 112109, //领取好友体力
        EMsgToCsfromGsAllFriendTicket         = 112110, //领取全部好友体力
        EMsgToCsfromGsSendFriendTicket        = 112111, //赠送体力给好友

        EMsgToCsfromGsSelectedFriendEnemy     = 112112, //点击好友挑战

        // ==========  聊天 1000s =========
        EMsgToCsfromGsGetRoomList                = 112151,
        EMsgToCsfromGsEnterRoom                  = 112152,
        EMsgToCsfromGsLeaveRoom                  = 112153,
        EMsgToCsfromGsSendChatMsg                = 112154,
        /// <summary>
        /// This id, 112155, is the value that 12155 would map to, and the other family gives 12155
        /// to no member.
        /// </summary>
        EMsgToCsfromGsBroadcastChatMsg           = 112155, //广播聊天信息

        EMsgToCsfromGsChatRecentId               = 112156,

        EMsgToCsfromGsSendReplayMsg              = 112157,

        // ================== 英雄评论和推荐  1000s ===========
        //英雄评论
        EMsgToCsfromGsGetHeroCommentPageData     = 112180,
        EMsgToCsfromGsHeroCommentNextPageData    = 112181,
        EMsgToCsfromGsHeroCommentOperationOne    = 112182,  // 操作某一个评论
        EMsgToCsfromGsHeroCommentAdd             = 112183,  //  添加
        EMsgToCsfromGsHeroCommentLikeHero        = 112184,  // 喜欢某英雄
        //英雄推荐
        EMsgToCsfromGsGetHeroRecommendPageData   = 112185,
        EMsgToCsfromGsHeroRecommendNextPageData  = 112186,
        EMsgToCsfromGsHeroRecommendAdd           = 112187,
        EMsgToCsfromGsHeroRecommendOperationOne  = 112188,  // 操作某一个评论

        // ================== 公会  1000s ===========
        EMsgToCsfromGsGuildPageData               = 112201,
        EMsgToCsfromGsGuildDetailInfo             = 112202,
        EMsgToCsfromGsGuildSign                   = 112203,  // 公会签到


        EMsgToCsfromGsGuildBuild                  = 112210,  // 创建公会
        EMsgToCsfromGsGetGuildList                = 112211,  // 获取公会列表
        EMsgToCsfromGsJoinGuild                   = 112212,  // 加入公会
        // 搜索
        EMsgToCsfromGsGuildSearchData             = 112229,  // 搜索
        // 会长副会长
        EMsgToCsfromGsGuildSettingChange          = 112230,
        EMsgToCsfromGsGuildKickOut                = 112231,
        EMsgToCsfromGsGuildAdmin                  = 112232,
        EMsgToCsfromGsGuildLeaderChange           = 112233,
        // 弹劾
        EMsgToCsfromGsGuildImpeach                = 112234,
        EMsgToCsfromGsGuildCancelImpeach          = 112235,
        EMsgToCsfromGsGuildQuit                   = 112236,
        EMsgToCsfromGsGuildNotifyKickOut          = 112237,
        // 公会成员
        EMsgToCsfromGsGuildMembersPage            = 112240,
        // 科技
        EMsgToCsfromGsGuildTechPage               = 112250,
        EMsgToCsfromGsGuildTechLevelUp            = 112251,
        EMsgToCsfromGsGuildTechResetCostInfo      = 112252,
        EMsgToCsfromGsGuildTechReset              = 112253,
        // 公会战
        EMsgToCsfromGsGetGuildBattlePageData      = 112260,
        EMsgToCsfromGsGuildBattleRankData         = 112261,
        EMsgToCsfromGsGetGuildKnockoutInfo        = 112262,
        EMsgToCsfromGsGuildBattleMembersPage      = 112270,
        EMsgToCsfromGsSetGuildBattleFighter       = 112271,
        EMsgToCsfromGsGetGuildBattleEnemyData     = 112272,
        EMsgToCsfromGsGuildBattlePreViewOne       = 112273,
        EMsgToCsfromGsGuildBattleSelectOne        = 112274,
        EMsgToCsfromGsGuildBattleUpdateResult     = 112275,  // 更新结果
        EMsgToCsfromGsGetGuildBattleRecords       = 112276,
        EMsgToCsfromGsGetGuildBreplayDetail       = 112277,
        EMsgToCsfromGsGetGuildBsimpleData         = 112278, // 获取公会战成员数据简版
        // 公会Boss
        EMsgToCsfromGsGetGuildBossPageData        = 112290,  // 获取页面数据
        EMsgToCsfromGsGuildBossCurRankData        = 112291, // 获取本轮排行数据
        EMsgToCsfromGsGuildBossOldRankData        = 112292, // 获取往期排行数据概述
        EMsgToCsfromGsGetGuildBossCurDetail       = 112293, // 获取 当前boss信息详情
        EMsgToCsfromGsStartGuildBossBattle        = 112294,
        EMsgToCsfromGsOverGuildBossBattle         = 112295,
        // ================ 钻石轮盘 ===============
        EMsgToCsfromGsGetDiamondWheelPage         = 112300,
        EMsgToCsfromGsCallDiamondWheel            = 112301,

        // ================ 快速战斗 =============
        EMsgToCsfromGsGetFastBattlePage           = 112303,
        EMsgToCsfromGsCallFastBattle              = 112304,

        // ================ 钻石低保 =============
        EMsgToCsfromGsGetDailyFirstDiamondWheelPage = 112305, // 钻石轮盘低保
        EMsgToCsfromGsCallDailyFirstDiamondWheel    = 112306,

        // ================ 钻石别人 ==============
        EMsgToCsfromGsGetOneDiamondWheelPage        = 112307,
        EMsgToCsfromGsCallOneDiamondWheel           = 112308,

        EMsgToCsfromGsNotifyLantern                 = 112309,

        EMsgToCsfromGsNotifyVipChangeSign           = 112310,

        //================== 采矿场 ==================
        EMsgToCsfromGsGetMinePageData                = 112421,
        EMsgToCsfromGsGetAminePitPage                = 112422,
        EMsgToCsfromGsMinePitLevelUp                 = 112423,
        EMsgToCsfromGsMineLevy                       = 112424,
        EMsgToCsfromGsMineEncourage                  = 112425,
        EMsgToCsfromGsMineRelease                    = 112426,
        EMsgToCsfromGsGetMinePitProduct              = 112427,
        EMsgToCsfromGsMineSign                       = 112428,
        EMsgToCsfromGsGetMineLogData                 = 112429,
        EMsgToCsfromGsMatchMineEnemyData             = 112430,
        EMsgToCsfromGsSelectMineEnemyData            = 112431,
        EMsgToCsfromGsUpdateMineBattleResult         = 112432,
        /// <summary>
        /// This pairs by number with 12433, EMsgToGsfromCsMineRetire.
        /// </summary>
        EMsgToCsfromGsGetMineRetireResult            = 112433,
        EMsgToCsfromGsGetMineEnemyDetail             = 112434,
        EMsgToCsfromGsGetMineReplayDetail            = 112435,
        EMsgToCsfromGsFindAmineEnemyData             = 112436,
        EMsgToCsfromGsPreMineRewardDetail            = 112437,
        EMsgToCsfromGsGetMineMasterDetail            = 112438,

        // 掉落点数
        EMsgToCsfromGsGetDropPointPage               = 112450, //获取掉落点数 界面数据
        EMsgToCsfromGsGetDropPointReward             = 112451, // 领取掉落点数奖励
        EMsgToCsfromGsGetDropPointCardBuyPage        = 112452, // 获取 掉落 点数 购买页面

        /// <summary>
        /// The sync battle ids here are 112800, 112801, 112802 and 112899. Of these, 112801 alone
        /// has no 128xx partner.
        /// </summary>
        EMsgToCsfromGsApplyJoinSyncBattle            = 112800,
        EMsgToCsfromGsSyncBattleStart                = 112801,
        /// <summary>
        /// This pairs by number with 12802, EMsgToGsfromCsPlayerCastSkill.
        /// </summary>
        EMsgToCsfromGsBroadcastPlayerActions         = 112802,
        EMsgToCsfromGsBroadcastSyncBattleEnd         = 112899,
        /// <summary>
        /// This is the upper marker for the EMsgToCsfromGs family and equals EMsgToGsfromCsEnd
        /// (13000) + 100000. As the last member it takes no trailing comma.
        /// </summary>
        EMsgToCsfromGsEnd                            = 113000
        // =============== 与CS交互协议--结束 =================

    };
}
