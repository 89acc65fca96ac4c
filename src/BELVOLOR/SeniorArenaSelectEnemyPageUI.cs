/*
 * A popup where the player picks an arena opponent. The opponent slots are fixed child components
 * under content, filled from the page data sorted by score from highest to lowest. The refresh
 * button asks for new opponents; when Logic2UI message 105 arrives, the new list is read from
 * GS2CSHandler.BlackBoard and the slots are redrawn. The fast-fight toggle, allowed only after an
 * unlock stage, flips a stored user setting. Messages 227, 228 and 229 show or hide a spine
 * object.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    [UIWindow ("SeniorArenaWindow/SeniorArenaSelectEnemyPage", UIWindowType.Popup, 0, true)]
    public class SeniorArenaSelectEnemyPageUI : UIBaseWindow
    {
        Button closeButton;
        Text myTotalPowerLabel; 
        Button refreshButton;
        Transform content;
        
        SeniorArenaSelectOpponentPrefabUI[] Opponents;

        UnityEngine.GameObject _fastFightMode;
        UnityEngine.GameObject _fastFightSwitchBtn;
        UnityEngine.GameObject _fightingSpine;

        SeniorArenaSelectEnemyPageData _pageData;
        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(closeButton.gameObject).OnClick = delegate (UnityEngine.GameObject a, PointerEventData b)
            {
                gameObject.SetActive(false);
            };

            // Only sends the request; the slots are redrawn when message 105 comes back.
            UIEventListener.Get(refreshButton.gameObject).OnClick = delegate (UnityEngine.GameObject a, PointerEventData b){
                CS2GSHandler.ReqMatchSeniorArenaEnemies();
            };

            UIEventListener.Get(_fastFightSwitchBtn).OnClick = delegate(UnityEngine.GameObject a, PointerEventData b) {
                
                // Gate check. For example, with unlock stage 30 and CurStageId 25, the message
                // shows 30 and nothing is switched; at stage 30 or later the setting flips.
                int unlockStage = CommonConfig.Instance.GetUnlockStageByModuleId(ModuleUnlockType.跳过战斗);
                if (User.Me.CurStageId >= unlockStage) {
                    User.Me.SwitchSeniorArenaFastFightStatus();
                    // The checkmark is read back from LocalConfig after switching, so it matches
                    // the stored value.
                    RefreshFastFightMode();
                } else {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_Hypnus_57", unlockStage.ToString()));
                }
                
			};
            
            // The slots are collected once. Their count is the most opponents that can be shown.
            Opponents = UIUtil.SetComponentsInChildren<SeniorArenaSelectOpponentPrefabUI>(content);
        }

        protected override void LoadContent()
        {
            closeButton = UIUtil.FindComponent<Button>(transform, "bg/closeButton");
            myTotalPowerLabel = UIUtil.FindComponent<Text>(transform, "bg/totalFightPowerBar/fightPowerLabel");
            refreshButton = UIUtil.FindComponent<Button>(transform, "bg/refreshButton");
            content = UIUtil.FindComponent<Transform>(transform, "bg/content");

            _fastFightSwitchBtn = UIUtil.FindComponent<Transform>(transform, "bg/fastFight").gameObject;
            _fastFightMode = UIUtil.FindComponent<Transform>(_fastFightSwitchBtn.transform, "checkmark").gameObject;

            _fightingSpine = UIUtil.FindComponent<Transform>(transform, "spine").gameObject;
        }

        //第一次打开窗口
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _pageData = baseData as SeniorArenaSelectEnemyPageData;
            RefreshUI();
            RefreshFastFightMode();
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1);
        }

        /// <summary>
        /// Reloads the data and redraws without playing the opening tween again.
        /// </summary>
        public override void OpenRefresh(UIBaseData baseData)
        {
            //重新刷新打开窗口
            _pageData = baseData as SeniorArenaSelectEnemyPageData;
            RefreshUI();
            RefreshFastFightMode();
        }

		protected override void InitEventListener ()
		{
			// Paired with RemoveEventListener, which must use the same handler and channel to
			// unregister.
			HUSingleton<MMMessageSystem>.Instance.AddListener (HandleLogic2UIMessage, "Logic2UI");
		}

		protected override void RemoveEventListener ()
		{
			HUSingleton<MMMessageSystem>.Instance.RemoveListener (HandleLogic2UIMessage, "Logic2UI");
		}


		void RefreshUI()
        {
            //排序好索引负责客户端ID刷新
            _pageData.CurrentEnemyInfoList.Sort(new SeniorArenaEnemySorter(true));

            // Every slot is hidden first, so slots past the list stay hidden. For example, with
            // four slots and three opponents, slot four stays off.
            for (int i = 0; i < Opponents.Length; i++)
            {
                Opponents[i].gameObject.SetActive(false);
            }

            // The loop is bounded by both lengths, so opponents beyond the slot count are not
            // shown.
            for (int i = 0; i < _pageData.CurrentEnemyInfoList.Count && i < Opponents.Length; i++)
            {
                Opponents[i].gameObject.SetActive(true);

                Opponents[i].RefreshUI(_pageData.CurrentEnemyInfoList[i], _pageData.CurrentEnemyInfoList[i].ArenaListID, _pageData.IsFree);
            }
            myTotalPowerLabel.text = LocalizationHelper.FormatString("Local_CS_JG_16", _pageData.MyTotalPower);
        }

        void HandleLogic2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            int msgid = eventArgs.MsgId;
            switch (msgid)
            {
                case 105:
                    // Only the opponent list is replaced; MyTotalPower and IsFree keep their
                    // earlier values.
                    SeniorArenaSelectEnemyPageData newData = GS2CSHandler.BlackBoard.GetInfo<SeniorArenaSelectEnemyPageData>("SeniorArenaMatchEnemyData", null);
                    _pageData.CurrentEnemyInfoList = newData.CurrentEnemyInfoList;
                    RefreshUI();
                    break;
                // Messages 227 and 229 both hide the spine; 228 shows it.
                case 227:
                    case 229:
                    _fightingSpine.SetActive(false);
                    break;
                case 228:
                    _fightingSpine.SetActive(true);
                    break;
            }
        }

        void RefreshFastFightMode() {
            _fastFightMode.SetActive(User.Me.LocalConfig.SeniorArenaFastFight);
        }
    }
}
