/*
 * Handles the server's replies to tutorial-guided actions. Most of these replies wrap an ordinary
 * feature reply, which is first passed to that feature's handler so hero, item and stage state
 * update as usual. Only if the wrapped status code is 0 is the step recorded: it is logged as
 * finished through DataLogManager, User.Me's tutorial groups are updated from LearntList, and the
 * guide is then advanced with Tutorial-channel events or hidden. The publish-profile reply is the
 * exception: it carries its own status and is applied directly.
 */
using DG.Tweening;
using Gamelogic;
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
    internal class GS2CSHandler_Tutorial
    {
        /// <summary>
        /// Reply ids routed here, from Gamelogic.MsgId.
        /// </summary>
        enum G2CMsgType
        {
            /// <summary>
            /// Each member reuses its Gamelogic.MsgId number so HandleMessage can switch on the raw
            /// id.
            /// </summary>
            ResTeachOpenEgg = (int)Gamelogic.MsgId.EMsgToCsfromGsTeachOpenEgg,
            ResTeachAcceGetEgg = (int)Gamelogic.MsgId.EMsgToCsfromGsTeachAcceGetEgg,
            ResTeachReceiveEggHero = (int)Gamelogic.MsgId.EMsgToCsfromGsTeachReceiveEggHero,
            ResTeachSummonLottery = (int)Gamelogic.MsgId.EMsgToCsfromGsTeachSummon,
            ResTeachPassStage = (int)Gamelogic.MsgId.EMsgToCsfromGsTeachPassStage,
            ResTeachUpdateHeroTeamPos = (int)Gamelogic.MsgId.EMsgToCsfromGsTeachUpdateHeroTeamPos,
            ResTeachUpdateHeroTeamPos2 = (int)Gamelogic.MsgId.EMsgToCsfromGsTeachUpdateHeroTeamPos2,
            ResTeachPubOver = (int)Gamelogic.MsgId.EMsgToCsfromGsTeachPubOver,
            ResTeachHeroFragmentConvert = (int)Gamelogic.MsgId.EMsgToCsfromGsTeachHeroConvert,
            ResTeachHeroLevelUp = (int)Gamelogic.MsgId.EMsgToCsfromGsTeachHeroLevelUp,
            ResTeachWearEquip = (int)Gamelogic.MsgId.EMsgToCsfromGsTeachWearEquip,
            ResTeachHangUpReward = (int)Gamelogic.MsgId.EMsgToCsfromGsTeachHangUpRewards,
            ResTeachSignToday = (int)Gamelogic.MsgId.EMsgToCsfromGsTeachSignToday,
        }

        /// <summary>
        /// UI event ids cast from here, from the CS_* message tables.
        /// </summary>
        static class EventEnum
        {
            /// <summary>
            /// 界面刷新 is cast after most finished steps. Where a step also casts one of the other
            /// events, 界面刷新 is cast first.
            /// </summary>
            public const int 界面刷新 = (int)CS_Tutorial.MsgId.CONTINUE_CHECK;
            public const int 新引导战斗结束 = (int)CS_Tutorial.MsgId.TEACH_GET_EGG_FINISH;
            public const int 新引导加速宝箱结束 = (int)CS_Tutorial.MsgId.TEACH_ACCE_GET_EGG_FINISH;
            public const int 引导战斗结束 = (int)CS_Tutorial.MsgId.SET_FIGHT_TEAM_2_FINISH;
            public const int 引导发布资料选角结束 = (int)CS_Tutorial.MsgId.PUB_TUTO_FIXED;
        }

        /// <summary>
        /// Unlisted ids are ignored. Both team-position ids decode as ResTeachUpdateHeroTeamPos and
        /// differ only in which tutorial group their handler records.
        /// </summary>
        static internal void HandleMessage(int msgId, byte[] msgData)
        {
            switch (msgId)
            {
                case (int)G2CMsgType.ResTeachOpenEgg: //引导开启第二个宝箱
                    EMsgToCsfromGsTeachOpenEgg(ResTeachOpenEgg.Parser.ParseFrom(msgData));
                    break;
                case (int)G2CMsgType.ResTeachAcceGetEgg: //引导加速宝箱
                    EMsgToCsfromGsTeachAcceGetEgg(ResTeachAcceGetEgg.Parser.ParseFrom(msgData));
                    break;
                case (int)G2CMsgType.ResTeachReceiveEggHero: //引导获取宝箱英雄
                    EMsgToCsfromGsTeachReceiveEggHero(ResTeachReceiveEggHero.Parser.ParseFrom(msgData));
                    break;
                case (int)G2CMsgType.ResTeachSummonLottery: //引导召唤英雄
                    EMsgToCsfromGsTeachSummon(ResTeachSummonLottery.Parser.ParseFrom(msgData));
                    break;
                case (int)G2CMsgType.ResTeachPassStage: //引导通关1-3
                    EMsgToCsfromGsTeachPassStage(ResTeachPassStage.Parser.ParseFrom(msgData));
                    break;
                case (int)G2CMsgType.ResTeachUpdateHeroTeamPos: //引导设置阵容1
                    EMsgToCsfromGsTeachUpdateHeroTeamPos(ResTeachUpdateHeroTeamPos.Parser.ParseFrom(msgData));
                    break;
                case (int)G2CMsgType.ResTeachUpdateHeroTeamPos2: //引导设置阵容1#
                    EMsgToCsfromGsTeachUpdateHeroTeamPos2(ResTeachUpdateHeroTeamPos.Parser.ParseFrom(msgData));
                    break;
                case (int)G2CMsgType.ResTeachPubOver: //引导发布资料选角结束
                    EMsgToCsfromGsTeachPubOver(ResTeachPubOver.Parser.ParseFrom(msgData));
                    break;
                case (int)G2CMsgType.ResTeachHeroFragmentConvert: //引导英雄碎片兑换
                    EMsgToCsfromGsTeachHeroConvert(ResTeachHeroFragmentConvert.Parser.ParseFrom(msgData));
                    break;
                case (int)G2CMsgType.ResTeachHeroLevelUp: //引导英雄升级
                    EMsgToCsfromGsTeachHeroLevelUp(ResTeachHeroLevelUp.Parser.ParseFrom(msgData));
                    break;
                case (int)G2CMsgType.ResTeachWearEquip: //引导佩戴装备
                    EMsgToCsfromGsTeachWearEquip(ResTeachWearEquip.Parser.ParseFrom(msgData));
                    break;
                case (int)G2CMsgType.ResTeachHangUpReward: //引导领取挂机奖励
                    EMsgToCsfromGsTeachHangUpRewards(ResTeachHangUpRewards.Parser.ParseFrom(msgData));
                    break;
                case (int)G2CMsgType.ResTeachSignToday: //引导签到
                    EMsgToCsfromGsTeachSignToday(ResTeachSignToday.Parser.ParseFrom(msgData));
                    break;
            }
        }

        /// <summary>
        /// The tavern handler runs first and unconditionally, so its state updates happen before
        /// any tutorial bookkeeping. The GET_ONE_EGG step is recorded only when the nested reply's
        /// RcCode is 0; otherwise nothing tutorial-related happens.
        /// </summary>
        internal static void EMsgToCsfromGsTeachOpenEgg(ResTeachOpenEgg resData)
        {
            GS2CSHandler_Tavern.EMsgToCsfromGsOpenEgg(resData.ResOpenEgg);
            if (resData.ResOpenEgg.ReqStatus.RcCode == 0)
            {
                HUSingleton<DataLogManager>.Instance.FinishTuto(TutoGroupEnum.GET_ONE_EGG.ToString(), false);
                User.Me.UpdateTutoGroups(resData.LearntList);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)EventEnum.界面刷新, "Tutorial");
                HUSingleton<MMMessageSystem>.Instance.CastEvent(EventEnum.新引导战斗结束, "Tutorial");
            }
        }

        /// <summary>
        /// Uses the same pattern as the first egg step: it records ACCE_GET_EGG and ends with
        /// 新引导加速宝箱结束 after the refresh event.
        /// </summary>
        internal static void EMsgToCsfromGsTeachAcceGetEgg(ResTeachAcceGetEgg resData)
        {
            GS2CSHandler_Tavern.EMsgToCsfromGsAcceGetEgg(resData.ResAcceGetEgg);
            if (resData.ResAcceGetEgg.ReqStatus.RcCode == 0)
            {
                HUSingleton<DataLogManager>.Instance.FinishTuto(TutoGroupEnum.ACCE_GET_EGG.ToString(), false);
                User.Me.UpdateTutoGroups(resData.LearntList);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)EventEnum.界面刷新, "Tutorial");
                HUSingleton<MMMessageSystem>.Instance.CastEvent(EventEnum.新引导加速宝箱结束, "Tutorial");
            }
        }

        /// <summary>
        /// Unlike the other steps, this one casts no Tutorial event; on success it hides the guide
        /// overlay through GuiderWindow.HideTuto instead.
        /// </summary>
        internal static void EMsgToCsfromGsTeachReceiveEggHero(ResTeachReceiveEggHero resData)
        {
            GS2CSHandler_Tavern.EMsgToCsfromGsReceiveEggHero(resData.ResReceiveEggHero);
            if (resData.ResReceiveEggHero.ReqStatus.RcCode == 0)
            {
                HUSingleton<DataLogManager>.Instance.FinishTuto(TutoGroupEnum.RECEIVE_HERO_EGG.ToString(), false);
                User.Me.UpdateTutoGroups(resData.LearntList);
                DQWindowManager.Instance.GuiderWindow.HideTuto();
            }
        }

        /// <summary>
        /// Reuses the normal summon handler, so the tutorial pull fills the same blackboard keys
        /// and casts the same 召唤结束 event before the tutorial refresh is cast.
        /// </summary>
        internal static void EMsgToCsfromGsTeachSummon(ResTeachSummonLottery resData)
        {
            GS2CSHandler_Summon.EMsgToCsfromGsSummonLottery(resData.ResSummonLottery);
            if (resData.ResSummonLottery.ReqStatus.RcCode == 0)
            {
                HUSingleton<DataLogManager>.Instance.FinishTuto(TutoGroupEnum.SUMMON_LOTTERY.ToString(), false);
                User.Me.UpdateTutoGroups(resData.LearntList);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)EventEnum.界面刷新, "Tutorial");
            }
        }

        /// <summary>
        /// Stage-clear step: GS2CSHandler applies the stage result first, and PASS_STAGE_1 is
        /// recorded after it.
        /// </summary>
        internal static void EMsgToCsfromGsTeachPassStage(ResTeachPassStage resData)
        {
            GS2CSHandler.EMsgToCsfromGsPassStage(resData.ResPassStage);
            if (resData.ResPassStage.ReqStatus.RcCode == 0)
            {
                HUSingleton<DataLogManager>.Instance.FinishTuto(TutoGroupEnum.PASS_STAGE_1.ToString(), false);
                User.Me.UpdateTutoGroups(resData.LearntList);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)EventEnum.界面刷新, "Tutorial");
            }
        }

        /// <summary>
        /// First team-setup step; it records SET_FIGHT_TEAM after the ordinary team-position
        /// handler has applied the new lineup.
        /// </summary>
        internal static void EMsgToCsfromGsTeachUpdateHeroTeamPos(ResTeachUpdateHeroTeamPos resData)
        {
            GS2CSHandler.EMsgToCsfromGsUpdateHeroTeamPos(resData.ResUpdateHeroTeamPos);
            if (resData.ResUpdateHeroTeamPos.ReqStatus.RcCode == 0)
            {
                HUSingleton<DataLogManager>.Instance.FinishTuto(TutoGroupEnum.SET_FIGHT_TEAM.ToString(), false);
                User.Me.UpdateTutoGroups(resData.LearntList);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)EventEnum.界面刷新, "Tutorial");
            }
        }

        /// <summary>
        /// Second team-setup step. It uses the same reply type and ordinary handler as the first,
        /// but records SET_FIGHT_TEAM_2 and additionally casts 引导战斗结束 after the refresh.
        /// </summary>
        internal static void EMsgToCsfromGsTeachUpdateHeroTeamPos2(ResTeachUpdateHeroTeamPos resData)
        {
            GS2CSHandler.EMsgToCsfromGsUpdateHeroTeamPos(resData.ResUpdateHeroTeamPos);
            if (resData.ResUpdateHeroTeamPos.ReqStatus.RcCode == 0)
            {
                HUSingleton<DataLogManager>.Instance.FinishTuto(TutoGroupEnum.SET_FIGHT_TEAM_2.ToString(), false);
                User.Me.UpdateTutoGroups(resData.LearntList);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)EventEnum.界面刷新, "Tutorial");
                HUSingleton<MMMessageSystem>.Instance.CastEvent(EventEnum.引导战斗结束, "Tutorial");
            }
        }

        /// <summary>
        /// The only handler here that checks a top-level ReqStatus itself and delegates nothing. On
        /// success it applies the diamond total and the new hero directly, updates the learnt
        /// groups and casts 引导发布资料选角结束. It makes no FinishTuto call and casts no 界面刷新.
        /// </summary>
        internal static void EMsgToCsfromGsTeachPubOver(ResTeachPubOver resData)
        {
            if (resData.ReqStatus.RcCode == 0)
            {
                User.Me.UpdateDiamond(resData.Diamond);
                User.Me.AddNewHero(resData.NewHero);
                User.Me.UpdateTutoGroups(resData.LearntList);

                HUSingleton<MMMessageSystem>.Instance.CastEvent(EventEnum.引导发布资料选角结束, "Tutorial");
            }
        }

        /// <summary>
        /// Fragment-conversion step: the ordinary conversion handler runs first, and
        /// HERO_FRAGMENT_CONVERT is recorded on success.
        /// </summary>
        internal static void EMsgToCsfromGsTeachHeroConvert(ResTeachHeroFragmentConvert resData)
        {
            GS2CSHandler.EMsgToCsfromGsHeroFragmentConvert(resData.ResHeroFragmentConvert);
            if (resData.ResHeroFragmentConvert.ReqStatus.RcCode == 0)
            {
                HUSingleton<DataLogManager>.Instance.FinishTuto(TutoGroupEnum.HERO_FRAGMENT_CONVERT.ToString(), false);
                User.Me.UpdateTutoGroups(resData.LearntList);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)EventEnum.界面刷新, "Tutorial");
            }
        }

        /// <summary>
        /// Level-up step: GS2CSHandler_Hero applies the level change, then HERO_LEVEL_UP is
        /// recorded.
        /// </summary>
        internal static void EMsgToCsfromGsTeachHeroLevelUp(ResTeachHeroLevelUp resData)
        {
            GS2CSHandler_Hero.EMsgToCsfromGsHeroLevelUp(resData.ResHeroLevelUp);
            if (resData.ResHeroLevelUp.ReqStatus.RcCode == 0)
            {
                HUSingleton<DataLogManager>.Instance.FinishTuto(TutoGroupEnum.HERO_LEVEL_UP.ToString(), false);
                User.Me.UpdateTutoGroups(resData.LearntList);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)EventEnum.界面刷新, "Tutorial");
            }
        }

        /// <summary>
        /// Equip step: GS2CSHandler_Equip applies the equipment change, then WEAR_EQUIP is
        /// recorded.
        /// </summary>
        internal static void EMsgToCsfromGsTeachWearEquip(ResTeachWearEquip resData)
        {
            GS2CSHandler_Equip.EMsgToCsfromGsWearEquip(resData.ResWearEquip);
            if (resData.ResWearEquip.ReqStatus.RcCode == 0)
            {
                HUSingleton<DataLogManager>.Instance.FinishTuto(TutoGroupEnum.WEAR_EQUIP.ToString(), false);
                User.Me.UpdateTutoGroups(resData.LearntList);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)EventEnum.界面刷新, "Tutorial");
            }
        }
        /// <summary>
        /// Idle-reward step: the ordinary hang-up reward handler runs first, then
        /// GET_OFFLINE_REWARD is recorded.
        /// </summary>
        internal static void EMsgToCsfromGsTeachHangUpRewards(ResTeachHangUpRewards resData)
        {
            GS2CSHandler.EMsgToCsfromGsGetHangUpBaseRewards(resData.ResHangUpRewards);
            if (resData.ResHangUpRewards.ReqStatus.RcCode == 0)
            {
                HUSingleton<DataLogManager>.Instance.FinishTuto(TutoGroupEnum.GET_OFFLINE_REWARD.ToString(), false);
                User.Me.UpdateTutoGroups(resData.LearntList);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)EventEnum.界面刷新, "Tutorial");
            }
        }

        /// <summary>
        /// Sign-in step, delegating to the activity sign-in handler. It is the only handler here
        /// that passes true as FinishTuto's second argument; otherwise it follows the same pattern
        /// as the others.
        /// </summary>
        internal static void EMsgToCsfromGsTeachSignToday(ResTeachSignToday resData)
        {
            GS2CSHandler_Activity.EMsgToCsfromGsGetSignToday(resData.ResSignToday);
            if (resData.ResSignToday.ReqStatus.RcCode == 0)
            {
                HUSingleton<DataLogManager>.Instance.FinishTuto(TutoGroupEnum.GET_DAILY_SIGN_REWARD.ToString(), true);
                User.Me.UpdateTutoGroups(resData.LearntList);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)EventEnum.界面刷新, "Tutorial");
            }
        }
    }
}
