/*
 * Drives a popup where the player picks a set number of heroes as star-up material, working on one
 * shared data object passed to InitData. Each list cell turns a tap into message 22 on the UI2UI
 * channel. HandleUI2UIMessage then toggles that hero in currentSelectHeroIDList, flips the
 * matching loop entry's IsChosen flag and redraws. The check button sends the final selection with
 * matID as message 24, and give up restores the selection the popup was opened with.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;

namespace BELVOLOR
{
    /// <summary>
    /// Carries the tapped hero from a list cell to the popup's handler; the channel is fixed to
    /// UI2UI, so only the message id varies.
    /// </summary>
    public class ChooseStarUpMaterialHeroEventArgs : MMMessageEventArgs
    {
        public HeroInfo chooseHero;

        public ChooseStarUpMaterialHeroEventArgs(int msgId, HeroInfo info) : base(msgId, "UI2UI")
        {
            chooseHero = info;
        }
    }

    public class HeroStarUpMaterialChoosePopupUI : DecorateMono
    {
        private Button closeButton;
        private Text alreadyLabel;
        private LoopScrollRect heroScroll;
        private Button giveUpButton;
        private Button checkButton;
        private Transform emptyImg;
        /// <summary>
        /// Guards Init so component lookups, click handlers and the UI2UI listener are set up once,
        /// however often InitData or RefreshUI run.
        /// </summary>
        private bool _isInit = false;
        private HeroStarUpMaterialChoosePopupUIData _uidata;

        private void Init()
        {
            // LoadContent must come first because the click handlers below dereference the buttons
            // it finds.
            LoadContent();
            InitEventListener();

            UIEventListener.Get(giveUpButton.gameObject).OnClick = (GameObject a, PointerEventData b) =>
            {
                // Copies the original list, so later Add and Remove calls never change
                // originSelectHeroIDList and give up can be pressed again.
                _uidata.currentSelectHeroIDList = new List<int>(_uidata.originSelectHeroIDList.ToArray());
                RefreshUI();
                RefreshSelectHeroes(true);
            };

            UIEventListener.Get(closeButton.gameObject).OnClick = (GameObject a, PointerEventData b) =>
            {
                // Only hides the popup; the listener stays registered until OnDestroy, and
                // InitData can reuse this object.
                gameObject.SetActive(false);
            };

            UIEventListener.Get(checkButton.gameObject).OnClick = (GameObject a, PointerEventData b) =>
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new CheckMaterialListEventArgs(24, _uidata.currentSelectHeroIDList, _uidata.matID));
                gameObject.SetActive(false);
            };

            _isInit = true;
        }

        private void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
        }

        private void LoadContent()
        {
            closeButton = UIUtil.FindComponent<Button>(transform, "bg/closeButton");
            alreadyLabel = UIUtil.FindComponent<Text>(transform, "bg/alreadyLabel");
            heroScroll = UIUtil.FindComponent<LoopScrollRect>(transform, "bg/frame/heroScroll");
            giveUpButton = UIUtil.FindComponent<Button>(transform, "bg/giveUpButton");
            checkButton = UIUtil.FindComponent<Button>(transform, "bg/checkButton");
            emptyImg = UIUtil.FindComponent<Transform>(transform, "bg/frame/emptyImg");
        }

        public void InitData(HeroStarUpMaterialChoosePopupUIData _uidata)
        {
            if (!_isInit)
            {
                Init();
            }

            this._uidata = _uidata;
            RefreshUI();
            RefreshSelectHeroes(true);
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1);
        }

        private void RefreshUI()
        {
            if (!_isInit)
            {
                Init();
            }
            // Reads selected/required, e.g. 2 chosen of 3 needed shows 2/3.
            alreadyLabel.text = string.Format("{0}/{1}", _uidata.currentSelectHeroIDList.Count, _uidata.needNum);
        }


        /// <summary>
        /// Rebuilds loopDataList from allValidHero, marking a hero chosen when its UserHeroId is in
        /// the current selection. needReset true refills cells from index 0, as on opening or give
        /// up; false only redraws the cells already shown.
        /// </summary>
        private void RefreshSelectHeroes(bool needReset)
        {
            List<HeroInfo> list = _uidata.allValidHero;
            // Sorts allValidHero in place, so the data object's own list order changes too.
            list.Sort(new HeroStarUpMaterialOrder());
            _uidata.loopDataList.Clear();
            for (int i = 0; i < list.Count(); i++)
            {
                _uidata.loopDataList.Add(new StarUpMaterialHeroItemLoopData(list[i], _uidata.currentSelectHeroIDList.Contains(list[i].UserData.UserHeroId)));
            }

            emptyImg.gameObject.SetActive(false);
            if (_uidata.loopDataList.Count == 0)
            {
                emptyImg.gameObject.SetActive(true);
            }

            heroScroll.PrepareData(_uidata.loopDataList.ToArray());
            heroScroll.SetDataHandler(DataHandler);

            if (needReset)
            {
                heroScroll.RefillCells(0);
            }
            else
            {
                heroScroll.RefreshCells();
            }
        }

        /// <summary>
        /// Every cell is drawn through the one shared item instance, so ReloadContent must run
        /// first; otherwise the events and refresh would act on the previous cell's components.
        /// </summary>
        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            HeroStarUpMaterialHeroItemUI.Instance.ReloadContent(trans);
            HeroStarUpMaterialHeroItemUI.Instance.InitButtonEvents(data, index);
            HeroStarUpMaterialHeroItemUI.Instance.Refresh(data[index]);
        }

        private void OnDestroy()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
        }

        /// <summary>
        /// Only message 22 is handled. A tapped hero already selected is removed; otherwise it is
        /// added unless the limit is reached or UserData.IsLocked is set. The flag change lets
        /// RefreshCells redraw without rebuilding the list.
        /// </summary>
        private void HandleUI2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            switch (eventArgs.MsgId)
            {
                case 22:
                    ChooseStarUpMaterialHeroEventArgs newEventArgs = eventArgs as ChooseStarUpMaterialHeroEventArgs;
                    if (_uidata.currentSelectHeroIDList.Contains(newEventArgs.chooseHero.UserData.UserHeroId))
                    {
                        _uidata.currentSelectHeroIDList.Remove(newEventArgs.chooseHero.UserData.UserHeroId);
                        _uidata.loopDataList.FindInternal(t => (t.HeroData.UserData.UserHeroId == newEventArgs.chooseHero.UserData.UserHeroId)).IsChosen = false;
                        RefreshUI();
                        heroScroll.RefreshCells();
                    }
                    else
                    {
                        //如果限制超出，修改现在的逻辑只能移除不能增加
                        if (_uidata.currentSelectHeroIDList.Count == _uidata.needNum)
                        {
                            // Example: with needNum 3 and 3 selected, tapping an unselected hero
                            // does nothing and shows no message, while tapping a selected one
                            // still removes it and the counter drops to 2/3.
                            return;
                        }
                        if (newEventArgs.chooseHero.UserData.IsLocked)
                        {
                            UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_165"));
                            return;
                        }
                        _uidata.currentSelectHeroIDList.Add(newEventArgs.chooseHero.UserData.UserHeroId);
                        _uidata.loopDataList.FindInternal(t => (t.HeroData.UserData.UserHeroId == newEventArgs.chooseHero.UserData.UserHeroId)).IsChosen = true;
                        RefreshUI();
                        heroScroll.RefreshCells();
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
