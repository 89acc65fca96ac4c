/*
 * Handles the end of one senior-arena fight using state kept on GS2CSHandler.BlackBoard. A win
 * increments SeniorArenaWinCount. When NextSeniorFightIndex is 2, the overall result is requested
 * from the server. Otherwise it reads that round's hero arrays, opens a per-fight result popup and
 * advances the index.
 */
using MMLib;
using UnityEngine;

using System.Collections.Generic;

using BELVOLOR;
using BELVOLOR.BattleServer;

namespace BELVOLOR
{
    public class BattleLogicBridge
    {
        //通知战斗结束
        #region 高级对决
        public static void NotifySeniorFightFinish(bool isWin)
        {
            // The index picks which round's stored heroes to read; for example, index 1 reads
            // SAMyHeroes1 and SAEnemyHeroes1 and then writes 2 back.
            int idx = GS2CSHandler.BlackBoard.GetInt("NextSeniorFightIndex");

            int winCount = 0;

            winCount = GS2CSHandler.BlackBoard.GetInt("SeniorArenaWinCount");

            if (isWin)
            {
                winCount += 1;

                GS2CSHandler.BlackBoard.WriteInt("SeniorArenaWinCount", winCount);
            }

            // At index 2 no popup is shown and the index is not advanced; the server request takes
            // over.
            if (idx == 2)
            {
                CS2GSHandler.ReqGetSeniorArenaBattleResult();
            }
            else
            {
                // The default passed here is null and Length is read below, so both arrays must
                // already be on the blackboard for this index.
                ReplayActorInfo[] myHeroes = GS2CSHandler.BlackBoard.GetInfo<ReplayActorInfo[]>("SAMyHeroes" + idx.ToString(), null);
                ReplayActorInfo[] enemyHeroes = GS2CSHandler.BlackBoard.GetInfo<ReplayActorInfo[]>("SAEnemyHeroes" + idx.ToString(), null);

                SeniorArenaSingleResultPopupData popupData = new SeniorArenaSingleResultPopupData();

                List<ReplayActorInfo> myHeroesList = new List<ReplayActorInfo>();
                List<ReplayActorInfo> enemyHeroesList = new List<ReplayActorInfo>();

                for(int i=0;i != myHeroes.Length;++i)
                {
                    myHeroesList.Add(myHeroes[i]);
                }

                for (int i = 0; i != enemyHeroes.Length; ++i)
                {
                    enemyHeroesList.Add(enemyHeroes[i]);
                }

                // Slot i receives the hero whose PositionId is i + 1, so the popup is ordered by
                // team position. A slot stays null when no hero holds that position.
                for (int i = 0; i != myHeroes.Length; ++i)
                {
                    ReplayActorInfo heroInfo = myHeroesList.Find(t=>t.ReplayOptionData.PositionId == i + 1);

                    if (heroInfo == null)
                    {
                        popupData.LeftHeroArray[i] = null;
                    }
                    else
                    {
                        MMLogger.Log(heroInfo.HeroTemplate.LocalName + "我方英雄");
                        popupData.LeftHeroArray[i] = heroInfo;
                    }
                }

                for (int i = 0; i != enemyHeroes.Length; ++i)
                {
                    ReplayActorInfo heroInfo = enemyHeroesList.Find(t => t.ReplayOptionData.PositionId == i + 1);

                    if (heroInfo == null)
                    {
                        popupData.RightHeroArray[i] = null;
                    }
                    else
                    {
                        MMLogger.Log(heroInfo.HeroTemplate.LocalName + "敌方英雄");
                        popupData.RightHeroArray[i] = heroInfo;
                    }
                }

                popupData.MyName = User.Me.UserName;
                popupData.EnemyName = GS2CSHandler.BlackBoard.GetInfo<string>("SeniorArenaEnemyName", null);
                popupData.isWin = isWin;

                DQWindowManager.Instance.OpenWindow<SeniorArenaSingleResultPopupUI>(popupData);

                // The pre-increment stores idx + 1, which makes the next call read the following
                // round.
                GS2CSHandler.BlackBoard.WriteInt("NextSeniorFightIndex", ++idx);
            }
        }
        #endregion
    }
}
