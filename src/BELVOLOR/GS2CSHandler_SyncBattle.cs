/*
 * Receives the server's synchronized-battle messages: joining a room, battle start, per-frame
 * action broadcasts and battle end. Unlike the other reply handlers, none of these checks a
 * request status. The start handler builds both teams and stores them on GS2CSHandler.BlackBoard
 * under fixed "SyncBattle…" keys, along with the random seed and which side is local. It casts
 * SYNC_BATTLE_READY only after every write, so a listener can read all of them at once. Frame and
 * end messages are passed straight to the SyncDataManager singleton.
 */
using Google.Protobuf.Collections;
using Gamelogic;
using MMLib;

namespace BELVOLOR
{
    public class GS2CSHandler_SyncBattle
    {
        /// <summary>
        /// Reply ids routed here, from Gamelogic.MsgId.
        /// </summary>
        enum MsgID
        {
            resJoinSyncBattle = (int)Gamelogic.MsgId.EMsgToCsfromGsApplyJoinSyncBattle,
            resStartSyncBattle = (int)Gamelogic.MsgId.EMsgToCsfromGsSyncBattleStart,
            resBoradcastPlayerActions = (int)Gamelogic.MsgId.EMsgToCsfromGsBroadcastPlayerActions,
            resBroadcastSyncBattleEnd = (int)Gamelogic.MsgId.EMsgToCsfromGsBroadcastSyncBattleEnd,
        }

        /// <summary>
        /// UI event ids cast from here, from the CS_* message tables.
        /// </summary>
        enum Logic2UIType
        {
            开始同步战斗 = (int)CS_Logic2UI.MsgId.SYNC_BATTLE_READY,
        }

        internal static void HandleMessage(int msgId, byte[] msgData)
        {
            switch (msgId)
            {
                case (int)MsgID.resJoinSyncBattle:
                    EMsgToCsfromGsApplyJoinSyncBattle(resJoinSyncBattle.Parser.ParseFrom(msgData));
                    break;
                case (int)MsgID.resStartSyncBattle:
                    EMsgToCsfromGsSyncBattleStart(resStartSyncBattle.Parser.ParseFrom(msgData));
                    break;
                case (int)MsgID.resBoradcastPlayerActions:
                    EMsgToCsfromGsBroadcastPlayerActions(resBoradcastPlayerActions.Parser.ParseFrom(msgData));
                    break;
                case (int)MsgID.resBroadcastSyncBattleEnd:
                    EMsgToCsfromGsBroadcastSyncBattleEnd(resBroadcastSyncBattleEnd.Parser.ParseFrom(msgData));
                    break;

                default:
                    break;
            }
        }

        #region Handle GS to CS Msg
        internal static void EMsgToCsfromGsApplyJoinSyncBattle(resJoinSyncBattle resData)
        {
            MMLogger.Log("成功加入对战房间:" + resData.UserId);
        }

        /// <summary>
        /// Both sides are built the same way, and each array is sized to its hero list so that
        /// index i in the array matches index i in the reply.
        /// </summary>
        internal static void EMsgToCsfromGsSyncBattleStart(resStartSyncBattle resData)
        {
            //随机数种子接收
            GS2CSHandler.BlackBoard.WriteInfo("SyncBattleRandomSeed", resData.RandSeed);
            //a队满上阵英雄信息
            ReplayActorInfo[] heroDataA = new ReplayActorInfo[resData.AheroInfoList.Count];
            //b队满上阵信息
            ReplayActorInfo[] heroDataB = new ReplayActorInfo[resData.BheroInfoList.Count];
            //设置TeamA英雄数值并将战阵技能加入Actor
            for (int i = 0; i < resData.AheroInfoList.Count; i++)
            {
                var aHero = resData.AheroInfoList[i];
                heroDataA[i] = new ReplayActorInfo();
                // Each hero is loaded with its own side's user id and that side's tech list, so
                // side A's techs never reach side B's heroes.
                heroDataA[i].LoadReplayData(aHero, resData.AUserId, resData.ATechList);
            }
            //设置TeamB英雄数值并将战阵技能加入Actor
            for (int i = 0; i < resData.BheroInfoList.Count; i++)
            {
                var bHero = resData.BheroInfoList[i];
                heroDataB[i] = new ReplayActorInfo();
                heroDataB[i].LoadReplayData(bHero, resData.BUserId, resData.BTechList);
            }

            //直接构建并设置数值
            PetInfo petA = GS2CSHandler.BuildPet(resData.APet, resData.AUserId);
            PetInfo petB = GS2CSHandler.BuildPet(resData.BPet, resData.BUserId);
            GS2CSHandler.BlackBoard.WriteInfo("SyncBattleTeamAPet", petA);
            GS2CSHandler.BlackBoard.WriteInfo("SyncBattleTeamAHeroes", heroDataA);
            GS2CSHandler.BlackBoard.WriteInfo("SyncBattleTeamBPet", petB);
            GS2CSHandler.BlackBoard.WriteInfo("SyncBattleTeamBHeroes", heroDataB);
            // Stores 1 when side A's user id equals the local user's id and 0 otherwise. For
            // example, with local id 42, AUserId 42 gives 1 and AUserId 7 gives 0.
            GS2CSHandler.BlackBoard.WriteInt("IsMyTeamTeamA", resData.AUserId == User.Me.UserId ? 1 : 0);
            MMLogger.Log("即将开始战斗");
            HUSingleton<SyncDataManager>.Instance.OnSyncBattleEnd();
            MMMessageSystem.Instance.CastEvent(Logic2UIType.开始同步战斗.GetEnumValue(), "Logic2UI");
        }

        internal static void EMsgToCsfromGsBroadcastPlayerActions(resBoradcastPlayerActions resData)
        {
            MMLogger.Log("接收到关键帧信息,帧ID为" + resData.FrameId);
            // The whole broadcast, not just its FrameId, goes to SyncDataManager after the frame
            // id is logged.
            HUSingleton<SyncDataManager>.Instance.OnReceiveFrameData(resData);
        }

        internal static void EMsgToCsfromGsBroadcastSyncBattleEnd(resBroadcastSyncBattleEnd resData)
        {
            MMLogger.Log("战斗结束");
            HUSingleton<SyncDataManager>.Instance.OnSyncBattleEnd();
        }
        #endregion
    }
}
