/*
 * Sends goddess-feature requests to the game server through the NetworkManager singleton with
 * FORCE_WAITING, reusing one static empty ReqNull for parameterless calls. ReqAddHero alone
 * touches shared state: it records the hero id on CS2GSHandler.BlackBoard before sending.
 */
namespace BELVOLOR
{
    using Gamelogic;
    using MMLib;

    public class CS2GSHandler_Goddess
    {
        protected static ReqNull NullReq = new ReqNull();

        public static void ReqGoddessLevelUp()
        {
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2b6f, NullReq, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        public static void ReqUnlockBox()
        {
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2b73, NullReq, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        /// <summary>
        /// isAdd goes into IsAddResonance and boxIndex into ResonanceSite. The BlackBoard value
        /// under "GoddessAddHeroId" is written before the send and overwritten on each call.
        /// </summary>
        public static void ReqAddHero(int heroId, int boxIndex, bool isAdd)
        {
            MMLogger.Log("添加 英雄  heroId  " + heroId + "  boxId  " + boxIndex + "  isAdd " + isAdd.ToString());
            CS2GSHandler.BlackBoard.WriteInt("GoddessAddHeroId", heroId);
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2b6e, new ReqUpdateResonanceInfo { HeroId = heroId, IsAddResonance = isAdd, ResonanceSite = boxIndex }, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        public static void ReqGoddessMainPage()
        {
            MMLogger.Log("圣殿主页");
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2b74, NullReq, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        /// <summary>
        /// boxId is sent as CurSite.
        /// </summary>
        public static void ReqClearBoxCd(int boxId)
        {
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2b75, new ReqResonanceAcceSite { CurSite = boxId }, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
    }
}
