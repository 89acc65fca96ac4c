/*
 * Turns a verify-server battle message into a VerfifyData that holds both teams and the random
 * seed, then raises it as a VerifyBattleEventArgs. LoadTeam builds each side's actors from its
 * hero records and updates their halos before they are stored.
 */
using Gamelogic;
using Google.Protobuf.Collections;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 验证服务器消息处理类
    /// </summary>
    public class VS2CSHandler
    {
        /// <summary>
        /// A battle from the verify server is rebuilt as in the battle server and handed to
        /// ServerModeManager on "Verify2Battle"; other ids are discarded.
        /// </summary>
        public static void HandleMsgFromVS2CS(int msgId, byte[] msgData)
        {
            switch (msgId)
            {
                case (int)MsgIdBattle.EMsgToBsfromGsSendBattleData:
                    {
                        ReqSendBattleData battleData = ReqSendBattleData.Parser.ParseFrom(msgData);
                        VerfifyData data = new VerfifyData();
                        // The request's UserId, cast to int, becomes the fight id.
                        data.FightId = (int)battleData.UserId;
                        data.TeamAHeroes = LoadTeam(battleData.AHeroList, battleData.ATechList, "TeamA");
                        data.TeamBHeroes = LoadTeam(battleData.BHeroList, battleData.BTechList, "TeamB");
                        data.RandomSeed = battleData.RandSeed;
                        new VerifyBattleEventArgs(data).Cast(null);
                        break;
                    }
            }
        }

        //队伍名同时作为用户名，战斗结果以此报告胜者
        private static ReplayActorInfo[] LoadTeam(RepeatedField<ReplayUserHeroInfo> heroList, RepeatedField<TechRecord> techList, string teamName)
        {
            // An empty hero list gives an empty array, which is still passed to the halo update.
            ReplayActorInfo[] actorInfos = new ReplayActorInfo[heroList.Count];
            for (int i = 0; i < heroList.Count; i++)
            {
                actorInfos[i] = new ReplayActorInfo();
                // Every hero on a side receives that side's full tech list.
                actorInfos[i].LoadReplayData(heroList[i], teamName, techList, teamName);
            }
            // Halos are updated once per side, on that side's array only, after all of its actors
            // are loaded.
            HUSingleton<HaloManager>.Instance.UpdateActorHalo(actorInfos);
            return actorInfos;
        }
    }
}
