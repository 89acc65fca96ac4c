/*
 * Fills one row of the guild battle history list and wires its replay and share buttons. A single
 * shared instance serves every row: ReloadContent rebinds its private fields to a row's child
 * controls, and InitButtonEvents and Refresh then act on those fields. ReloadContent must
 * therefore run for a row before the other two. Both take the row's entry and cast it to
 * GuildBattleReplayLineLoopData to reach the replay record.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine.EventSystems;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    class GuildBattleRecordLinePrefabUI : LoopMonoBase
    {
        /// <summary>
        /// The one shared object whose fields get pointed at whichever row was reloaded last.
        /// </summary>
        public static GuildBattleRecordLinePrefabUI Instance = new GuildBattleRecordLinePrefabUI();
        private Image resultFlag;
        private Text resultText;
        private Image battleFlag;

        private Image ourHeroIcon, ourFrame;
        private Image enemyHeroIcon, enemyFrame;
        private Text ourName, enemyName;
        private GameObject ourScoreObj, enemyScoreObj;
        private Text ourScore, enemyScore;

        private Button shareButton;
        private Image replayButton;

        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            // The replay record is captured by the click closures below, so each row's buttons
            // keep their own replay after the shared fields move on to another row.
            var info = (data[index] as GuildBattleReplayLineLoopData).replayData;
            // Assigning OnClick, rather than adding to it, means a reused row gets its handler
            // replaced and not stacked.
            UIEventListener.Get(replayButton.gameObject).OnClick = delegate(GameObject a, PointerEventData b)
            {
                CS2GSHandler.ReqPlayGuildBattleReplay(info.ReplayID, (int) GuildBattleMode.History);
            };

            UIEventListener.Get(shareButton.gameObject).OnClick = delegate(GameObject a, PointerEventData b)
            {
                // The share popup gets both names, the replay id, a guild battle source tag and
                // two fixed room key strings.
                ReplaySharePopupData uidata = new ReplaySharePopupData();
                uidata.replayInfo.myName = info.ourName;
                uidata.replayInfo.enemyName = info.enemyName;
                uidata.replayInfo.replayID = info.ReplayID;
                uidata.replayInfo.SourceType = ReplayShareSource.公会战;
                uidata.worldRoomKey = "WorldChatRoom:";
                uidata.guildRoomKey = "GuildChatRoom:";
                DQWindowManager.Instance.OpenWindow<UIReplaySharePopup>(uidata);
            };
        }
        
        public override void ReloadContent(Transform transform)
        {
            resultFlag = UIUtil.FindComponent<Image>(transform, "resultIcon");
            resultText = UIUtil.FindComponent<Text>(transform, "resultIcon/resultText");
            battleFlag = UIUtil.FindComponent<Image>(transform, "fightIcon");
            
            ourHeroIcon = UIUtil.FindComponent<Image>(transform, "Ourframe/iconMask/myHeadIcon");
            ourFrame = UIUtil.FindComponent<Image>(transform, "Ourframe/frame");
            enemyHeroIcon = UIUtil.FindComponent<Image>(transform, "Enemyframe/iconMask/enemyHeadIcon");
            enemyFrame = UIUtil.FindComponent<Image>(transform, "Enemyframe/frame");
            ourName = UIUtil.FindComponent<Text>(transform, "Ourframe/myNameLabel");
            enemyName = UIUtil.FindComponent<Text>(transform, "Enemyframe/enemyNameLabel");
            // The score label parents are kept as GameObjects so that a whole score block can be
            // hidden, not just its text.
            ourScoreObj = UIUtil.FindComponent<Transform>(transform, "Ourframe/myStaticLabel").gameObject;
            enemyScoreObj = UIUtil.FindComponent<Transform>(transform, "Enemyframe/enemyStaticLabel").gameObject;
            ourScore = UIUtil.FindComponent<Text>(transform, "Ourframe/myStaticLabel/myScoreLabel");
            enemyScore = UIUtil.FindComponent<Text>(transform, "Enemyframe/enemyStaticLabel/enemyScoreLabel");
            replayButton = UIUtil.FindComponent<Image>(transform, "replayButton");
            shareButton = UIUtil.FindComponent<Button>(transform, "shareButton");
        }

        public override void Refresh(LoopScrollBaseData data)
        {
            var info = (data as GuildBattleReplayLineLoopData).replayData;
            // Win or loss picks both the result sprite and its localized caption.
            if (info.areWeWin)
            {
                resultFlag.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_result_1");
                resultText.text = LocalizationHelper.FormatString("Local_CS_JG_27");
            }
            else
            {
                resultFlag.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_result_2");
                resultText.text = LocalizationHelper.FormatString("Local_CS_JG_28");
            }

            if (info.areWeAttack)
            {
                battleFlag.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Guild", "3.13.1_4_1_2");
            }
            else
            {
                battleFlag.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Guild", "3.13.1_4_2_2");
            }
            
            ourHeroIcon.sprite = UIUtil.GetHeadIconSprite(info.ourPdData.HeadIconId);
            ourFrame.sprite = UIUtil.GetHeroHeadFrameSprite(info.ourPdData.HeadFrameId);
            enemyHeroIcon.sprite = UIUtil.GetHeadIconSprite(info.enemyPdData.HeadIconId);
            enemyFrame.sprite = UIUtil.GetHeroHeadFrameSprite(info.enemyPdData.HeadFrameId);
            ourName.text = info.ourName;
            enemyName.text = info.enemyName;
            
            // Both score blocks are hidden first because the row may be reused, then only the
            // attacking side's block is shown. For example, with areWeAttack true and scoreDelta
            // 15, our side shows "+15" and the enemy block stays hidden.
            ourScoreObj.SetActive(false);
            enemyScoreObj.SetActive(false);
            if (info.areWeAttack)
            {
                ourScoreObj.SetActive(true);
                // The plus sign is put in front of the delta's text as it stands.
                ourScore.text = string.Format("+" + info.scoreDelta.ToString());
            }

            if (info.areWeAttack == false)
            {
                enemyScoreObj.SetActive(true);
                enemyScore.text = string.Format("+" + info.scoreDelta.ToString());
            }
        }
    }
}
