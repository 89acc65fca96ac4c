/*
 * Handles tavern replies, where heroes arrive as eggs. Every handler turns the server's HeroEgg
 * into a TavernHeroInfo through EggInfoToTavernInfo. The full pub-data reply opens UITavernWindow
 * directly with that data. The other replies write their results to GS2CSHandler.BlackBoard and
 * then cast a CS_Logic2UI event for the open window. The draw, open-egg and accelerate replies
 * share one event id and the same "userHeroEggId" and "newTavernInfo" keys, so they feed the
 * window the same way. A rejected status changes nothing.
 */
using Google.Protobuf.Collections;
using Gamelogic;
using MMLib;
using System.Collections.Generic;

namespace BELVOLOR
{
    internal class GS2CSHandler_Tavern
    {
        /// <summary>
        /// Reply ids routed here, from Gamelogic.MsgId.
        /// </summary>
        enum MsgID
        {
            ResPubData = (int)Gamelogic.MsgId.EMsgToCsfromGsGetPubData,
            ResGetOneEgg = (int)Gamelogic.MsgId.EMsgToCsfromGsGetOneEgg,
            ResOpenEgg = (int)Gamelogic.MsgId.EMsgToCsfromGsOpenEgg,
            ResPubRefresh = (int)Gamelogic.MsgId.EMsgToCsfromGsPubRefresh,
            ResReceiveEggHero = (int)Gamelogic.MsgId.EMsgToCsfromGsReceiveEggHero,
            ResAcceGetEgg = (int)Gamelogic.MsgId.EMsgToCsfromGsAcceGetEgg,
        }

        /// <summary>
        /// UI event ids cast from here, from the CS_* message tables.
        /// </summary>
        enum Logic2UIType
        {
            单抽成功 = (int)CS_Logic2UI.MsgId.REFRESH_ONE_EGG_DATA,
            刷新酒馆 = (int)CS_Logic2UI.MsgId.REFRESH_PUB_DATA,
            领取英雄 = (int)CS_Logic2UI.MsgId.RECEIVE_EGG_HERO,
        }

        internal static void HandleMessage(int msgId, byte[] msgData)
        {
            switch (msgId)
            {
                case (int)MsgID.ResPubData:
                    EMsgToCsfromGsGetPubData(ResPubData.Parser.ParseFrom(msgData));
                    break;
                case (int)MsgID.ResGetOneEgg:
                    EMsgToCsfromGsGetOneEgg(ResGetOneEgg.Parser.ParseFrom(msgData));
                    break;
                case (int)MsgID.ResOpenEgg:
                    EMsgToCsfromGsOpenEgg(ResOpenEgg.Parser.ParseFrom(msgData));
                    break;
                case (int)MsgID.ResPubRefresh:
                    EMsgToCsfromGsPubRefresh(ResPubRefresh.Parser.ParseFrom(msgData));
                    break;
                case (int)MsgID.ResReceiveEggHero:
                    EMsgToCsfromGsReceiveEggHero(ResReceiveEggHero.Parser.ParseFrom(msgData));
                    break;
                case (int)MsgID.ResAcceGetEgg:
                    EMsgToCsfromGsAcceGetEgg(ResAcceGetEgg.Parser.ParseFrom(msgData));
                    break;

                default:
                    break;
            }
        }

        #region Handle GS to CS Msg

        internal static void EMsgToCsfromGsGetPubData(ResPubData resPubData)
        {
            if (GS2CSHandler.CheckSuccess(resPubData.ReqStatus))
            {
                TavernWindowData tavernWindowData = new TavernWindowData();
                tavernWindowData.CurrentRefreshCost = resPubData.RefreshComsume;
                // The ticket count comes from User.Me rather than from this reply.
                tavernWindowData.RecruitTickets = User.Me.HeroRecruitTickets;
                tavernWindowData.TavernHeroList = new List<TavernHeroInfo>();

                for (int i = 0; i < resPubData.HeroEggList.Count; i++)
                {
                    TavernHeroInfo info = EggInfoToTavernInfo(resPubData.HeroEggList[i]);
                    tavernWindowData.TavernHeroList.Add(info);
                }

                // The first egg becomes the selected hero, so the reply must hold at least one
                // egg; an empty list throws on this index.
                tavernWindowData.CurrentHeroInfo = tavernWindowData.TavernHeroList[0];

                // StoreSourceID is used once. A nonzero value sets the window's source and is then
                // reset to 0, so the next open falls back to SourcePageEnum.城堡 unless a caller
                // writes a new source.
                if (GS2CSHandler.BlackBoard.GetInt("StoreSourceID") != 0)
                {
                    tavernWindowData.source = (SourcePageEnum)GS2CSHandler.BlackBoard.GetInt("StoreSourceID");
                    GS2CSHandler.BlackBoard.WriteInt("StoreSourceID", 0);  //转换来源ID后要记得清除
                }
                else
                {
                    tavernWindowData.source = SourcePageEnum.城堡;  //默认来源界面是城堡
                }



                DQWindowManager.Instance.OpenWindow<UITavernWindow>(tavernWindowData);
            }
        }

        internal static void EMsgToCsfromGsGetOneEgg(ResGetOneEgg resGetOneEggData)
        {
            if (GS2CSHandler.CheckSuccess(resGetOneEggData.ReqStatus))
            {
                TavernHeroInfo newTavernHeroInfo = EggInfoToTavernInfo(resGetOneEggData.HeroEgg);
                // The draw stores the egg id read from the converted info, while open-egg stores
                // it from the HeroEgg; both hold the same field.
                GS2CSHandler.BlackBoard.WriteInfo("userHeroEggId", newTavernHeroInfo.UserHeroEggId);
                GS2CSHandler.BlackBoard.WriteInfo("newTavernInfo", newTavernHeroInfo);
                MMMessageSystem.Instance.CastEvent(Logic2UIType.单抽成功.GetEnumValue(), "Logic2UI");
            }
        }

        internal static void EMsgToCsfromGsOpenEgg(ResOpenEgg resOpenEggData)
        {
            if (GS2CSHandler.CheckSuccess(resOpenEggData.ReqStatus))
            {
                HeroEgg newEgg = resOpenEggData.HeroEgg;
                TavernHeroInfo newTavernHeroInfo = EggInfoToTavernInfo(newEgg);
                GS2CSHandler.BlackBoard.WriteInfo("userHeroEggId", newEgg.UserHeroEggId);
                GS2CSHandler.BlackBoard.WriteInfo("newTavernInfo", newTavernHeroInfo);
                // Only open-egg updates the recruit-ticket item, since that reply is the one that
                // carries it.
                User.Me.UpdateGoodData(resOpenEggData.RecruitTicket);
                MMMessageSystem.Instance.CastEvent(Logic2UIType.单抽成功.GetEnumValue(), "Logic2UI");
            }
        }

        internal static void EMsgToCsfromGsPubRefresh(ResPubRefresh resRefreshPubData)
        {
            if (GS2CSHandler.CheckSuccess(resRefreshPubData.ReqStatus))
            {
                List<TavernHeroInfo> newTavernHerolist = new List<TavernHeroInfo>();
                for (int i = 0; i < resRefreshPubData.HeroEggList.Count; i++)
                {
                    TavernHeroInfo newTavernHeroInfo = EggInfoToTavernInfo(resRefreshPubData.HeroEggList[i]);
                    newTavernHerolist.Add(newTavernHeroInfo);
                }
                // The next refresh cost and the new egg list are stored under keys of their own,
                // separate from the single-egg keys.
                GS2CSHandler.BlackBoard.WriteInfo("pubRefreshConsume", resRefreshPubData.RefreshConsume);
                GS2CSHandler.BlackBoard.WriteInfo("newHeroEggList", newTavernHerolist);
                User.Me.UpdateDiamond(resRefreshPubData.Diamond);
                MMMessageSystem.Instance.CastEvent(Logic2UIType.刷新酒馆.GetEnumValue(), "Logic2UI");
            }
        }

        internal static void EMsgToCsfromGsReceiveEggHero(ResReceiveEggHero resGetEggHero)
        {
            if (GS2CSHandler.CheckSuccess(resGetEggHero.ReqStatus))
            {
                TavernHeroInfo newTavernHeroInfo = EggInfoToTavernInfo(resGetEggHero.HeroEgg);

                User.Me.UpdateGoodData(resGetEggHero.ChangeItem);
                // AddNewHero returns the client-side HeroInfo, and that object, not the raw reply,
                // is what listeners get under "newReceiveEggHero".
                HeroInfo newHeroInfo = User.Me.AddNewHero(resGetEggHero.HeroInfo);
                // Here the egg id comes from the reply's UserEggID field, not from the egg
                // converted above.
                GS2CSHandler.BlackBoard.WriteInfo("userHeroEggId", resGetEggHero.UserEggID);
                GS2CSHandler.BlackBoard.WriteInfo("newTavernInfo", newTavernHeroInfo);
                GS2CSHandler.BlackBoard.WriteInfo("newReceiveEggHero", newHeroInfo);

                // RewardAmount is written only when the reply carries a ChangeItem; otherwise this
                // call does not write that key.
                if (resGetEggHero.ChangeItem != null)
                {
                    GS2CSHandler.BlackBoard.WriteInfo("getChangeItemWithEgg", resGetEggHero.RewardAmount);
                }

                // Red-dot data is handed on before the event, so badges are updated by the time
                // the window reacts.
                GS2CSHandler.HandleRedDotData(resGetEggHero.RedDot);
                MMMessageSystem.Instance.CastEvent(Logic2UIType.领取英雄.GetEnumValue(), "Logic2UI");
            }
        }

        internal static void EMsgToCsfromGsAcceGetEgg(ResAcceGetEgg resAcceGetEggData)
        {
            if (GS2CSHandler.CheckSuccess(resAcceGetEggData.ReqStatus))
            {
                TavernHeroInfo newTavernHeroInfo = EggInfoToTavernInfo(resAcceGetEggData.HeroEgg);
                User.Me.UpdateDiamond(resAcceGetEggData.Diamond);
                GS2CSHandler.BlackBoard.WriteInfo("userHeroEggId", newTavernHeroInfo.UserHeroEggId);
                GS2CSHandler.BlackBoard.WriteInfo("newTavernInfo", newTavernHeroInfo);
                MMMessageSystem.Instance.CastEvent(Logic2UIType.单抽成功.GetEnumValue(), "Logic2UI");
            }
        }

        #endregion

        /// <summary>
        /// Copies the egg's fields one to one. Status and CountryID are cast to enums without a
        /// range check, and a null egg throws on the first field read.
        /// </summary>
        private static TavernHeroInfo EggInfoToTavernInfo(HeroEgg eggData)
        {
            TavernHeroInfo newInfo = new TavernHeroInfo()
            {
                UserHeroEggId = eggData.UserHeroEggId,
                HeroState = (TavernHeroStateEnum)eggData.Status,
                RemainTrainSec = eggData.SecondLeft,
                AccelerateDiamondCost = eggData.RipeningConsume,
                HeroCountry = (HeroCountryType)eggData.CountryID,
                HeroName = eggData.Name,
            };
            return newInfo;
        }

    }
}
