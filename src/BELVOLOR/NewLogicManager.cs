/*
 * Keeps red-dot flags for several UI modules and tells the UI when one of them changes. Initialize
 * subscribes to the "NewLogic" channel and computes every flag once. After that,
 * HandleNewLogicMessage recomputes only the flags tied to the incoming message id or changed item
 * id. Each Update method saves the old flag and recomputes it from User.Me data, from a status int
 * in GS2CSHandler.BlackBoard, or from CommonConfig unlock checks. It casts an event on
 * "NewLogic2UI" only when the value differs from the saved one. A status of 1 sets a flag, while a
 * status of 3 adds a named schedule once, and that schedule asks the server for the red dot again
 * when its time comes.
 */
using UnityEngine;
using System.Collections.Generic;
using MMLib;

namespace BELVOLOR
{
    public class NewLogicManager : HUSingleton<NewLogicManager>
    {

        /// <summary>
        /// These values are cast to int and passed to CS2GSHandler.ReqRedDot when a countdown
        /// schedule fires, so they tell the server which module to report on again.
        /// </summary>
        public enum  ModuleNewType
        {
           PUB=1,
           KINGTASK=2,
           SUMMON=3,
           DAILY_SIGN=4,
           GOLD_GET_SIGN=5,
           FORTRESS = 6,
           WEEKLY_SIGN = 7,
        }

        /// <summary>
        /// Item ids whose change rechecks a badge.
        /// </summary>
        enum ItemType
        {
            /// <summary>
            /// Each member aliases a User.AllSpItemDetailID value, so it can be compared directly
            /// with the ItemId of an ItemChange message.
            /// </summary>
            Summon = User.AllSpItemDetailID.ADVAN_SUMMON_TICKET,
            Hero = User.AllSpItemDetailID.HERO_RECRUIT_TICKET,
            Fortress = User.AllSpItemDetailID.FORTRESS_TICKET,
            Arena = User.AllSpItemDetailID.ARENA_TICKET,
            WarriorStone = User.AllSpItemDetailID.WARRIOR_STONE,
            PetTickets = User.AllSpItemDetailID.PET_TAMER_UP_ITEM,
        }


        /// <summary>
        /// Call this before relying on the flags. Every flag starts false, so any flag that
        /// computes to true on this first pass casts its UI event right away.
        /// </summary>
        public void Initialize ()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleNewLogicMessage, "NewLogic");

            UpdateAll();
        }

        /// <summary>
        /// Runs every updater in turn. Each one casts only its own event, and only if its own flag
        /// changed.
        /// </summary>
        void UpdateAll()
        {
            UpdateNewFragment();
            UpdateNewEquipBox();
            UpdatePub();
            UpdateKingTask();
            UpdateFortressNew();
            UpdateSummon();
            UpdateDailySign();
            UpdateGoldGetSign();
            UpdateArenaBattleNew();
            UpdateWarriorArenaNew();
            UpdateTamerNew();
            UpdateWeeklySignNew();
        }


        #region 英雄碎片
        /// <summary>
        /// True when at least one hero's fragment count has reached that hero's required FragCount.
        /// </summary>
        public bool NewFragment { get; private set; }
        public void UpdateNewFragment()
        {
            //更新红点
            bool lastValue = NewFragment;
            NewFragment = false;
            int key;
            // Stops at the first match, for example a count of 30 against a FragCount of 30. An
            // empty FragData leaves the flag false.
            foreach(KeyValuePair<int,int> pair in User.Me.FragData)
            {
                key = pair.Key;
                if (pair.Value >= GoodDataManager.Instance.GetFragInfo(key).FragCount)
                {
                    NewFragment = true;
                    break;
                }

            }
            if(lastValue!=NewFragment)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)NewLogicManager2UIEventArgs.EventType.Fragment, "NewLogic2UI");
            }

        }
        #endregion

        #region 遗物宝箱
        /// <summary>
        /// True while EquipBoxData holds any entries.
        /// </summary>
        public bool NewEquipBox { get; private set; }

        public void UpdateNewEquipBox()
        {
            bool lastValue = NewEquipBox;
            NewEquipBox = User.Me.EquipBoxData.Count>0;
            if (lastValue != NewEquipBox)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)NewLogicManager2UIEventArgs.EventType.EquipBox, "NewLogic2UI");
            }

        }
        #endregion


        #region 酒馆招募
        /// <summary>
        /// Set by server status 1 or by holding any hero recruit tickets.
        /// </summary>
        public bool NewPubHero { get; private set; }
        void UpdatePub()
        {
            bool lastValue = NewPubHero;
            // The server status for this module arrives through the shared blackboard under
            // "PubRDStatus".
            int blackBoard= GS2CSHandler.BlackBoard.GetInt("PubRDStatus");

            NewPubHero = blackBoard==1;

            if(blackBoard==3)//需要执行倒计时
            {
                // The name check keeps at most one pending schedule, so repeated updates while the
                // status stays at 3 do not stack duplicate re-requests.
                if(!HUSingleton<ScheduleManager>.Instance.ContainSchedule("PubCheckNew"))
                {
                    ScheduleInfo scheduleInfo = new ScheduleInfo();
                    // The fire time is the base time plus the remaining seconds, for example 1000
                    // + 60 = 1060.
                    scheduleInfo.STime = GS2CSHandler.BlackBoard.GetLong("PubBaseTime") + GS2CSHandler.BlackBoard.GetLong("PubRDLeftSec");
                    scheduleInfo.ScheduleName = "PubCheckNew";
                    scheduleInfo.ArriveAction = () =>
                    {
                        // This only sends a request. The flag itself changes only when UpdatePub
                        // runs again.
                        CS2GSHandler.ReqRedDot((int)ModuleNewType.PUB);//重新请求
                    };
                    HUSingleton<ScheduleManager>.Instance.AddSchedule(scheduleInfo);
                }

            }

            // Tickets light the badge even when the server status is not 1.
            NewPubHero =NewPubHero|| User.Me.HeroRecruitTickets > 0;
            if (lastValue != NewPubHero)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)NewLogicManager2UIEventArgs.EventType.PUB, "NewLogic2UI");
            }
        }
        #endregion

        #region 王国任务
        public bool NewKingTask { get; private set; }
        /// <summary>
        /// Driven only by the server status. Unlike Pub and Summon, no item count can light it.
        /// </summary>
        void UpdateKingTask()
        {
            bool lastValue = NewKingTask;
            int blackBoard = GS2CSHandler.BlackBoard.GetInt("KingTaskRDStatus");
            NewKingTask = blackBoard == 1;

            if (blackBoard == 3)//需要执行倒计时
            {
                if (!HUSingleton<ScheduleManager>.Instance.ContainSchedule("KingTaskCheckNew"))
                {
                    ScheduleInfo scheduleInfo = new ScheduleInfo();
                    scheduleInfo.STime = GS2CSHandler.BlackBoard.GetLong("KingTaskBaseTime") + GS2CSHandler.BlackBoard.GetLong("KingTaskRDLeftSec");
                    scheduleInfo.ScheduleName = "KingTaskCheckNew";
                    scheduleInfo.ArriveAction = () =>
                    {
                        CS2GSHandler.ReqRedDot((int)ModuleNewType.KINGTASK);//重新请求
                    };
                    HUSingleton<ScheduleManager>.Instance.AddSchedule(scheduleInfo);
                }

            }

           

            if (lastValue != NewKingTask)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)NewLogicManager2UIEventArgs.EventType.KINGTASK, "NewLogic2UI");
            }
        }
        #endregion

        #region 大使
        public bool NewSummon { get; private set; }
        /// <summary>
        /// Same status and countdown handling as Pub, plus the advanced summon ticket check.
        /// </summary>
        void UpdateSummon()
        {
            bool lastValue = NewSummon;
            int blackBoard = GS2CSHandler.BlackBoard.GetInt("SummonRDStatus");
            NewSummon = blackBoard == 1;

            if (blackBoard == 3)//需要执行倒计时
            {
                if (!HUSingleton<ScheduleManager>.Instance.ContainSchedule("SummonCheckNew"))
                {
                    ScheduleInfo scheduleInfo = new ScheduleInfo();
                    scheduleInfo.STime = GS2CSHandler.BlackBoard.GetLong("SummonBaseTime") + GS2CSHandler.BlackBoard.GetLong("SummonRDLeftSec");
                    scheduleInfo.ScheduleName = "SummonCheckNew";
                    scheduleInfo.ArriveAction = () =>
                    {
                        CS2GSHandler.ReqRedDot((int)ModuleNewType.SUMMON);//重新请求
                    };
                    HUSingleton<ScheduleManager>.Instance.AddSchedule(scheduleInfo);
                }

            }

            // Any advanced summon ticket lights the badge whatever the server status is.
            NewSummon = NewSummon ||User.Me.AdvanSummonTicket > 0;
            if (lastValue != NewSummon)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)NewLogicManager2UIEventArgs.EventType.Summon, "NewLogic2UI");
            }
        }
        #endregion

        #region 每日签到
        public bool NewDailySign { get; private set; }
        /// <summary>
        /// Driven only by "SignRDStatus". A countdown schedule named "DailySignCheckNew"
        /// re-requests it.
        /// </summary>
        void UpdateDailySign()
        {
            bool lastValue = NewDailySign;
            int blackBoard = GS2CSHandler.BlackBoard.GetInt("SignRDStatus");
            NewDailySign = blackBoard == 1;


            if (blackBoard == 3)//需要执行倒计时
            {
                if (!HUSingleton<ScheduleManager>.Instance.ContainSchedule("DailySignCheckNew"))
                {
                    ScheduleInfo scheduleInfo = new ScheduleInfo();
                    scheduleInfo.STime = GS2CSHandler.BlackBoard.GetLong("SignBaseTime") + GS2CSHandler.BlackBoard.GetLong("SignRDLeftSec");
                    scheduleInfo.ScheduleName = "DailySignCheckNew";
                    scheduleInfo.ArriveAction = () =>
                    {
                        CS2GSHandler.ReqRedDot((int)ModuleNewType.DAILY_SIGN);//重新请求
                    };
                    HUSingleton<ScheduleManager>.Instance.AddSchedule(scheduleInfo);
                }

            }

            if (lastValue != NewDailySign)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)NewLogicManager2UIEventArgs.EventType.DailySign, "NewLogic2UI");

            }
        }
        #endregion


        #region 点金签到
        public bool NewGoldGetSign { get; private set; }
        /// <summary>
        /// Driven only by "GoldGetRDStatus". The schedule also writes a log line before it
        /// re-requests.
        /// </summary>
        void UpdateGoldGetSign()
        {
            bool lastValue = NewGoldGetSign;
            int blackBoard = GS2CSHandler.BlackBoard.GetInt("GoldGetRDStatus");
            NewGoldGetSign = blackBoard == 1;



            if (blackBoard == 3)//需要执行倒计时
            {
                if (!HUSingleton<ScheduleManager>.Instance.ContainSchedule("GoldGetSignCheckNew"))
                {
                    ScheduleInfo scheduleInfo = new ScheduleInfo();
                    scheduleInfo.STime = GS2CSHandler.BlackBoard.GetLong("GoldGetBaseTime") + GS2CSHandler.BlackBoard.GetLong("GoldGetRDLeftSec");
                    scheduleInfo.ScheduleName = "GoldGetSignCheckNew";
                    scheduleInfo.ArriveAction = () =>
                    {
                        MMLogger.Log("重新获取点金红点结果");
                        CS2GSHandler.ReqRedDot((int)ModuleNewType.GOLD_GET_SIGN);//重新请求
                    };
                    HUSingleton<ScheduleManager>.Instance.AddSchedule(scheduleInfo);
                }

            }


            if (lastValue != NewGoldGetSign)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)NewLogicManager2UIEventArgs.EventType.GoldGetSign, "NewLogic2UI");

            }
        }
        #endregion

       #region 堡垒
        public bool NewFortressChance { get; private set; }
        /// <summary>
        /// Needs at least one fortress ticket, and the module must be unlocked. A locked module
        /// forces false even when the player holds tickets.
        /// </summary>
        void UpdateFortressNew()
        {
            bool lastValue = NewFortressChance;
            NewFortressChance = User.Me.FortressTicket > 0;
            if (!HUSingleton<CommonConfig>.Instance.IsUnlockByModuleId(ModuleUnlockType.堡垒突袭))
            {
                NewFortressChance = false;
            }

            if (lastValue != NewFortressChance)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)NewLogicManager2UIEventArgs.EventType.Fortress, "NewLogic2UI");
            }
        }
        #endregion

        #region 竞技场
        public bool NewArenaBattleChance { get; private set; }
        /// <summary>
        /// Needs an arena ticket, and the arena module must be unlocked. Otherwise the flag is
        /// false.
        /// </summary>
        void UpdateArenaBattleNew()
        {
            bool lastValue = NewArenaBattleChance;
            NewArenaBattleChance = User.Me.ArenaTicket > 0;
            if (!HUSingleton<CommonConfig>.Instance.IsUnlockByModuleId(ModuleUnlockType.竞技场))
            {
                NewArenaBattleChance = false;
            }

            if (lastValue != NewArenaBattleChance)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)NewLogicManager2UIEventArgs.EventType.ArenaBattle, "NewLogic2UI");
            }
        }
        #endregion
         #region 勇士赛
        public bool NewWarriorArenaChance { get; private set; }
        /// <summary>
        /// Needs a warrior stone, and the module must be unlocked. Otherwise the flag is false.
        /// </summary>
        void UpdateWarriorArenaNew()
        {
            bool lastValue = NewWarriorArenaChance;
            NewWarriorArenaChance = User.Me.WarriorStone > 0;
            if (!HUSingleton<CommonConfig>.Instance.IsUnlockByModuleId(ModuleUnlockType.勇士赛))
            {
                NewWarriorArenaChance = false;
            }

            if (lastValue != NewWarriorArenaChance)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)NewLogicManager2UIEventArgs.EventType.WarriorArena, "NewLogic2UI");
            }
        }
        #endregion

        #region 宠物育成
        public bool NewTamerChance { get; private set; }
        /// <summary>
        /// False while the pet module is locked. Otherwise it is true only when gold, the consume
        /// item count and the level all allow the next tamer upgrade.
        /// </summary>
        void UpdateTamerNew()
        {
            bool lastValue = NewTamerChance;
           
            if (!HUSingleton<CommonConfig>.Instance.IsUnlockByModuleId(ModuleUnlockType.宠物))
            {
                NewTamerChance = false;
            }
            else
            {

                // The upgrade cost is looked up for the current TamerLevel, so it always describes
                // the next step.
                PetCommonUpData tamerUpData = HUSingleton<PetManager>.Instance.GetPetTamerUpData(User.Me.TamerLevel);

                // Example: gold 500 against 400 needed, 3 items against 2 needed, and level 9
                // below a maximum of 10 gives true. At the maximum level it gives false whatever
                // the gold is.
                if (User.Me.Gold >= tamerUpData.Gold && User.Me.GetItemNum(tamerUpData.ConsumeItemId) >= tamerUpData.ConsumeAmount && User.Me.TamerLevel < HUSingleton<PetManager>.Instance.MaxTamerLevel)
                {
                    NewTamerChance = true;
                }
                else
                {
                    NewTamerChance = false;
                }
            }


            if (lastValue != NewTamerChance)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)NewLogicManager2UIEventArgs.EventType.PetTamer, "NewLogic2UI");
            }
        }
        #endregion

        #region 每周签到
        public bool NewWeeklySign { get; private set; }
        /// <summary>
        /// Driven only by "WeeklySignRDStatus", with the same status-3 countdown handling as the
        /// other server-driven flags.
        /// </summary>
        void UpdateWeeklySignNew()
        {
             bool lastValue = NewWeeklySign;

             int blackBoard= GS2CSHandler.BlackBoard.GetInt("WeeklySignRDStatus");

             NewWeeklySign = blackBoard==1;
             if (blackBoard == 3)//需要执行倒计时
             {
                 if (!HUSingleton<ScheduleManager>.Instance.ContainSchedule("WeeklySignCheckNew"))
                 {
                     ScheduleInfo scheduleInfo = new ScheduleInfo();
                     scheduleInfo.STime = GS2CSHandler.BlackBoard.GetLong("WeeklySignBaseTime") + GS2CSHandler.BlackBoard.GetLong("WeeklySignRDLeftSec");
                     scheduleInfo.ScheduleName = "WeeklySignCheckNew";
                     scheduleInfo.ArriveAction = () =>
                     {
                         CS2GSHandler.ReqRedDot((int)ModuleNewType.WEEKLY_SIGN);//重新请求
                     };
                     HUSingleton<ScheduleManager>.Instance.AddSchedule(scheduleInfo);
                 }

             }


             if (lastValue != NewWeeklySign)
             {
                 HUSingleton<MMMessageSystem>.Instance.CastEvent((int)NewLogicManager2UIEventArgs.EventType.WeeklySign, "NewLogic2UI");
             }
        }
        #endregion



        /// <summary>
        /// Incoming ids are matched against NewLogicEventArgs.EventType, while outgoing events use
        /// NewLogicManager2UIEventArgs.EventType. Ids that have no case are ignored.
        /// </summary>
        public void HandleNewLogicMessage(object sender, MMMessageEventArgs e)
        {

            switch (e.MsgId)
            { 
                case (int)NewLogicEventArgs.EventType.Fragment:
                    UpdateNewFragment();
                    break;
                case (int)NewLogicEventArgs.EventType.EquipBox:
                    UpdateNewEquipBox();
                    break;
                case (int)NewLogicEventArgs.EventType.PUB:
                    UpdatePub();
                    break;
                case (int)NewLogicEventArgs.EventType.KINGTASK:
                    UpdateKingTask();
                    break;
                case (int)NewLogicEventArgs.EventType.Summon:
                    UpdateSummon();
                    break;
                case (int)NewLogicEventArgs.EventType.DailySign:
                    UpdateDailySign();
                    break;
                case (int)NewLogicEventArgs.EventType.GoldGetSign:
                    UpdateGoldGetSign();
                    // The tamer flag is rechecked here too, because its result depends on
                    // User.Me.Gold.
                    UpdateTamerNew();
                    break;
                case (int)NewLogicEventArgs.EventType.ItemChange:
                    // The message is cast to the item-change args. The item id is then checked
                    // against each ItemType value, and only matching flags are recomputed. Other
                    // item ids change nothing.
                    NewLogicItemChangeEventArgs args = e as NewLogicItemChangeEventArgs;
                    if(args.ItemId==(int)ItemType.Summon)
                    {
                        UpdateSummon();
                    }
                    if (args.ItemId == (int)ItemType.Hero)
                    {
                        UpdatePub();
                    }
                    if (args.ItemId == (int)ItemType.Fortress)
                    {
                        UpdateFortressNew();
                    }
                    if (args.ItemId == (int)ItemType.Arena)
                    {
                        UpdateArenaBattleNew();
                    }
                    if (args.ItemId == (int)ItemType.WarriorStone)
                    {
                        UpdateWarriorArenaNew();
                    }
                    if (args.ItemId == (int)ItemType.PetTickets)
                    {
                        UpdateTamerNew();
                    }
                    break;
                case (int)NewLogicEventArgs.EventType.WeeklySign:
                    UpdateWeeklySignNew();
                    break;

            }
            
        }

        /// <summary>
        /// Removes the listener added by Initialize. Flags and pending schedules are left as they
        /// are.
        /// </summary>
        public void Terminate()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleNewLogicMessage,"NewLogic");

        }

      

    }
}
