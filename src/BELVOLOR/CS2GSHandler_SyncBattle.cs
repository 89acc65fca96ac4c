/*
 * Sends the real-time battle messages for joining (12800), casting a hero skill (12802) and
 * reporting the end (12899), each tagged with User.Me.UserId. Unlike the other handlers, these use
 * NO_WAITING.
 */
using MMLib;
using Gamelogic;

namespace BELVOLOR
{
    public class CS2GSHandler_SyncBattle
    {
        public static void ReqCastSkill(int userHeroId)
        {
            reqPlayerCastSkill query = new reqPlayerCastSkill();
            // The nested CastSkillData object is created here before its user and hero ids are
            // filled in.
            query.CastSkillData = new playerCastSkillData();
            query.CastSkillData.UserId = User.Me.UserId;
            query.CastSkillData.UserHeroId = userHeroId;
            MMSingleton<NetworkManager>.Instance.SendMsg(12802, query, NetworkManager.GameMsgWaitType.NO_WAITING);
            MMLogger.Log("请求使用技能");
        }
        public static void ReqJoinSyncBattle()
        {
            reqJoinSyncBattle query = new reqJoinSyncBattle();
            query.UserId = User.Me.UserId;
            MMSingleton<NetworkManager>.Instance.SendMsg(12800, query, NetworkManager.GameMsgWaitType.NO_WAITING);
        }
        public static void ReqSyncBattleFinished()
        {
            reqSyncBattleEnd query = new reqSyncBattleEnd();
            query.UserId = User.Me.UserId;
            MMSingleton<NetworkManager>.Instance.SendMsg(12899, query, NetworkManager.GameMsgWaitType.NO_WAITING);
            MMLogger.Log("通知服务器战斗结束");
        }
    }
}
