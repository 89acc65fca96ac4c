/*
 * Holds the signed-in player's client state in the shared instance Me: heroes, equipment,
 * stackable goods keyed by id, pets, guild data, resonance, privilege badges and local settings.
 * HandleLogin fills all of it from the login response in a fixed order. Equipment is loaded before
 * heroes so worn items can be attached, and heroes before resonance so flagged ids can be found.
 * Later server responses (stage pass, hero level or rank up, rewards) go through the Handle and
 * Update methods, which overwrite counts with server totals and cast MMMessageSystem events for
 * the UI and battle layers. Auto challenge ties LocalConfig, the fight-module flag and a
 * ScheduleManager timer together, so a stage boss request is sent once the level and wait limits
 * are met.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Gamelogic;
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// 用户类
    /// 用于管理游戏中用户的数据
    /// </summary>
    public class User:IPetOwner
    {
        //全局实例
        public static User Me = new User();

        //用户名
        public string UserName;//用户名
        /// <summary>
        /// Set from the login response and also used as the PlayerPrefsX key for LocalConfig, so it
        /// must be assigned before LoadConfig or SaveConfig run.
        /// </summary>
        public string UserId;//身份ID

        //英灵相关数据
        public List<PetInfo> MyPetList;

        /// <summary>
        /// Exposes UserId under the UId name with no copy or conversion.
        /// </summary>
        public string UId
        {
            get { return UserId; }
        }

        /// <summary>
        /// Item ids of the special items counted in ItemData.
        /// </summary>
        public enum AllSpItemDetailID
        {
            /// <summary>
            /// These values are the ItemData keys read by the counter properties further down. The
            /// numbering has gaps: nothing here uses 29 or 31 to 37.
            /// </summary>
            HERO_LEVEL_UP_ITEM = 1,
            HERO_RANK_UP_ITEM = 2,
            HERO_RECRUIT_TICKET = 3,
            ADVAN_SUMMON_TICKET = 4,
            ALTAR_COIN = 5,
            FRIEND_COIN = 6,
            TRAIN_TOWER_TICKET = 7,
            ARENA_COIN = 8,
            ARENA_TICKET = 9,
            KING_TASK_TICKET = 10,
            GOLD_KEY = 11,
            SILVER_KEY = 12,
            SPE_JEWEL = 13,
            WISH_CRYSTAL = 14,
            WISH_ESSENCE = 15,
            MYSTERY_POTION = 16,
            FATE_STONE = 17,
            GUILD_COIN = 18,
            LUCKY_CLOVER = 19,
            WARRIOR_STONE = 20,
            EQUIP_STONE = 21,
            EQUIP_REBUILD_WATER = 22,
            HERO_REBIRTH_STONE = 23,
            FORTRESS_TICKET = 24,
            PET_TAMER_UP_ITEM = 25,
            PET_HALO_UP_ITEM = 26,
            PET_TALENT_UP_ITEM = 27,
            PET_TALENT_WASH_ITEM = 28,
            ADVANCED_WISH_CRYSTAL = 30,
            HERO_ENGRAVING_UP_ITEM = 38,
            MINE_LEVEL_UP_ITEM = 39,
            BAG_UNLOCK_ITEM = 40,
        }

        /// <summary>
        /// GoodData.Type, numbered as ServerGoodDataType.
        /// </summary>
        enum UserGoodType
        {
            /// <summary>
            /// Each value equals the matching ServerGoodDataType, so casting GoodData.Type to this
            /// enum selects the branch in UpdateGoodData. A type with no member here matches none
            /// of the branches and is ignored.
            /// </summary>
            USER_GOOD_ITEM = ServerGoodDataType.道具,
            USER_GOOD_FRAGMENT = ServerGoodDataType.英雄碎片,
            USER_GOOD_EQUIPMENT_BOX = ServerGoodDataType.装备宝箱,
            USER_GOOD_PET_FRAGMENT = ServerGoodDataType.宠物碎片,
            USER_GOOD_PET_FRAGMENT_BOX = ServerGoodDataType.宠物碎片宝箱,
            USER_GOOD_HANGUP_BOX = ServerGoodDataType.挂机宝箱,
        }

        #region 本地用户相关

        //背包相关---------------------------
        public List<HeroInfo> MyHeroList;           //用户英雄列表
        /// <summary>
        /// Keyed by UserEquipId. GainEquip logs a repeated id and keeps the entry already stored.
        /// </summary>
        public Dictionary<int, EquipInfo> MyEquips; //角色持有装备列表

        /// <summary>
        /// Holds only non-zero counts: UpdateItemInfo removes the key when the server total reaches
        /// 0, and every reader returns 0 for a missing key, so both cases read the same.
        /// </summary>
        public Dictionary<int, int> ItemData; //物品<itemId,num>
        public Dictionary<int, int> FragData;           //碎片<fragId,num>
        public Dictionary<int, int> EquipBoxData;   //持有装备箱列表
        public Dictionary<int, int> PetFragData;    //英灵碎片

        public Dictionary<int, int> PetFragBoxData; //英灵碎片宝箱

        //英灵出战信息 key为类型 value为英灵模板id
        public Dictionary<int, int> PetInBattleData;

        /// <summary>
        /// Follows the same add, overwrite or remove-on-zero rule as the other count dictionaries,
        /// through UpdateHangUpBoxInfo.
        /// </summary>
        public Dictionary<int, int> HangUpBoxData;//<boxId, num>


        //用户历史进度---------------
        public int CurStageId { get; private set; } //当前关卡
        /// <summary>
        /// Replaced wholesale by UpdateTutoGroups from the server's learnt list; never appended to
        /// one at a time.
        /// </summary>
        public List<int> FinishedTutoGroups;

        /// <summary>
        /// Computed as StageStartTime plus the current stage's PrepareTime in
        /// UpdateChallengeTimeStatus, then compared against ScheduleManager.ServerTime in
        /// CheckChallengeLimit.
        /// </summary>
        public long NextChallengeTime;
        public long StageStartTime;
        //用户数值----------------
        public double Gold { get; private set; } //金币
        public double Exp { get; private set; } //用户经验

        public int Diamond //用户钻石
        {
            get; private set;
        }
        public int Level { get; private set; } //用户等级

        /// <summary>
        /// Read by IsHeroCapEnough and LeftHeroCap against the hero list count.
        /// </summary>
        public int HeroBagCap { get; private set; } //英雄容量
        public int EquipBagCap { get; private set; } //装备容量

        /// <summary>
        /// Shared resonance target that UpdateAllHeroResonanceData and ReloadAllHeroResonanceData
        /// copy into every hero flagged IsResonance.
        /// </summary>
        public int ResonanceLevel { get; private set; }
        public int ResonanceRank { get; private set; }

        /// <summary>
        /// Only changes when UpdateUserPower is called; other updates here leave it stale until
        /// then.
        /// </summary>
        public int UserPower { get; private set; }

        //公会数据
        public GuildSimpleData MyGuildData;

        /// <summary>
        /// Keyed by the TechUId looked up in GuildManager's table, with the server level as the
        /// value; cleared and rebuilt in HandleLogin.
        /// </summary>
        public Dictionary<int,int> GuildTechData; 
        #endregion

        //================================================================================================//
        #region  本地游戏相关数据

        public UserConfig LocalConfig;
        /// <summary>
        /// HandleLogin replaces this with a fresh instance each time.
        /// </summary>
        public UserTrainConfig LocalTrainConfig;

        public long UserCreateTime;

        /// <summary>
        /// Deserialized from the JSON string the server sends as the user icon field.
        /// </summary>
        public PersonalDisplayData MyPDData;//人物形象数据

        #endregion

        /// <summary>
        /// Cleared and refilled from the server list by UpdateAvailableFrames.
        /// </summary>
        public List<int> AvailableFrameIds = new List<int>();

        //基本数据操作
        #region -----------------常用NEW操作--------------
        public User()
        {
            // Every collection is created here except MyPetList, which stays null until
            // InitializePetData assigns the list built by PetManager during HandleLogin.
            MyHeroList = new List<HeroInfo>();
            MyEquips = new Dictionary<int, EquipInfo>();

            ItemData = new Dictionary<int, int>();
            FragData = new Dictionary<int, int>();
            EquipBoxData = new Dictionary<int, int>();
            PetFragData = new Dictionary<int, int>();
            PetFragBoxData = new Dictionary<int, int>();

            GuildTechData=new Dictionary<int,int>();
            //英灵数据初始化
            PetInBattleData=new Dictionary<int,int>();
            HangUpBoxData = new Dictionary<int, int>();

            UserPrivilegeBadgeData = new List<UserPbData>();

            FinishedTutoGroups = new List<int>();

            // A new user starts on stage 1, and Terminate restores the same value.
            CurStageId = 1;
        }

        /// <summary>
        /// 用户数据重置
        /// </summary>
        public void Terminate()
        {
            // Empties the data loaded at login so the same instance can be filled again.
            MyHeroList.Clear();
            MyEquips.Clear();

            ItemData.Clear();
            FragData.Clear();
            EquipBoxData.Clear();
            PetFragData.Clear();
            PetFragBoxData.Clear();

            FinishedTutoGroups.Clear();
            PetInBattleData.Clear();

            UserPrivilegeBadgeData.Clear();
            CurStageId = 1;

            // Clearing both flags blocks CheckAutoChallenge until HandleLogin sets
            // IsFightModuleAvailable again, and lets a later request start without the in-flight
            // guard.
            IsFightModuleAvailable = false;
            IsRequestingChallenge = false;
        }
        #endregion

        //获取数据项
        #region -------------获取数据列表--------
        /// <summary>
        /// 获取用户所拥有的英雄
        /// </summary>
        /// <returns>英雄列表</returns>
        public List<HeroInfo> GetHeroes()
        {
            // Returns the live list rather than a copy, so callers that add or remove entries
            // change the user's heroes directly.
            return MyHeroList;
        }

        /// <summary>
        /// 根据英雄的userHeroId获取英雄
        /// </summary>
        /// <param name="userHeroId">英雄的服务器数据ID</param>
        /// <returns>null为没有找到</returns>
        public HeroInfo GetHeroById(int userHeroId)
        {
            // Matches on the server-side UserHeroId, not the template id. HandleLogin and
            // ReloadAllHeroResonanceData test the result for null to handle an id that is not in
            // the list.
            return MyHeroList.FindInternal(h => h.UserData.UserHeroId == userHeroId);
        }

        /// <summary>
        /// 得到用户的所有拥有装备
        /// </summary>
        /// <returns></returns>
        public List<EquipInfo> GetEquips()
        {
            // Builds a new list on each call, in the dictionary's enumeration order, so changing
            // the returned list does not touch MyEquips.
            return MyEquips.Values.ToList();
        }

        /// <summary>
        /// 得到对应装备的信息
        /// </summary>
        /// <param name="equipUserId">装备的用户ID</param>
        /// <returns></returns>
        public EquipInfo GetEquipById(int equipUserId)
        {
            // Returns null for an unknown id instead of letting the indexer throw.
            if (MyEquips.ContainsKey(equipUserId))
            {
                return MyEquips[equipUserId];
            }
            return null;
        }

        /// <summary>
        /// 得到一个物品的数量
        /// </summary>
        /// <param name="itemId">物品ID</param>
        /// <returns></returns>
        public int GetItemNum(int itemId)
        {
            // A missing key means 0 because zero counts are removed from ItemData on update.
            if (ItemData.ContainsKey(itemId))
            {
                return ItemData[itemId];
            }
            return 0;
        }

        /// <summary>
        /// 得到装备箱数量
        /// </summary>
        /// <param name="equipBoxId">装备箱ID</param>
        /// <returns></returns>
        public int GetEquipBoxNum(int equipBoxId)
        {
            int nowNum;
            // TryGetValue sets the out value to 0 when the key is absent, giving the same result
            // as the ContainsKey form used by GetItemNum.
            EquipBoxData.TryGetValue(equipBoxId, out nowNum);
            return nowNum;
        }

        public int GetHangUpBoxNum(int BoxId)
        {
            int nowNum;
            HangUpBoxData.TryGetValue(BoxId, out nowNum);
            return nowNum;
        }



        public int GetFragNum(int fragId)
        {
            if (FragData.ContainsKey(fragId))
            {
                return FragData[fragId];
            }
            return 0;
        }

        #endregion

        //直接更新数据
        #region ----------------更新数据--------------
        /// <summary>
        /// 更新用户的经验
        /// </summary>
        /// <param name="exp"></param>
        public void UpdateExp(double exp)
        {
            // The event is cast on every call, even when the value is unchanged, unlike UpdateGold
            // and UpdateDiamond.
            Exp = exp;
            MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.CastEvent((int)LogicMessage.LOGIC2UI_EXP_CHANGE, EventReceiver.Logic2UI);
        }

        /// <summary>
        /// Only stores the two numbers. UpdateAllHeroResonanceData and ReloadAllHeroResonanceData
        /// call it and then push the values into the resonant heroes.
        /// </summary>
        private void UpdateResonanceData(int level, int rank)
        {
            ResonanceLevel = level;
            ResonanceRank = rank;
        }

        /// <summary>
        /// 更新玩家等级
        /// </summary>
        /// <param name="level"></param>
        public void UpdateLevel(int level)
        {
            // The old level is kept to decide whether the SDK is told about a level-up and to pass
            // both values to the data log.
            var oldLevel = Level;
            Level = level;
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int)LogicMessage.LOGIC2UI_LEVEL_CHANGE, EventReceiver.Logic2UI);

            // The role update only fires on a real rise from a non-zero level. When the previous
            // level is 0, as on a fresh instance's first login, the load is not reported. Example:
            // 0 to 15 skips it, 15 to 16 calls UpdateRole, and 16 to 16 skips it.
            if (Level > oldLevel && oldLevel != 0)
            {
                HUSingleton<MMSDKManager>.Instance.UpdateRole();
            }

            // The data log receives old and new levels on every call, including unchanged or lower
            // values.
            HUSingleton<DataLogManager>.Instance.SetLevel(oldLevel, Level);
        }

        /// <summary>
        /// 更新英雄容量
        /// </summary>
        /// <param name="newCap"></param>
        public void UpdateHeroCap(int newCap)
        {
            // Only stores the server value and casts the event; no check against the current hero
            // count is made here.
            HeroBagCap = newCap;
            //触发消息
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int)LogicMessage.LOGIC2UI_HERO_CAP_CHANGE, EventReceiver.Logic2UI);
        }

        /// <summary>
        /// 更新装备容量
        /// </summary>
        /// <param name="newCap"></param>
        public void UpdateEquipCap(int newCap)
        {
            // Same pattern as UpdateHeroCap, for the equipment bag.
            EquipBagCap = newCap;
            //触发消息
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int)LogicMessage.LOGIC2UI_EQUIP_CAP_CHANGE, EventReceiver.Logic2UI);
        }

        /// <summary>
        /// 检测装备是否满足升星条件
        /// </summary>
        /// <param name="equip"></param>
        /// <returns></returns>
        public bool IsEquipStarUpAvailable(EquipInfo equip)
        {
            // Checks run from cheapest to most expensive and stop at the first failure: gold cost
            // for the current star, then the gem item count for this equip type, then the star-up
            // rule list, then duplicate equipment.
            if (Me.Gold < HUSingleton<EquipManager>.Instance.GetEquipStarUpGoldCost(equip.EquipTemplate.EquipStar))
                return false;
            int gemId = UIUtil.GetEquipGemIDByEquip(equip.EquipTemplate.EquipType);
            if (Me.GetItemNum(gemId) < HUSingleton<EquipManager>.Instance.GetEquipStarUpItemCost(equip.EquipTemplate.EquipStar))
                return false;
            // Only the first entry of the star-up group is used; an empty group means star-up is
            // not possible.
            var starList = HUSingleton<EquipManager>.Instance.GetEquipStarUpInfo(equip.EquipTemplate.StarUpGroupId);
            if (starList.Count == 0)
                return false;
            var starInfo = starList[0];

            var equipList = GetEquips();
            // Counts other equipment with the required detail id and star that no hero is wearing,
            // excluding the piece being upgraded. Example: NumNeed 2 with one free matching copy
            // gives 1, so the method returns false.
            var num = equipList.FindAllInternal(t => t.EquipTemplate.EquipId == starInfo.DetailId &&
            t.EquipTemplate.EquipStar == starInfo.Star &&
            t.UserData.UserEquipId != equip.UserData.UserEquipId &&
            t.HeroOwner == null).Count;
            if (num < starInfo.NumNeed)
                return false;

            return true;
        }

        #endregion

        //外部数据操作
        #region -----------------外部操作--------------
        /// <summary>
        /// 处理用户登录消息
        /// </summary>
        /// <param name="loginResData"></param>
        public void HandleLogin(ResLogin loginResData)
        {
            // UserId and UserName are set first because the data log, LoadConfig and SaveConfig
            // depend on UserId.
            UserId = loginResData.UserId;
            UserName = loginResData.UserGameData.UserName;
            MMLib.HUSingleton<DataLogManager>.Instance.SetUser(UserId, UserName);
            CurStageId = loginResData.UserGameData.StageId;
            HeroBagCap = loginResData.UserGameData.HeroCap;
            EquipBagCap = loginResData.UserGameData.EquipCap;
            UserCreateTime = loginResData.UserCreateTime;

            // Guild fields are copied into a new GuildSimpleData; a null guild block clears
            // MyGuildData so a previous guild does not carry over.
            if (loginResData.GuildSimpleData != null)
            {
                MyGuildData = new GuildSimpleData();
                MyGuildData.GuildName = loginResData.GuildSimpleData.Name;
                MyGuildData.MyGuildAuthority = (GuildAuthorEnum) loginResData.GuildSimpleData.Position;
                MyGuildData.GuildID = loginResData.GuildSimpleData.GuildId;
                MyGuildData.GuildLevel = loginResData.GuildSimpleData.Level;
                MyGuildData.GuildRank = loginResData.GuildSimpleData.Rank;
                MyGuildData.GuildIconID = loginResData.GuildSimpleData.IconId;
            }
            else
            {
                MyGuildData = null;
            }

            // Each server tech entry is matched to a table row by its job and type ids. Entries
            // with no row are skipped, and the row's TechUId becomes the key. Add throws if two
            // entries map to the same TechUId.
            GuildTechData.Clear();
            if (loginResData.GuildTechList != null)
            {
                foreach (var item in loginResData.GuildTechList)
                {
                    UnityEngine.Debug.Log(HUSingleton<GuildManager>.Instance.GuildTechInfoList.Count + "个数据");
                    var guildTechInfo = HUSingleton<GuildManager>.Instance.GuildTechInfoList.FindInternal(t => t.TechLineID == item.TechJobID && t.OrderId == item.TechTypeID);
                    if (guildTechInfo == null)
                        continue;
                    int TechUId = guildTechInfo.TechUId;
                    //base 表格 TechUId 对应item TechJobID ，base表格 OrderId 对应item TechTypeID
                    GuildTechData.Add(TechUId, item.Level);
                }
            }

            // Display data, frames and tutorials come first; they do not depend on other loaded
            // data.
            UpdatePersonalDisplayData(loginResData.UserGameData.UserIconId);
            UpdateAvailableFrames(loginResData.IconList);
            UpdateTutoGroups(loginResData.LearntList);
            // Equipment must be loaded before the hero loop below, which looks worn equipment up
            // in MyEquips.
            GainEquips(loginResData.MyEquipDataList);
            UpdateGoodDatas(loginResData.MyItemDataList);
            UpdateGoodDatas(loginResData.MyHeroFragmentDataList);
            // Level and exp are set through the update methods, so their UI events and the level
            // log fire during login as well.
            UpdateLevel(loginResData.UserGameData.Curlevel);
            UpdateExp(loginResData.UserGameData.Exp);
            // Gold and diamond come from the money block and cast change events only when the
            // values differ from the current ones.
            UpdateUserMoneyData(loginResData.UserGameData.MoneyData);

            UpdateGoodDatas(loginResData.MyEquipBoxDataList);
            UpdateGoodDatas(loginResData.MyStageSpBoxDataList);

            // The hero list is rebuilt from scratch: each hero instance is created from its base
            // id, loaded from server data, given its worn equipment, then recalculated.
            MyHeroList.Clear();
            for (int i = 0; i < loginResData.MyHeroList.Count; i++)
            {
                var heroUserData = loginResData.MyHeroList[i];
                HeroInfo userHeroInfo = MMLib.HUSingleton<HeroManager>.Instance.GetNewHeroInstance(heroUserData.HeroBaseID, this);
                userHeroInfo.LoadFromUserHeroInfo(heroUserData);
                for (int index = 0; index < heroUserData.WearUserEquipIDList.Count; index++)
                {
                    var userEquipId = heroUserData.WearUserEquipIDList[index];
                    // Uses the indexer, so every worn id must already be in MyEquips from
                    // GainEquips above; an id missing there throws KeyNotFoundException.
                    userHeroInfo.WearEquip(MyEquips[userEquipId]);
                }
                userHeroInfo.UpdateAllInfo();

                MyHeroList.Add(userHeroInfo);
            }

            // Resonance runs after the hero list is rebuilt because it looks heroes up by id.
            // Listed heroes are flagged, given their real rank and level data and the shared
            // target, then recalculated; unknown ids are only logged.
            if (loginResData.ResonanceInfo != null)
            {
                ResonanceLevel = loginResData.ResonanceInfo.ResonancedTargetLevel;
                ResonanceRank = loginResData.ResonanceInfo.ResonancedTargetRank;
                for (int i = 0; i < loginResData.ResonanceInfo.ResonanceHeroUserIDList.Count; i++)
                {
                    var hero = Me.GetHeroById(loginResData.ResonanceInfo.ResonanceHeroUserIDList[i]);
                    if (hero != null)
                    {
                        hero.UserData.IsResonance = true;
                        hero.SetRealRankLevelData();
                        hero.UpdateResonanceData(ResonanceLevel, ResonanceRank);
                        hero.UpdateAllInfo();
                    }
                    else
                    {
                        MMLogger.Log("下发的共鸣英雄id不存在  " +
                                     loginResData.ResonanceInfo.ResonanceHeroUserIDList[i]);
                    }
                }
            }

            // Pets and badges are loaded after heroes and goods; InitializePetData also replaces
            // PetFragData and PetFragBoxData with the login lists.
            InitializePetData(loginResData);
            InitializeUserPbData(loginResData);

            // LoadConfig needs UserId from the top of this method, and LocalConfig must exist
            // before CheckAutoChallenge can run from the schedule added below.
            LoadConfig();
            //本地数据初始化
            LocalTrainConfig = new UserTrainConfig();

            // Enables fighting directly, without SetFightModuleStatus, so no fight-availability
            // event or auto-challenge check happens here.
            IsFightModuleAvailable = true;
            // StageStartTime must be set before UpdateChallengeTimeStatus, which adds the stage's
            // PrepareTime to it and may schedule CheckAutoChallenge.
            StageStartTime = loginResData.UserGameData.StageStartTime;
            UpdateChallengeTimeStatus();
        }

        /// <summary>
        /// 处理穿戴装备消息
        /// </summary>
        /// <param name="heroUserId">英雄的UserHeroId</param>
        /// <param name="equipUserId">装备的UserEquipId</param>
        public void HandleWearEquip(int heroUserId, int equipUserId)
        {
            // Ignores the request silently when the hero or equipment id is unknown, and casts no
            // event in that case.
            var hero = GetHeroById(heroUserId);
            if (hero != null && MyEquips.ContainsKey(equipUserId))
            {
                hero.WearEquip(MyEquips[equipUserId]);
                //触发消息
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)LogicMessage.LOGIC2UI_WEAR_EQUIP, EventReceiver.Logic2UI);
            }
        }

        /// <summary>
        /// 处理脱下装备消息
        /// </summary>
        /// <param name="heroUserId"></param>
        /// <param name="pos">对应EquipType的int值，脱下的装备位置</param>
        public void HandleTakeOffEquip(int heroUserId, int pos)
        {
            // The position is cast straight to EquipType; the caller passes the enum's int value.
            var hero = GetHeroById(heroUserId);
            if (hero != null)
            {
                hero.TakeOffEquip((EquipType)pos);
                //触发消息
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)LogicMessage.LOGIC2UI_TAKE_OFF_EQUIP, EventReceiver.Logic2UI);
            }
        }


        /// <summary>
        /// Reloads server data into the stored equipment instance, so every holder of that
        /// reference sees the new level. The owning hero's attributes are refreshed if it is worn;
        /// unknown ids are ignored.
        /// </summary>
        public void HandleEquipLevelUp(Gamelogic.EquipUserData equipUserData)
        {
            if (MyEquips.ContainsKey(equipUserData.UserEquipID))
            {
                var equipInfo = MyEquips[equipUserData.UserEquipID];
                equipInfo.UserData.LoadUserData(equipUserData);
                if (equipInfo.HeroOwner != null)
                    equipInfo.HeroOwner.UpdateAttri();
            }
        }

        /// <summary>
        /// 处理通关关卡消息
        /// </summary>
        /// <param name="passStageData"></param>
        public void HandlePassStage(ResPassStage passStageData)
        {
            // The new stage and start time are stored before UpdateChallengeTimeStatus so the next
            // wait uses the new stage's PrepareTime.
            CurStageId = passStageData.NewStageId;
            StageStartTime = passStageData.StageStartTime;
            UpdateChallengeTimeStatus();
            // Exp data updates level, exp and diamond; rewards then apply gold, goods and new
            // equipment.
            UpdateUserExpData(passStageData.ExpData);
            UpdateGetRewardList(passStageData.GetRewards);
            // Ends the battle before the stage-change UI event, so listeners of the second event
            // see the battle already closed.
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int)LogicMessage.UI2BATTLE_END, EventReceiver.UI2Battle);
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int)LogicMessage.LOGIC2UI_STAGE_CHANGE, EventReceiver.Logic2UI);

        }

        /// <summary>
        /// 处理英雄升级数据
        /// </summary>
        /// <param name="resHeroLevelUp"></param>

        public void HandleHeroLevelUp(ResHeroLevelUp resHeroLevelUp)
        {
            // Nothing hero-specific happens when the id is unknown, but gold, items, events and
            // the auto-challenge check still run.
            var hero = GetHeroById(resHeroLevelUp.UserHeroID);
            if (hero != null)
            {
                hero.UserData.Level = resHeroLevelUp.HeroLevel;
                hero.UpdateAttri();
            }
            
            // The artifact is reloaded only when the hero reaches exactly the unlock level and the
            // server sent a non-zero artifact value. Example: unlock level 40, hero 40 and
            // artifact 3 reloads; hero 41 does not.
            if(hero != null && hero.UserData.Level == GameConfig.SpeModuleUnlockConfigs.HeroArtifactLevel )
            {
                if(hero != null && resHeroLevelUp.HeroArtifact != 0)
                {
                    hero.ReloadAtrifactData(resHeroLevelUp.HeroArtifact);
                }
            }
            // Engraving data is reloaded at or above its unlock level, on every level-up from then
            // on.
            if(hero != null && hero.UserData.Level >= GameConfig.SpeModuleUnlockConfigs.HeroEngravingLevel)
            {
                if(hero != null)
                {
                    hero.ReloadHeroEngravingData(resHeroLevelUp.HeroMarkingLevel);
                }
                
            }
            // A changed resonance level is pushed to all resonant heroes, keeping the current
            // rank.
            if (Me.ResonanceLevel != resHeroLevelUp.ResonanceLevel)
            {
                UpdateAllHeroResonanceData(resHeroLevelUp.ResonanceLevel, Me.ResonanceRank);
            }

            // Gold and items are overwritten with the server's post-cost totals, not reduced
            // locally.
            UpdateGold(resHeroLevelUp.Gold);
            UpdateGoodDatas(resHeroLevelUp.ItemDataList);
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int)LogicMessage.LOGIC2UI_HERO_INFO_CHANGE, EventReceiver.Logic2UI);

            HUSingleton<MMMessageSystem>.Instance.CastEvent((int)LogicMessage.LOGIC2BATTLE_HERO_LEVEL_UP, EventReceiver.UI2Battle);

            // Checked again after the level change; CheckAutoChallenge itself returns early when
            // auto challenge is off or fighting is unavailable.
            CheckAutoChallenge();
        }


        /// <summary>
        /// Mirrors HandleHeroLevelUp for rank. It calls UpdateAllInfo instead of UpdateAttri, and
        /// does not run the auto-challenge check.
        /// </summary>
        public void HandleHeroRankUp(Gamelogic.ResHeroRankUp resHeroRankUp)
        {
            var hero = GetHeroById(resHeroRankUp.UserHeroID);
            if (hero != null)
            {
                hero.UserData.Rank = resHeroRankUp.HeroRank;
                hero.UpdateAllInfo();
            }

            // A changed resonance rank is pushed to all resonant heroes, keeping the current
            // level.
            if (Me.ResonanceRank != resHeroRankUp.ResonanceRank)
            {
                UpdateAllHeroResonanceData(Me.ResonanceLevel, resHeroRankUp.ResonanceRank);
            }

            UpdateGold(resHeroRankUp.Gold);
            UpdateGoodDatas(resHeroRankUp.ItemDataList);
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int)LogicMessage.LOGIC2UI_HERO_RANK_CHANGE, EventReceiver.Logic2UI);

            // A typed message carrying the hero id goes out after the generic rank event, for
            // listeners that need to know which hero changed.
            HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new HeroRankUpMessage(resHeroRankUp.UserHeroID));
        }

        /// <summary>
        /// 更新完成的教程组
        /// </summary>
        /// <param name="learntList">Google.Protobuf.Collections.RepeatedField<System.Int32></param>
        public void UpdateTutoGroups(RepeatedField<int> learntList)
        {
            // Replaces the local list with the server's list in the same order.
            FinishedTutoGroups.Clear();
            for (int i = 0; i < learntList.Count; i++)
            {
                FinishedTutoGroups.Add(learntList[i]);
            }
        }

        /// <summary>
        /// 更新用户名
        /// </summary>
        /// <param name="name"></param>
        public void UpdateUserName(string name)
        {
            UserName = name;
        }

        /// <summary>
        /// 获得装备
        /// </summary>
        /// <param name="eUserData"></param>
        public void GainEquip(Gamelogic.EquipUserData eUserData)
        {
            // The instance is created and filled before the duplicate check, so a repeated id
            // builds an object that is then dropped.
            var equip = HUSingleton<EquipManager>.Instance.GetNewEquipInstance(eUserData.EquipBaseID);
            equip.SetUserOwner(this);
            equip.UserData.LoadUserData(eUserData);

            equip.UpdateFightAttri();

            // Duplicate ids are logged as errors and the stored equipment is kept unchanged.
            if (MyEquips.ContainsKey(eUserData.UserEquipID))
            {
                MMLogger.LogError("repeated user equip Id :" + eUserData.UserEquipID);
                return;
            }
            MyEquips.Add(eUserData.UserEquipID, equip);
        }

        /// <summary>
        /// 获得装备
        /// </summary>
        /// <param name="eUserDataList"></param>
        public void GainEquips(RepeatedField<Gamelogic.EquipUserData> eUserDataList)
        {
            // Calls GainEquip for each entry in order; a duplicate id skips only that one entry.
            for (int i = 0; i < eUserDataList.Count; i++)
            {
                GainEquip(eUserDataList[i]);
            }
        }

        /// <summary>
        /// 更新消耗品信息
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="nowNum"></param>
        public void UpdateItemInfo(int itemId, int nowNum)
        {


            // The previous count is read first so the events can report old and new values. A
            // missing key counts as 0.
            int originNum = ItemData.ContainsKey(itemId) ? ItemData[itemId] : 0;

            // A zero total removes the key so ItemData keeps only owned items; any other value,
            // including a negative one, is stored as given.
            if (nowNum == 0)
            {
                if (ItemData.ContainsKey(itemId))
                {
                    ItemData.Remove(itemId);
                }
            }
            else
            {
                if (ItemData.ContainsKey(itemId))
                {
                    ItemData[itemId] = nowNum;
                }
                else
                {

                    ItemData.Add(itemId, nowNum);
                }
            }
            // Events fire only on a real change. Example: 3 to 0 removes the key and casts both
            // events with (itemId, 3, 0); 5 to 5 casts nothing.
            if (originNum != nowNum)
            {
                //觸發物品數量變化消息
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new NewLogicItemChangeEventArgs(itemId, originNum, nowNum));
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)LogicMessage.LOGIC2UI_ITEM_NUM_CHANGE, EventReceiver.Logic2UI);
            }
        }

        /// <summary>
        /// 更新装备箱信息
        /// </summary>
        /// <param name="equipBoxId">装备箱ID</param>
        /// <param name="nowNum">现在装备箱的数量</param>
        public void UpdateEquipBoxInfo(int equipBoxId, int nowNum)
        {
            // Same add, overwrite or remove-on-zero rule as UpdateItemInfo, for equipment boxes.
            if (nowNum == 0)
            {
                if (EquipBoxData.ContainsKey(equipBoxId))
                {
                    EquipBoxData.Remove(equipBoxId);
                }
            }
            else
            {
                if (EquipBoxData.ContainsKey(equipBoxId))
                {
                    EquipBoxData[equipBoxId] = nowNum;
                }
                else
                {

                    EquipBoxData.Add(equipBoxId, nowNum);
                }
            }
            // Unlike UpdateItemInfo, this event is cast on every call, even when the count is
            // unchanged.
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int)LogicMessage.NEWLOGIC_ITEM_NUM_CHANGE, EventReceiver.NewLogic);
        }

        /// <summary>
        /// 更新英灵碎片宝箱信息
        /// </summary>
        /// <param name="petFragBoxId"></param>
        /// <param name="nowNum"></param>
        public void UpdatePetFragBoxInfo(int petFragBoxId, int nowNum)
        {
            // Same storage rule as the other counts; no event is cast for pet fragment boxes.
            if (nowNum == 0)
            {
                if (PetFragBoxData.ContainsKey(petFragBoxId))
                {
                    PetFragBoxData.Remove(petFragBoxId);
                }
            }
            else
            {
                if (PetFragBoxData.ContainsKey(petFragBoxId))
                {
                    PetFragBoxData[petFragBoxId] = nowNum;
                }
                else
                {

                    PetFragBoxData.Add(petFragBoxId, nowNum);
                }
            }
        }

        /// <summary>
        /// 更新挂机宝箱信息
        /// </summary>
        /// <param name="boxId"></param>
        /// <param name="nowNum"></param>
        public void UpdateHangUpBoxInfo(int boxId, int nowNum)
        {
            // Same storage rule; hang-up box changes cast no event.
            if (nowNum == 0)
            {
                if (HangUpBoxData.ContainsKey(boxId))
                {
                    HangUpBoxData.Remove(boxId);
                }
            }
            else
            {
                if (HangUpBoxData.ContainsKey(boxId))
                {
                    HangUpBoxData[boxId] = nowNum;
                }
                else
                {

                    HangUpBoxData.Add(boxId, nowNum);
                }
            }
        }

        /// <summary>
        /// 更新碎片信息
        /// </summary>
        /// <param name="fragId"></param>
        /// <param name="nowNum"></param>
        public void UpdateFragInfo(int fragId, int nowNum)
        {
            // Hero fragments follow UpdateItemInfo's rule: the previous count is kept so events
            // fire only on change.
            int originNum = FragData.ContainsKey(fragId) ? FragData[fragId] : 0;
            if (nowNum == 0)
            {
                if (FragData.ContainsKey(fragId))
                {
                    FragData.Remove(fragId);
                }
            }
            else
            {
                if (FragData.ContainsKey(fragId))
                {
                    FragData[fragId] = nowNum;
                }
                else
                {

                    FragData.Add(fragId, nowNum);
                }
            }

            // Both the NewLogic and the UI item-count events are cast, with no typed change
            // message.
            if (originNum != nowNum)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)LogicMessage.NEWLOGIC_ITEM_NUM_CHANGE, EventReceiver.NewLogic);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)LogicMessage.LOGIC2UI_ITEM_NUM_CHANGE, EventReceiver.Logic2UI);
            }
        }


        /// <summary>
        /// 更新英灵碎片信息
        /// </summary>
        /// <param name="petFragId"></param>
        /// <param name="nowNum"></param>
        public void UpdatePetFragInfo(int petFragId, int nowNum)
        {
            // Pet fragments are stored without casting any event, so callers that need a refresh
            // must trigger it themselves.
            if (nowNum == 0)
            {
                if (PetFragData.ContainsKey(petFragId))
                {
                    PetFragData.Remove(petFragId);
                }
            }
            else
            {
                if (PetFragData.ContainsKey(petFragId))
                {
                    PetFragData[petFragId] = nowNum;
                }
                else
                {

                    PetFragData.Add(petFragId, nowNum);
                }
            }
        }

        /// <summary>
        /// 更新共通数据-----通用方法
        /// </summary>
        /// <param name="goodDatas"></param>
        public void UpdateGoodDatas(RepeatedField<GoodData> goodDatas)
        {
            // Applies the entries in order; a later entry with the same type and id overwrites an
            // earlier one.
            for (int i = 0; i < goodDatas.Count; i++)
            {
                UpdateGoodData(goodDatas[i]);
            }
        }
        /// <summary>
        /// 更新共通数据----通用方法
        /// </summary>
        /// <param name="goodData"></param>
        public void UpdateGoodData(GoodData goodData)
        {
            // A null entry is skipped without error.
            if (goodData == null)
            {
                return;
            }
            // The ifs are independent rather than chained, but the types are distinct, so at most
            // one branch runs; other types change nothing.
            if ((UserGoodType)goodData.Type == UserGoodType.USER_GOOD_ITEM)//道具
            {
                UpdateItemInfo(goodData.TypeDetailID, goodData.Num);
            }
            if ((UserGoodType)goodData.Type == UserGoodType.USER_GOOD_FRAGMENT)//碎片
            {
                UpdateFragInfo(goodData.TypeDetailID, goodData.Num);
            }
            if ((UserGoodType)goodData.Type == UserGoodType.USER_GOOD_EQUIPMENT_BOX)//装备宝箱
            {
                UpdateEquipBoxInfo(goodData.TypeDetailID, goodData.Num);

            }
            if ((UserGoodType)goodData.Type == UserGoodType.USER_GOOD_PET_FRAGMENT)//英灵碎片
            {
                UpdatePetFragInfo(goodData.TypeDetailID, goodData.Num);
            }
            if ((UserGoodType)goodData.Type == UserGoodType.USER_GOOD_PET_FRAGMENT_BOX)//英灵碎片宝箱
            {
                UpdatePetFragBoxInfo(goodData.TypeDetailID, goodData.Num);

            }
            if ((UserGoodType)goodData.Type == UserGoodType.USER_GOOD_HANGUP_BOX)//挂机宝箱
            {
                UpdateHangUpBoxInfo(goodData.TypeDetailID, goodData.Num);
            }
        }

        /// <summary>
        /// 更新GetRewardList类型数据中的内容
        /// </summary>
        /// <param name="allReward"></param>
        public void UpdateGetRewardList(GetRewardList allReward)
        {
            // Diamond and gold are always overwritten from the reward message. Each goods list is
            // applied only when present.
            UpdateDiamond(allReward.Diamond);
            UpdateGold(allReward.Gold);

            // New equipment goes through GainEquips, so it is added as instances rather than
            // counted like goods.
            if (allReward.HeroFragmentData != null)
                UpdateGoodDatas(allReward.HeroFragmentData);

            if (allReward.ItemData != null)
                UpdateGoodDatas(allReward.ItemData);

            if (allReward.EquipUserData != null)
                GainEquips(allReward.EquipUserData);

            if (allReward.EquipBoxData != null)
                UpdateGoodDatas(allReward.EquipBoxData);

            if (allReward.PetFragmentBoxData != null)
                UpdateGoodDatas(allReward.PetFragmentBoxData);
            if (allReward.PetFragmentData != null)
                UpdateGoodDatas(allReward.PetFragmentData);
            if (allReward.StageSpBoxData != null)
                UpdateGoodDatas(allReward.StageSpBoxData);
        }

        /// <summary>
        /// 更新GetReward类型数据中的内容
        /// </summary>
        /// <param name="reward"></param>
        public void UpdateGetReward(Gamelogic.GetReward reward)
        {
            // Single-entry form of UpdateGetRewardList: each present field is applied through
            // UpdateGoodData or GainEquip.
            UpdateDiamond(reward.Diamond);
            UpdateGold(reward.Gold);
            if (reward.HeroFragmentData != null)
            {
                UpdateGoodData(reward.HeroFragmentData);
            }

            if (reward.EquipUserData != null)
            {
                GainEquip(reward.EquipUserData);
            }

            if (reward.ItemData != null)
            {
                UpdateGoodData(reward.ItemData);
            }

            if (reward.EquipBoxData != null)
            {
                UpdateGoodData(reward.EquipBoxData);
            }
            if (reward.PetFragmentBoxData != null)
            {
                UpdateGoodData(reward.PetFragmentBoxData);
            }
            if (reward.PetFragmentData != null)
            {
                UpdateGoodData(reward.PetFragmentData);
            }
            if (reward.StageSpBoxData != null)
            {
                UpdateGoodData(reward.StageSpBoxData);
            }
        }

        /// <summary>
        /// 更新UserExpData相关数据
        /// </summary>
        /// <param name="expData"></param>
        public void UpdateUserExpData(Gamelogic.UserExpData expData)
        {
            // Level goes first so its SDK and log calls see the new level before exp and diamond
            // change.
            UpdateLevel(expData.CurLevel);
            UpdateExp(expData.Exp);
            UpdateDiamond(expData.CurDiamond);
        }

        /// <summary>
        /// 更新UserMoneyData数据
        /// </summary>
        /// <param name="moneyData"></param>
        public void UpdateUserMoneyData(UserMoneyData moneyData)
        {
            // Gold and diamond events are each cast only when that value changed.
            UpdateGold(moneyData.Gold);
            UpdateDiamond(moneyData.Diamond);
        }


        /// <summary>
        /// 更新钻石数
        /// </summary>
        /// <param name="diamond"></param>
        public void UpdateDiamond(int diamond)
        {
            // The event fires only when the total differs from the stored one.
            var originNum = Diamond;
            Diamond = diamond;
            if (originNum != diamond)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)LogicMessage.LOGIC2UI_DIAMOND_CHANGE, EventReceiver.Logic2UI);
            }
        }

        /// <summary>
        /// 更新金币数
        /// </summary>
        /// <param name="gold"></param>
        /// <param name="ignoreEvent"></param>
        public void UpdateGold(double gold, bool ignoreEvent = false)
        {
            // ignoreEvent lets a caller set gold without the UI event; the value is stored either
            // way.
            var originNum = Gold;
            Gold = gold;

            if (originNum != gold && !ignoreEvent)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)LogicMessage.LOGIC2UI_GOLD_CHANGE, EventReceiver.Logic2UI);
            }
        }


        #endregion


        /// <summary>
        /// 更新人物形象数据
        /// </summary>
        /// <param name="pdData"></param>
        public void UpdatePersonalDisplayData(string pdData)
        {
            // Replaces MyPDData with the deserialized object on each call.
            MyPDData = MMJsonHelper.Deserialize<PersonalDisplayData>(pdData);
        }

        /// <summary>
        /// 更新可用的边框ID列表
        /// </summary>
        /// <param name="frameIds"></param>
        public void UpdateAvailableFrames(RepeatedField<int> frameIds)
        {
            // Replaces the list in the server's order.
            AvailableFrameIds.Clear();
            for (int i = 0; i < frameIds.Count; i++)
            {
                AvailableFrameIds.Add(frameIds[i]);
            }
        }

        public void UpdateUserPower()
        {
            // Sums Power over heroes in the ATTACK team only. Example: three attack heroes at 100,
            // 200 and 300 give 600; heroes outside that team add nothing.
            UserPower = 0;
            foreach (var heroInfo in MyHeroList)
            {
                if (heroInfo.CheckIsInTeam(TeamPosType.ATTACK))
                    UserPower += heroInfo.Power;
            }
        }

        #region 增删英雄

        public HeroInfo AddNewHero(UserHeroInfo userHeroInfo)
        {
            // The resonance flag is cleared on newly added heroes, so a new hero does not take the
            // shared resonance target until a resonance reload marks it.
            HeroInfo retHero = HUSingleton<HeroManager>.Instance.GetNewHeroInstance(userHeroInfo, this);
            if (retHero.UserData.IsResonance)
                retHero.UserData.IsResonance = false;
            MyHeroList.Add(retHero);
            return retHero;
        }

        public void RemoveHero(HeroInfo hero)
        {
            // Only removes a hero that is in the list, clearing its resonance flag first.
            if (MyHeroList.Contains(hero))
            {
                if (hero.UserData.IsResonance)
                    hero.UserData.IsResonance = false;
                MyHeroList.Remove(hero);
            }
        }

        public void RemoveHero(int heroUserId)
        {
            // Id-based variant: the lookup goes through GetHeroById, and an unknown id does
            // nothing.
            var hero = GetHeroById(heroUserId);
            if (hero != null)
            {
                if (hero.UserData.IsResonance)
                    hero.UserData.IsResonance = false;
                MyHeroList.Remove(hero);
            }
        }

        #endregion

        #region ------------判定条件------------
        /// <summary>
        /// 当前用户英雄容量是否还可以增加
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public bool IsHeroCapEnough(int num = 0)
        {
            // Strictly greater, so num is how many heroes are about to be added beyond one more.
            // Example: cap 50 and 48 heroes: num 1 gives 50 > 49, true; num 2 gives 50 > 50,
            // false, and shows the bag-full popup.
            if (HeroBagCap > MyHeroList.Count + num)
            {
                return true;
            }
            else
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)LogicMessage.TEXTPOPUP_NOT_HERO_BAG_CAP, EventReceiver.TextPopup);
                return false;
            }
        }

        /// <summary>
        /// 是否有足够的钻石
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public bool IsDiamondEnough(int num)
        {
            // Shows the insufficient-diamond popup as a side effect when it returns false, so
            // callers need no message of their own.
            if (Diamond < num)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)LogicMessage.TEXTPOPUP_INSUFFICIENT_DIAMOND, EventReceiver.TextPopup);
                return false;
            }
            else
                return true;
        }

        public bool IsGoldEnough(int num)
        {
            // Compares the double Gold with an int cost and shows a popup on failure.
            if (Gold < num)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)LogicMessage.TEXTPOPUP_INSUFFICIENT_GOLD, EventReceiver.TextPopup);
                return false;
            }
            else
                return true;
        }

        public bool IsItemEnough(int itemId, int needNum)
        {
            // On shortage a typed event carries the item's info from GoodDataManager so the
            // listener can say which item is missing.
            if (GetItemNum(itemId) < needNum)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new NotEnoughItemEventArgs(HUSingleton<GoodDataManager>.Instance.GetItemInfo(itemId)));
                return false;
            }
            return true;
        }

        public bool IsPetFragEnough(int fragId, int needNum)
        {
            // Reads PetFragData through GetPetFragNum; missing ids count as 0.
            if (GetPetFragNum(fragId) < needNum)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)LogicMessage.TEXTPOPUP_NOT_ENOUGH_PET_FRAG, EventReceiver.TextPopup);
                return false;
            }
            return true;
        }

        #endregion

        /// <summary>
        /// 返回一个存储图标ID和图标路径的字典 用于读取本地图像
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, string> GetIconPathDic()
        {
            // A fixed default icon id is added first so it is always present. Each hero template's
            // icon is then added once, and an id already present, including the default one, keeps
            // its first path.
            var retDic = new Dictionary<int, string>();
            //默认头像必须添加 用于无正确头像的替代
            retDic.Add(1101, HUSingleton<HeroManager>.Instance.GetUserIconPath(1101));
            //添加目前已有的所有头像
            foreach (var hero in MyHeroList)
            {
                var template = hero.HeroTemplate;
                if (!retDic.ContainsKey(template.IconId))
                {
                    retDic.Add(template.IconId, template.IconPath);
                }
            }
            return retDic;
        }

        #region --------------------------登陆时下发的UserConfig相关数据----------------------------------------------
        public void SaveConfig()
        {
            // LocalConfig is stored as JSON under the user id, so each account on the device keeps
            // its own settings.
            MMLib.PlayerPrefsX.SetString(Me.UserId, MMJsonHelper.Serialize(LocalConfig));
        }

        public void LoadConfig()
        {
            // Stored settings are used when present. Otherwise defaults are set: auto casting and
            // auto challenge off, speed 1, and the remaining fields left at UserConfig's own
            // defaults.
            if (MMLib.PlayerPrefsX.HasKey(UserId))
            {
                LocalConfig = MMJsonHelper.Deserialize<UserConfig>(MMLib.PlayerPrefsX.GetString(UserId));
            }
            else
            {
                LocalConfig = new UserConfig();
                LocalConfig.AutoCasting = false;
                LocalConfig.FightSpd = 1;
                LocalConfig.AutoChallenge = false;
            }
        }
        #endregion;



        /// <summary>
        /// 检查某项操作是不是可行
        /// </summary>
        /// <param name="operation"></param>
        /// <returns></returns>
        public bool IsOperationAvailable(UserGameOperation operation)
        {
            // Every operation is allowed while the fight module is available. Otherwise a grouped
            // message is shown and false is returned.
            if (IsFightModuleAvailable)
                return true;
            // Operations not listed fall to default and leave the message empty, but it is still
            // shown and false still returned.
            var msgStr = string.Empty;
            switch (operation)
            {
                case UserGameOperation.HERO_STAR_UP:
                    msgStr = LocalizationHelper.FormatString("Local_CS_Hypnus_49");
                    break;
                case UserGameOperation.CHANGE_STAGE_TEAM:
                    msgStr = LocalizationHelper.FormatString("Local_CS_Hypnus_50");
                    break;
                case UserGameOperation.FIGHT_STAGE_BOSS:
                case UserGameOperation.FIGHT_INSTANCE_BOSS:
                case UserGameOperation.FIGHT_TOWER:
                case UserGameOperation.FIGHT_ADV:
                case UserGameOperation.FIGHT_ARENA:
                case UserGameOperation.FIGHT_GUILD_BOSS:
                case UserGameOperation.FIGHT_GUILD_ARENA:
                case UserGameOperation.FIGHT_WARRIOR:
                case UserGameOperation.FIGHT_FORTRESS:
                    msgStr = LocalizationHelper.FormatString("Local_CS_Hypnus_51");
                    break;
                case UserGameOperation.HERO_LEVEL_UP:
                case UserGameOperation.HERO_RANK_UP:
                case UserGameOperation.PET_HALO_LEVEL_UP:
                case UserGameOperation.PET_TALENT_LEVEL_UP:
                case UserGameOperation.PET_STAR_UP:
                case UserGameOperation.PET_TAMER_LEVEL_UP:
                case UserGameOperation.PET_TALENT_WASH:
                    msgStr = LocalizationHelper.FormatString("Local_CS_Hypnus_87");
                    break;
                default:
                    break;
            }
            // One message call covers every case, so each branch only chooses the text.
            UIUtil.ShowShortMessage(msgStr);
            return false;
        }

        #region -------------战斗模块相关---------------

        /// <summary>
        /// Set true at login and reset by Terminate. SetFightModuleStatus changes it later and
        /// rechecks auto challenge.
        /// </summary>
        public bool IsFightModuleAvailable;
        /// <summary>
        /// Guards against sending a second challenge request while one is outstanding; set true by
        /// CheckAutoChallenge and cleared by Terminate.
        /// </summary>
        public bool IsRequestingChallenge;

        public void SetFightModuleStatus(bool isAvailable)
        {
            MMLogger.Log("设置战斗模块状态为" + isAvailable);
            // Acts only on a real change. The auto-challenge check runs on every change, but it
            // returns at once when the module was just disabled.
            if (IsFightModuleAvailable != isAvailable)
            {
                IsFightModuleAvailable = isAvailable;
                CheckAutoChallenge();
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)LogicMessage.LOGIC2UI_FIGHT_AVAILABE_CHANGE, EventReceiver.Logic2UI);
            }
        }

        public void CheckAutoChallenge()
        {
            // Requires LocalConfig to be loaded; auto challenge must be on and fighting available.
            if (!LocalConfig.AutoChallenge || !IsFightModuleAvailable)
                return;
            // A request is sent only when the level and wait limits pass and none is already
            // outstanding; the flag is set before the request goes out.
            if (CheckChallengeLimit() && !IsRequestingChallenge)
            {
                IsRequestingChallenge = true;
                MMLogger.Log("尝试自动挑战");
                CS2GSHandler.ReqChallengeStageBoss();
            }
        }

        /// <summary>
        /// Both limits must hold. Example: level 10 on a stage with LvLimit 12 fails whatever the
        /// time; level 12 passes once ServerTime reaches NextChallengeTime.
        /// </summary>
        public bool CheckChallengeLimit()
        {
            //关卡限制
            var triggleUpdate = Level >= HUSingleton<StageManager>.Instance.GetStageInfoById(CurStageId).LvLimit;
            //间隔时间限制
            var intervalEnough = HUSingleton<ScheduleManager>.Instance.ServerTime >= NextChallengeTime;
            return triggleUpdate && intervalEnough;
        }

        public void UpdateChallengeTimeStatus()
        {
            // Example: StageStartTime 1000 and PrepareTime 30 give NextChallengeTime 1030.
            NextChallengeTime = StageStartTime + HUSingleton<StageManager>.Instance.GetStageInfoById(CurStageId).PrepareTime;
            // A timer is added only while the wait has not passed and no schedule with this name
            // exists. If one exists it keeps its own time. When it fires it calls
            // CheckAutoChallenge.
            if (HUSingleton<ScheduleManager>.Instance.ServerTime < NextChallengeTime && !HUSingleton<ScheduleManager>.Instance.ContainSchedule("ChallengeTimeCheck"))
            {
                ScheduleInfo cInfo = new ScheduleInfo();
                cInfo.ScheduleName = "ChallengeTimeCheck";
                cInfo.STime = NextChallengeTime;
                cInfo.ArriveAction = CheckAutoChallenge;
                HUSingleton<ScheduleManager>.Instance.AddSchedule(cInfo);
            }
        }
        /// <summary>
        /// 强行关闭自动挑战
        /// </summary>
        public void CloseAutoChallenge()
        {
            // Only acts when auto challenge is on: it turns it off, saves, and tells the UI.
            if (LocalConfig.AutoChallenge)
            {
                LocalConfig.AutoChallenge = false;
                SaveConfig();
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)LogicMessage.LOGIC2UI_AUTO_CHALLENGE_CHANGE, EventReceiver.Logic2UI);
            }
        }

        /// <summary>
        /// 玩家切换自动挑战状态
        /// </summary>
        public void SwitchAutoChallenge()
        {
            // The new state is saved at once. Turning it on immediately tries a challenge; turning
            // it off sends nothing.
            LocalConfig.AutoChallenge = !LocalConfig.AutoChallenge;
            SaveConfig();
            if (LocalConfig.AutoChallenge)
            {
                CheckAutoChallenge();
            }
        }

        /// <summary>
        /// 玩家切换自动释放大招状态
        /// </summary>
        public void SwitchAutoCasting()
        {
            LocalConfig.AutoCasting = !LocalConfig.AutoCasting;
            SaveConfig();
        }

        /// <summary>
        /// 玩家切换战斗速度
        /// </summary>
        public void SwitchFightSpd()
        {
            // Toggles between 1 and 2; any other stored speed becomes 1.
            if (LocalConfig.FightSpd == 1)
            {
                LocalConfig.FightSpd = 2;
            }
            else
            {
                LocalConfig.FightSpd = 1;
            }
            SaveConfig();
        }

        public void SwitchArenaFastFightStatus()
        {
            // Each fast-fight toggle flips one LocalConfig flag and saves immediately, so the
            // choice persists per user id.
            LocalConfig.ArenaFastFight = !LocalConfig.ArenaFastFight;
            SaveConfig();
        }
        public void SwitchTowerFastFightStatus()
        {
            LocalConfig.TowerFastFight = !LocalConfig.TowerFastFight;
            SaveConfig();
        }
        public void SwitchWarriorFastFightStatus()
        {
            LocalConfig.WarriorFastFight = !LocalConfig.WarriorFastFight;
            SaveConfig();
        }
        public void SwitchAdvFastFightStatus()
        {
            LocalConfig.AdvFastFight = !LocalConfig.AdvFastFight;
            SaveConfig();
        }
        public void SwitchGuildBossFastFightStatus()
        {
            LocalConfig.GuildBossFastFight = !LocalConfig.GuildBossFastFight;
            SaveConfig();
        }
        public void SwitchSeniorArenaFastFightStatus()
        {
            LocalConfig.SeniorArenaFastFight = !LocalConfig.SeniorArenaFastFight;
            SaveConfig();
        }

        /// <summary>
        /// 玩家选择不再提示
        /// </summary>
        public void DisableRating()
        {
            // Only sets the flag and saves; nothing here turns it back off.
            LocalConfig.DisableReqRating = true;
            SaveConfig();
        }
        #endregion

        #region -----------------------英灵相关方法-------------------------

        //对指定的英灵升级光环
        public void UpdatePetHalo(int petBaseId, int haloIndex, int newLevel)
        {
            // Pets are matched by template BaseId. An unknown id is ignored, and attributes are
            // recalculated after the halo change.
            var p = MyPetList.FindInternal(pet => pet.Template.BaseId == petBaseId);
            if (p != null)
            {
                p.UpdateHaloLevel(newLevel, haloIndex);

                p.UpdateAttri();
            }
        }

        //对指定的英灵升级天赋
        public void UpdatePetTalent(int petBaseId, int talentUId, int newLevel)
        {
            // Updates only the talent level; unlike UpdatePetHalo, no attribute recalculation is
            // called here.
            var p = MyPetList.FindInternal(pet => pet.Template.BaseId == petBaseId);
            if (p != null)
            {
                p.UpdateTalentLevel(newLevel, talentUId);
            }
        }

        //对指定的英灵重置天赋
        public void ResetPetTalents(int petBaseId, RepeatedField<PetTalentData> talentData)
        {
            // Passes the server's talent list to the pet, which replaces its talents.
            var p = MyPetList.FindInternal(pet => pet.Template.BaseId == petBaseId);
            if (p != null)
            {
                p.ResetTalents(talentData);
            }
        }

        /// <summary>
        /// Missing ids count as 0, matching the remove-on-zero rule of UpdatePetFragInfo.
        /// </summary>
        public int GetPetFragNum(int petId)
        {
            if (PetFragData.ContainsKey(petId))
            {
                return PetFragData[petId];
            }

            return 0;
        }

        /// <summary>
        /// Set from the login home data and later through UpdateTamerLevel.
        /// </summary>
        public int TamerLevel { get; private set; }

        public void UpdateTamerLevel(int newLevel)
        {
            TamerLevel = newLevel;
        }

        /// <summary>
        /// Free hero slots, computed on each read; it can be negative if the hero count exceeds the
        /// cap.
        /// </summary>
        public int LeftHeroCap { get { return HeroBagCap - MyHeroList.Count; } }

        /// <summary>
        /// 更新单个英灵的数据
        /// </summary>
        /// <param name="petData"></param>
        public void UpdateOnePet(UserPetInfo petData)
        {
            // Only updates pets already in MyPetList. It applies star, replaces talents, sets halo
            // levels by list index, then recalculates; an unknown BaseId is ignored.
            var petInfo = MyPetList.FindInternal(p => p.Template.BaseId == petData.PetBaseId);
            if (petInfo != null)
            {
                petInfo.UserData.Star = petData.Star;
                petInfo.ResetTalents(petData.TalentList);
                // The halo index is the position in the server list, so entry i sets halo i.
                for (int i = 0; i < petData.HaloLevelList.Count; i++)
                {
                    petInfo.UpdateHaloLevel(petData.HaloLevelList[i], i);
                }
                petInfo.UpdateAll();
            }
        }

        /// <summary>
        /// 用于当前的用户是否有足够的强化英雄的素材
        /// </summary>
        public int HeroLevelUpItem
        {
            get
            {
                // This and the counter properties below read one ItemData key from
                // AllSpItemDetailID and return 0 when the item is not owned.
                var nowNum = 0;
                if (ItemData.ContainsKey((int)AllSpItemDetailID.HERO_LEVEL_UP_ITEM))
                {
                    nowNum = ItemData[(int)AllSpItemDetailID.HERO_LEVEL_UP_ITEM];
                }

                return nowNum;
            }
        }

        /// <summary>
        /// 提升英雄品阶素材
        /// </summary>>
        public int HeroRankUpItem
        {
            get
            {
                var nowNum = 0;
                if (ItemData.ContainsKey((int)AllSpItemDetailID.HERO_RANK_UP_ITEM))
                {
                    nowNum = ItemData[(int)AllSpItemDetailID.HERO_RANK_UP_ITEM];
                }

                return nowNum;
            }
        }

        /// <summary>
        /// 英雄抽卡券
        /// </summary>
        public int HeroRecruitTickets
        {
            get
            {
                var nowNum = 0;
                if (ItemData.ContainsKey((int)AllSpItemDetailID.HERO_RECRUIT_TICKET))
                {
                    nowNum = ItemData[(int)AllSpItemDetailID.HERO_RECRUIT_TICKET];
                }

                return nowNum;
            }
        }


        /// <summary>
        /// 当前好友币数量
        /// </summary>
        public int FriendCoin
        {
            get
            {
                var nowNum = 0;
                if (ItemData.ContainsKey((int)AllSpItemDetailID.FRIEND_COIN))
                {
                    nowNum = ItemData[(int)AllSpItemDetailID.FRIEND_COIN];
                }

                return nowNum;
            }
        }

        /// <summary>
        /// 当前高级召唤卷数量
        /// </summary>
        public int AdvanSummonTicket
        {
            get
            {
                var nowNum = 0;
                if (ItemData.ContainsKey((int)AllSpItemDetailID.ADVAN_SUMMON_TICKET))
                {
                    nowNum = ItemData[(int)AllSpItemDetailID.ADVAN_SUMMON_TICKET];
                }
                return nowNum;
            }
        }

        /// <summary>
        /// 当前试炼塔票据数量
        /// </summary>
        public int TrainTowerTicket
        {
            get
            {
                var nowNum = 0;
                if (ItemData.ContainsKey((int)AllSpItemDetailID.TRAIN_TOWER_TICKET))
                {
                    nowNum = ItemData[(int)AllSpItemDetailID.TRAIN_TOWER_TICKET];
                }
                return nowNum;
            }
        }

        /// <summary>
        /// 当前神坛神币数量
        /// </summary>
        public int AltarCoin
        {
            get
            {
                var nowNum = 0;
                if (ItemData.ContainsKey((int)AllSpItemDetailID.ALTAR_COIN))
                {
                    nowNum = ItemData[(int)AllSpItemDetailID.ALTAR_COIN];
                }
                return nowNum;
            }
        }

        /// <summary>
        /// 当前竞技场勋章数量
        /// </summary>
        public int ArenaCoin
        {
            get
            {
                var nowNum = 0;
                if (ItemData.ContainsKey((int)AllSpItemDetailID.ARENA_COIN))
                {
                    nowNum = ItemData[(int)AllSpItemDetailID.ARENA_COIN];
                }
                return nowNum;
            }
        }

        /// <summary>
        /// 当前公会积分数量
        /// </summary>
        public int GuildCoin
        {
            get
            {
                var nowNum = 0;
                if (ItemData.ContainsKey((int)AllSpItemDetailID.GUILD_COIN))
                {
                    nowNum = ItemData[(int)AllSpItemDetailID.GUILD_COIN];
                }
                return nowNum;
            }
        }

        /// <summary>
        /// 当前竞技场票数量
        /// </summary>
        public int ArenaTicket
        {
            get
            {
                var nowNum = 0;
                if (ItemData.ContainsKey((int)AllSpItemDetailID.ARENA_TICKET))
                {
                    nowNum = ItemData[(int)AllSpItemDetailID.ARENA_TICKET];
                }
                return nowNum;
            }
        }


        /// <summary>
        /// 当前王国任务券数量
        /// </summary>
        public int KingTaskTicket
        {
            get
            {
                var nowNum = 0;
                if (ItemData.ContainsKey((int)AllSpItemDetailID.KING_TASK_TICKET))
                {
                    nowNum = ItemData[(int)AllSpItemDetailID.KING_TASK_TICKET];
                }
                return nowNum;
            }
        }

        /// <summary>
        /// 当前金钥匙数量
        /// </summary>
        public int GoldKey
        {
            get
            {
                var nowNum = 0;
                if (ItemData.ContainsKey((int)AllSpItemDetailID.GOLD_KEY))
                {
                    nowNum = ItemData[(int)AllSpItemDetailID.GOLD_KEY];
                }
                return nowNum;
            }
        }

        /// <summary>
        /// 当前银钥匙数量
        /// </summary>
        public int SilverKey
        {
            get
            {
                var nowNum = 0;
                if (ItemData.ContainsKey((int)AllSpItemDetailID.SILVER_KEY))
                {
                    nowNum = ItemData[(int)AllSpItemDetailID.SILVER_KEY];
                }
                return nowNum;
            }
        }

        /// <summary>
        /// 当前剧毒混沌玉数量
        /// </summary>
        public int SpeJewel
        {
            get
            {
                var nowNum = 0;
                if (ItemData.ContainsKey((int)AllSpItemDetailID.SPE_JEWEL))
                {
                    nowNum = ItemData[(int)AllSpItemDetailID.SPE_JEWEL];
                }
                return nowNum;
            }
        }

        /// <summary>
        /// 当前祈愿结晶数量
        /// </summary>
        public int WishCrystal
        {
            get
            {
                var nowNum = 0;
                if (ItemData.ContainsKey((int)AllSpItemDetailID.WISH_CRYSTAL))
                {
                    nowNum = ItemData[(int)AllSpItemDetailID.WISH_CRYSTAL];
                }
                return nowNum;
            }
        }

        /// <summary>
        /// 当前祈愿精粹数量
        /// </summary>
        public int WishEssence
        {
            get
            {
                var nowNum = 0;
                if (ItemData.ContainsKey((int)AllSpItemDetailID.WISH_ESSENCE))
                {
                    nowNum = ItemData[(int)AllSpItemDetailID.WISH_ESSENCE];
                }
                return nowNum;
            }
        }

        /// <summary>
        /// 当前神秘药剂数量
        /// </summary>
        public int MysteryPotion
        {
            get
            {
                var nowNum = 0;
                if (ItemData.ContainsKey((int)AllSpItemDetailID.MYSTERY_POTION))
                {
                    nowNum = ItemData[(int)AllSpItemDetailID.MYSTERY_POTION];
                }
                return nowNum;
            }
        }

        /// <summary>
        /// 当前命运之石数量
        /// </summary>
        public int FateStone
        {
            get
            {
                var nowNum = 0;
                if (ItemData.ContainsKey((int)AllSpItemDetailID.FATE_STONE))
                {
                    nowNum = ItemData[(int)AllSpItemDetailID.FATE_STONE];
                }
                return nowNum;
            }
        }

        /// <summary>
        /// 幸福三叶草
        /// </summary>
        public int LuckyClover
        {
            get
            {
                var nowNum = 0;
                if (ItemData.ContainsKey((int)AllSpItemDetailID.LUCKY_CLOVER))
                {
                    nowNum = ItemData[(int)AllSpItemDetailID.LUCKY_CLOVER];
                }
                return nowNum;
            }
        }

        /// <summary>
        /// 战意结晶 - 战意signIn
        /// </summary>
        public int WarriorStone
        {
            get
            {
                var nowNum = 0;
                // TryGetValue overwrites nowNum with 0 when the key is missing, so the initial
                // value does not matter.
                ItemData.TryGetValue((int)AllSpItemDetailID.WARRIOR_STONE, out nowNum);
                return nowNum;
            }
        }

        /// <summary>
        /// 魔铸结晶 - 魔铸 signIn
        /// </summary>
        public int EquipStone
        {
            get
            {
                var nowNum = 0;
                ItemData.TryGetValue((int)AllSpItemDetailID.EQUIP_STONE, out nowNum);
                return nowNum;
            }
        }

        /// <summary>
        /// 装备洗练水 - 洗练signIn
        /// </summary>
        public int EquipRebuildWater
        {
            get
            {
                var nowNum = 0;
                ItemData.TryGetValue((int)AllSpItemDetailID.EQUIP_REBUILD_WATER, out nowNum);
                return nowNum;
            }
        }

        /// <summary>
        /// 英雄重生石
        /// </summary>
        public int HeroRebirthStone
        {
            get
            {
                var nowNum = 0;
                ItemData.TryGetValue((int)AllSpItemDetailID.HERO_REBIRTH_STONE, out nowNum);
                return nowNum;
            }
        }


        /// <summary>
        /// 末日要塞门票
        /// </summary>
        public int FortressTicket
        {
            get
            {
                var nowNum = 0;
                ItemData.TryGetValue((int)AllSpItemDetailID.FORTRESS_TICKET, out nowNum);
                return nowNum;
            }
        }

        /// <summary>
        /// 英灵光环升级素材
        /// </summary>
        public int PetHaloUpItem
        {
            get
            {
                var nowNum = 0;
                ItemData.TryGetValue((int)AllSpItemDetailID.PET_HALO_UP_ITEM, out nowNum);
                return nowNum;
            }
        }

        /// <summary>
        /// 英灵天赋升级素材
        /// </summary>
        public int PetTalentUpItem
        {
            get
            {
                var nowNum = 0;
                ItemData.TryGetValue((int)AllSpItemDetailID.PET_TALENT_UP_ITEM, out nowNum);
                return nowNum;
            }
        }

        /// <summary>
        /// 英灵天赋洗练素材
        /// </summary>
        public int PetTalentWashItem
        {
            get
            {
                var nowNum = 0;
                ItemData.TryGetValue((int)AllSpItemDetailID.PET_TALENT_WASH_ITEM, out nowNum);
                return nowNum;
            }
        }

        /// <summary>
        /// 高级祈愿结晶
        /// </summary>
        public int AdvancedWishCrystal
        {
            get
            {
                var nowNum = 0;
                ItemData.TryGetValue((int)AllSpItemDetailID.ADVANCED_WISH_CRYSTAL, out nowNum);
                return nowNum;
            }
        }

        /// <summary>
        /// 御兽升级消耗素材
        /// </summary>
        public int TamerUpItem
        {
            get
            {
                var nowNum = 0;
                ItemData.TryGetValue((int)AllSpItemDetailID.PET_TAMER_UP_ITEM, out nowNum);
                return nowNum;
            }
        }

        public int HeroEngravingUpItem
        {
            get
            {
                var nowNum = 0;
                ItemData.TryGetValue((int)AllSpItemDetailID.HERO_ENGRAVING_UP_ITEM, out nowNum);
                return nowNum;
            }
        }


        public int MineLevelUpItem
        {
            get
            {
                var nowNum = 0;
                ItemData.TryGetValue((int)AllSpItemDetailID.MINE_LEVEL_UP_ITEM, out nowNum);
                return nowNum;
            }
        }

        public int BagUnlockItem
        {
            get
            {
                var nowNum = 0;
                ItemData.TryGetValue((int)AllSpItemDetailID.BAG_UNLOCK_ITEM, out nowNum);
                return nowNum;
            }
        }

        public void SetPetBattleData(TeamPosType teamType, int petBaseId)
        {
            // The indexer adds or replaces, so each team type holds at most one pet BaseId.
            PetInBattleData[(int)teamType] = petBaseId;
        }

        public void SetPetBattleData(int teamType, int petBaseId)
        {
            PetInBattleData[teamType] = petBaseId;
        }

        /// <summary>
        /// Returns -1 when no pet is set for the team; GetPetBattleInfo treats -1 as no pet.
        /// </summary>
        public int GetPetBattleData(TeamPosType teamType)
        {
            int type = (int)teamType;
            if (PetInBattleData.ContainsKey(type))
                return PetInBattleData[type];
            else
                return -1;
        }

        public PetInfo GetPetBattleInfo(TeamPosType teamType)
        {
            // The stored BaseId is looked up in MyPetList, so the result depends on the pets
            // created at login.
            var petId = GetPetBattleData(teamType);
            if (petId == -1)
                return null;
            return MyPetList.FindInternal(p => p.Template.BaseId == petId);
        }

        #endregion

        #region----------------------特权勋章相关-------------

        /// <summary>
        /// Replaced at login with the initial list from PrivilegeCenter, then updated from the
        /// server's VIP card list.
        /// </summary>
        public List<UserPbData> UserPrivilegeBadgeData;//的玩家的勋章数据

        /// <summary>
        /// Bit mask built by UpdatePrivilegeBadgeValue from the bonus types of all badges above
        /// level 0.
        /// </summary>
        public int UserPbExtraValue;
        /// <summary>
        /// 特权勋章升级处理
        /// </summary>
        /// <param name="cardData"></param>
        public bool UpdatePrivilegeBadgeData(VipCardType cardData)
        {
            // Expects a badge entry with this card type to exist in the list; it copies level and
            // exp and then recomputes the bonus mask.
            var originData = UserPrivilegeBadgeData.FindInternal(t => t.PbId == cardData.CardType);
            int oldLevel = originData.PbLevel;
            originData.PbLevel = cardData.CardLevel;
            originData.PbExpValue = cardData.AllExp;

            UpdatePrivilegeBadgeValue();
            // Returns true only when the level went up. Example: 2 to 3 gives true; same level
            // with more exp gives false.
            return oldLevel < cardData.CardLevel;
        }

        /// <summary>
        /// 更新特权勋章的额外属性
        /// </summary>
        public void UpdatePrivilegeBadgeValue()
        {
            // Recomputed from scratch so bonuses from lowered or removed badges drop out.
            UserPbExtraValue = 0;

            for (int i = 0; i < UserPrivilegeBadgeData.Count; i++)
            {
                var pb = UserPrivilegeBadgeData[i];
                if (pb.PbLevel > 0)
                {
                    var pbInfo = HUSingleton<PrivilegeCenter>.Instance.GetPbInfo(pb.PbId);

                    // Badge levels start at 1 and ItemGroup is indexed from 0, so level 3 reads
                    // ItemGroup[2]; level 0 badges are skipped above.
                    var pbItemInfo = HUSingleton<PrivilegeCenter>.Instance.GetPbItemInfo(pbInfo.ItemGroup[pb.PbLevel - 1]);

                    // Bonus types are ORed together. Example: badges with bonus values 1 and 4
                    // give a mask of 5.
                    UserPbExtraValue |= pbItemInfo.ExtraBonusType;
                }
            }
        }

        public bool HasPbExtraPrivilege(PbExtraBonusType bonusType)
        {
            // A bonus counts if the version config enables it for everyone or the user's badge
            // mask holds it.
            var isOpen = GameConfig.VersionConfig.PbExtraBonusOpenValue.ContainsBit((int)bonusType);

            var bHas = (UserPbExtraValue.ContainsBit((int)bonusType));
            // Non-short-circuit OR of two bools, so both checks always run; the result is true if
            // either holds.
            return isOpen | bHas;
        }
        #endregion

        //用于记录登录服务器时候需要闯关的验证
        public string StageSign
        {
            get
            {
                // Example: level 5 on stage 20 gives 5 * 20 + 123 = 223, and the string "223" is
                // hashed.
                var signStr = (Level * CurStageId + 123).ToString();
                return GetMd5(signStr);
            }
        }

        string GetMd5(string str)
        {
            // MD5 of the string's UTF-8 bytes.
            var md5 = System.Security.Cryptography.MD5.Create();
            var encoding = System.Text.Encoding.UTF8;
            var hashAlgorithm = (System.Security.Cryptography.HashAlgorithm)md5;

            var bytes = encoding.GetBytes(str);

            var hash = hashAlgorithm.ComputeHash(bytes);
            var sb = new System.Text.StringBuilder();
            foreach (var b in hash)
            {
                // Each hash byte becomes two hex digits, so the 16-byte digest gives 32
                // characters.
                sb.Append(b.ToString("X2"));
            }
            // X2 writes uppercase hex, so the result is lowered to give a lowercase string.
            return sb.ToString().ToLower();
        }



        /// <summary>
        /// 初始化英灵数据
        /// </summary>
        /// <param name="loginData"></param>
        void InitializePetData(Gamelogic.ResLogin loginData)
        {
            // Builds the full pet list from PetManager, then overlays the server's data for each
            // owned pet through UpdateOnePet.
            MyPetList = HUSingleton<PetManager>.Instance.CreateAllInitPetInfo(this);

            PetFragData.Clear();
            for (int i = 0; i < loginData.MyPetFragmentDataList.Count; i++)
            {
                var goodData = loginData.MyPetFragmentDataList[i];
                // Uses Add after clearing, so a repeated fragment id in the login list throws
                // ArgumentException.
                PetFragData.Add(goodData.TypeDetailID, goodData.Num);
            }

            PetFragBoxData.Clear();
            for (int i = 0; i < loginData.MyPetFragmentBoxDataList.Count; i++)
            {
                var goodData = loginData.MyPetFragmentBoxDataList[i];
                PetFragBoxData.Add(goodData.TypeDetailID, goodData.Num);
            }

            // Runs after MyPetList is assigned, because UpdateOnePet looks pets up there.
            for (int i = 0; i < loginData.MyPetList.Count; i++)
            {
                var petData = loginData.MyPetList[i];
                UpdateOnePet(petData);
            }

            // Team assignments use the int overload, keyed by the server's team type.
            for (int i = 0; i < loginData.PetAttackDataList.Count; i++)
            {
                var petInBattleData = loginData.PetAttackDataList[i];
                SetPetBattleData(petInBattleData.TeamType, petInBattleData.AttackPetId);
            }

            // Taken from the login home data.
            TamerLevel = loginData.HomeData.ZooLevel;
        }

        /// <summary>
        /// 初始化用户勋章数据
        /// </summary>
        /// <param name="loginData"></param>
        void InitializeUserPbData(Gamelogic.ResLogin loginData)
        {
            // The list is replaced even when no VIP cards arrive, so each badge starts at its
            // initial data.
            UserPrivilegeBadgeData = HUSingleton<PrivilegeCenter>.Instance.CreateUserInitPbData();

            // The mask is recomputed only inside this branch, after all cards are copied in.
            if (loginData.VipCardList != null)
            {
                //更新至用户数据
                for (int i = 0; i < loginData.VipCardList.Count; i++)
                {
                    var cardInfo = loginData.VipCardList[i];
                    var originData = UserPrivilegeBadgeData.FindInternal(t => t.PbId == cardInfo.CardType);
                    originData.PbLevel = cardInfo.CardLevel;
                    originData.PbExpValue = cardInfo.AllExp;
                }

                UpdatePrivilegeBadgeValue();
            }
        }

        /// <summary>
        /// 更新所有共鸣英雄的共鸣数据
        /// </summary>
        public void UpdateAllHeroResonanceData(int level, int rank)
        {
            // Stores the new target and pushes it into every hero flagged IsResonance,
            // recalculating attributes; heroes without the flag are untouched.
            UpdateResonanceData(level, rank);
            var heroes = MyHeroList.FindAllInternal(h => h.UserData.IsResonance);
            for (int i = 0; i < heroes.Count; i++)
            {
                heroes[i].UpdateResonanceData(Me.ResonanceLevel, Me.ResonanceRank);
                heroes[i].UpdateAttri();
            }
        }

        /// <summary>
        /// 重新设置共鸣信息
        /// </summary>
        /// <param name="resonanceInfo"></param>
        public void ReloadAllHeroResonanceData(UserResonanceInfo resonanceInfo)
        {
            // Full resync from a server resonance message: store the target, reload the currently
            // flagged heroes, then flag and set up each hero in the server list.
            UpdateResonanceData(resonanceInfo.ResonancedTargetLevel, resonanceInfo.ResonancedTargetRank);
            var heroes = MyHeroList.FindAllInternal(h => h.UserData.IsResonance);
            for (int i = 0; i < heroes.Count; i++)
            {
                // Reloads each already flagged hero with the new values before the server list is
                // applied.
                heroes[i].ReloadResonanceData(Me.ResonanceLevel, Me.ResonanceRank, false);
            }

            // Listed heroes are flagged, given their real rank and level data and the shared
            // target, then recalculated; unknown ids are only logged.
            for (int i = 0; i < resonanceInfo.ResonanceHeroUserIDList.Count; i++)
            {
                var hero = Me.GetHeroById(resonanceInfo.ResonanceHeroUserIDList[i]);
                if (hero != null)
                {
                    hero.UserData.IsResonance = true;
                    hero.SetRealRankLevelData();
                    hero.UpdateResonanceData(ResonanceLevel, ResonanceRank);
                    hero.UpdateAllInfo();
                }
                else
                {
                    MMLogger.Log("未找到英雄  id:" + resonanceInfo.ResonanceHeroUserIDList[i]);
                }
            }
        }
    }

}
