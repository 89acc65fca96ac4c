/*
 * Shows the end-of-run result popup for fortress mode. Open takes the FortressResultPopupData and
 * fills the stage, boss and survivor texts and the rank image from the shared UIFortressWindowData
 * user data. It then rebuilds the relic row from that same data and shows the popup's rewards
 * before playing the tween. LoadContent must have resolved the widgets first. Init wires the
 * confirm button, which closes the popup and then calls CS2GSHandler_Fortress.ReqFortressMainData.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class FortressResultPopupData : UIBaseData
    {
        public bool IsAllPass = false;//继续/放弃
        public List<CommonReward> Rewards = new List<CommonReward>();//通关给予的奖励
    }

    [UIWindow("FortressWindow/FortressResultPopup", UIWindowType.Popup)]
    public class UIFortressResultPopup : UIBaseWindow
    {
        #region OriValue
        private GameObject _confirmButton;
        private Text _finalStage;
        private Text _bossKilled;
        private Text _heroAlived;
        private Image _star;
        private Transform _relicBar;
        private CommonRewardItemUI[] _rewardItems;
        private FortressResultPopupData _uiData;

        #endregion

        #region Unity
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // baseData must be a FortressResultPopupData; GetBossKilledNum and RefreshRewards read
            // _uiData without a check.
            _uiData = baseData as FortressResultPopupData;
            RefreshWindowUI();
            RefreshGainedRelics();
            RefreshRewards();
            GetComponent<UITweenAnimationController>().PlayTweenAnimation(1);
        }
        private void RefreshWindowUI()
        {
            var userData = UISingletonBaseData<UIFortressWindowData>.Instance.UserData;
            int bossKilledNum = GetBossKilledNum();
            // The stage text is built by the localized format from the floor id and the number of
            // moves made on that floor.
            _finalStage.text = LocalizationHelper.FormatString("Local_CS_JG_225", userData.FloorId, userData.MovePath.Length);
            _bossKilled.text = bossKilledNum.ToString();
            // Heroes with HpPercent above 0 count as alive.
            _heroAlived.text = userData.FortressHeros.CountAll((t)=>t.UserData.HpPercent>0).ToString();
            // Progress counts 12 steps per finished floor plus the moves on the current floor.
            // Floor 3 with 5 moves gives 2*12+5 = 29, and GetFinalRank turns that into 29/4+1 = 8,
            // so 3.17_rank_8.png is loaded.
            string filePath = string.Format("Assets/Contents/UI/Fortress/3.17_rank_{0}.png", GetFinalRank((userData.FloorId-1) * 12 + userData.MovePath.Length));
            _star.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(filePath);
        }

        protected override void LoadContent()
        {
            _confirmButton = UIUtil.FindComponent<Transform>(transform, "bg/confirmButton").gameObject;
            _finalStage = UIUtil.FindComponent<Text>(transform, "bg/finalStage/text");
            _bossKilled = UIUtil.FindComponent<Text>(transform, "bg/bossKilled/text");
            _heroAlived = UIUtil.FindComponent<Text>(transform, "bg/heroAlived/text");
            _relicBar = UIUtil.FindComponent<Transform>(transform, "bg/relicBar");
            Transform rewardBar = UIUtil.FindComponent<Transform>(transform, "bg/rewardBar");
            _rewardItems = UIUtil.SetComponentsInChildren<CommonRewardItemUI>(rewardBar);
            _star = UIUtil.FindComponent<Image>(transform, "bg/star");
        }
 

        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(_confirmButton.gameObject).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
            {
                DQWindowManager.Instance.CloseWindow<UIFortressResultPopup>();
                CS2GSHandler_Fortress.ReqFortressMainData();
            };
        }

        private void RefreshGainedRelics()
        {
            // Active children of the bar are handed back to ObjectManager before the rebuild, so
            // reopening does not stack old relic widgets. Inactive children are left as they are.
            for (int i = 0; i < _relicBar.childCount; i++)
            {
                var go = _relicBar.GetChild(i).gameObject;
                if (go.activeSelf)
                {
                    MMSingleton<ObjectManager>.Instance.ReleaseObject(go);
                }
            }
            var currentData = MMLib.UI.UISingletonBaseData<UIFortressWindowData>.Instance.UserData;
            List<FortressRelicInfo> gainedRelics = currentData.FortressRelics;
            for (int i = 0; i < gainedRelics.Count; i++)
            {
                // Each gained relic gets a new instance parented to the bar. A
                // UIFortressMainWindowRelic wraps the instance to fill it from the relic info.
                var go = MMSingleton<ObjectManager>.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/FortressWindow/FortressMainWindowRelicPrefab.prefab", _relicBar, 300);
                var relicUI = new UIFortressMainWindowRelic();
                relicUI.SetTransform(go);
                relicUI.RefreshUI(gainedRelics[i]);
                relicUI.transform.localPosition = new UnityEngine.Vector3(0, 0, 0);
                relicUI.transform.localScale = new UnityEngine.Vector3(0.9f, 0.9f, 0.9f);
            }
        }
        private void RefreshRewards()
        {
            // The number of reward slots is fixed by the prefab. With 4 slots and 2 rewards, slots
            // 0 and 1 show and slots 2 and 3 hide. Rewards beyond the slot count are not shown.
            for (int i = 0; i < _rewardItems.Length; i++)
            {
                if (i < _uiData.Rewards.Count)
                {
                    _rewardItems[i].gameObject.SetActive(true);
                    _rewardItems[i].RefreshUI(_uiData.Rewards[i]);
                }
                else
                {
                    _rewardItems[i].gameObject.SetActive(false);
                }
            }
        }

      private int GetFinalRank(int pathCount)
        {
            // Integer division groups progress in steps of four: 0 to 3 gives rank 1, 4 to 7 gives
            // rank 2, and 29 gives rank 8.
            return pathCount / 4 + 1;
        }
                
        private int GetBossKilledNum()
        {
            var data = UISingletonBaseData<UIFortressWindowData>.Instance;
            // Every floor before the current one counts as one boss. A full clear adds the current
            // floor's boss, so floor 3 gives 2, or 3 with IsAllPass.
            int bossKilledNum = data.UserData.FloorId - 1;
            if (_uiData.IsAllPass)
            {
                bossKilledNum++;
            }
            return bossKilledNum;
        }
        #endregion
    }
}
