/*
 * Shows the valid target heroes in a loop scroll and holds one chosen hero id, where 0 means none.
 * Cell taps do not call back into the window directly: they arrive as "UI2UI" messages.
 * HandleUI2UIMessage toggles the choice and rebuilds the whole list so that the chosen mark
 * follows it. The check button casts EVENT_SelectHeroToChange with the id and 高级置换目标英雄 and then
 * closes. The close button closes without casting. Open resets the choice each time, so a pick
 * never carries over from a previous opening.
 */
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// The heroes an advanced change can turn the source hero into.
    /// </summary>
    public class ChooseAdvancedHeroChangeTargetPopupUIData : UIBaseData
    {
        public List<HeroInfoTemplate> allValidHero = new List<HeroInfoTemplate>();
    }

    /// <summary>
    /// Picks the target of an advanced change. A tap on a cell picks that hero (a second tap drops
    /// it); the check button sends the pick, or 0 for none, to the hero change window.
    /// </summary>
    [UIWindow("HeroChangeWindow/ChooseAdvancedHeroChangeTargetPopup", UIWindowType.Popup, 0, false)]
    public class UIChooseAdvancedHeroChangeTargetPopup : UIBaseWindow
    {
        private Button _closeButton;
        private Button _checkButton;
        private LoopScrollRect _heroScroll;
        private Transform _emptyImg;
        private ChooseAdvancedHeroChangeTargetPopupUIData _uidata;
        /// <summary>
        /// This holds HeroInfoTemplate.HeroId, not a user hero id.
        /// </summary>
        private int _chosenHeroID;
        private List<ChooseAdvancedChangeHeroItemLoopData> _loopDataList = new List<ChooseAdvancedChangeHeroItemLoopData>();

        protected override void LoadContent()
        {
            _closeButton = UIUtil.FindComponent<Button>(transform, "bg/closeButton");
            _checkButton = UIUtil.FindComponent<Button>(transform, "bg/checkButton");
            _heroScroll = UIUtil.FindComponent<LoopScrollRect>(transform, "bg/frame/heroScroll");
            _emptyImg = UIUtil.FindComponent<Transform>(transform, "bg/frame/emptyImg");
        }

        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(_closeButton.gameObject).OnClick = (go, data) =>
            {
                DQWindowManager.Instance.CloseWindow<UIChooseAdvancedHeroChangeTargetPopup>();
            };
            UIEventListener.Get(_checkButton.gameObject).OnClick = (go, data) =>
            {
                // The current id is cast as it stands, so 0 is sent when nothing is picked.
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new SelectHeroToChangeEventArgs(MessageDefine.EVENT_SelectHeroToChange, _chosenHeroID, ChooseChangeHeroType.高级置换目标英雄));
                DQWindowManager.Instance.CloseWindow<UIChooseAdvancedHeroChangeTargetPopup>();
            };
        }

        protected override void InitEventListener()
        {
            // The listener is added here and removed in RemoveEventListener. Messages that arrive
            // while the window is closed are filtered out in the handler.
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uidata = baseData as ChooseAdvancedHeroChangeTargetPopupUIData;
            _chosenHeroID = 0;
            RefreshHeroes();
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, null);
        }

        private void RefreshHeroes()
        {
            // The loop data is rebuilt from _uidata on every change. Each entry is marked chosen
            // by comparing its HeroId with _chosenHeroID, so at most one hero is marked, and none
            // while the id is 0.
            _loopDataList.Clear();
            foreach (HeroInfoTemplate hero in _uidata.allValidHero)
            {
                _loopDataList.Add(new ChooseAdvancedChangeHeroItemLoopData { HeroTempData = hero, IsChosen = hero.HeroId == _chosenHeroID });
            }
            _emptyImg.gameObject.SetActive(_loopDataList.Count == 0);
            _heroScroll.PrepareData(_loopDataList.ToArray());
            _heroScroll.SetDataHandler(DataHandler);
            // Refilling from index 0 redraws every cell with the new chosen marks after each
            // toggle.
            _heroScroll.RefillCells(0);
        }

        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            // The shared cell instance is bound per cell: ReloadContent first, then the tap
            // events, then Refresh.
            ChooseAdvancedChangeHeroPopupItemUI.Instance.ReloadContent(trans);
            ChooseAdvancedChangeHeroPopupItemUI.Instance.InitButtonEvents(data, index);
            ChooseAdvancedChangeHeroPopupItemUI.Instance.Refresh(data[index]);
        }

        private void HandleUI2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            // Ignored while closed, since the listener stays until the window is destroyed.
            if (eventArgs.MsgId != EUIEventTypeUI.选择进化材料猎魂师预制Button按下 || !IsOpened)
            {
                return;
            }
            // Only the tap message id reaches this cast, and its args are expected to be
            // ChooseAdvancedChangeHeroEventArgs.
            int heroID = (eventArgs as ChooseAdvancedChangeHeroEventArgs).chooseHero.HeroId;
            // Example: with 7 chosen, tapping 7 gives 0 and tapping 9 gives 9.
            _chosenHeroID = _chosenHeroID == heroID ? 0 : heroID;
            RefreshHeroes();
        }
    }
}
