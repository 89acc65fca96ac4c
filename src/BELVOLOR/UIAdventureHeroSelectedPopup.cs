/*
 * Popup that lists the player's heroes in a loop scroll so one can be picked. Open sorts
 * User.Me.MyHeroList, builds one UIHeroLoopData per hero with the first preselected, and feeds
 * them to the scroll rect, whose DataHandler draws each cell through the shared
 * UIAdventureHero.Instance. Icon taps come back as UI2UI message 49 and move the selection flag.
 * The select button casts HeroSelectedArgs with id 48 for the hero currently held, then closes the
 * window.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    /// <summary>
    /// Sent by a hero cell on tap; its id is fixed at 49.
    /// </summary>
    public class HeroIconEventArgs : MMMessageEventArgs
    {

        public HeroInfo heroInfo;
        public int heroIndex;
        public HeroIconEventArgs(HeroInfo heroInfoData, int index) : base(49, "UI2UI")
        {
            heroInfo = heroInfoData;
            heroIndex = index;
        }
    }

    /// <summary>
    /// Passed to Open; the god popup fills eventType with its grid type.
    /// </summary>
    public class UIAdventureHeroSelectedPopupData : UIBaseData
    {
        public AdvGridType eventType;
    }

    [UIWindowAttribute("AdventureWindow/SelectedHeroPopup", UIWindowType.Popup)]
    public class UIAdventureHeroSelectedPopup : UIBaseWindow
    {
        GameObject _closeBtn;
        GameObject _selectedBtn;

        Transform _content;
        UnityEngine.UI.LoopVerticalScrollRect _herosScrollRect;

        /// <summary>
        /// The hero the select button reports; set to the first sorted hero on open and replaced on
        /// each icon tap.
        /// </summary>
        HeroInfo _heroInfoSelected;
        /// <summary>
        /// The entries are the same objects the scroll rect received through ToArray, so changing
        /// isSelected here shows up on RefreshCells.
        /// </summary>
        public List<UIHeroLoopData> _herosLoopData = new List<UIHeroLoopData>();
        List<HeroInfo> _heroList = new List<HeroInfo>();
        /// <summary>
        /// Index into _herosLoopData of the entry whose isSelected is true.
        /// </summary>
        int _heroSelectedId = 0;

        UIAdventureHeroSelectedPopupData _winData;





        protected override void Init()
        {
            base.Init();

            UIEventListener.Get(_closeBtn).OnClick = delegate (GameObject a, PointerEventData b)
            {
                DQWindowManager.Instance.CloseWindow<UIAdventureHeroSelectedPopup>();
            };

            UIEventListener.Get(_selectedBtn).OnClick = delegate (GameObject a, PointerEventData b)
            {
                // Id 48 is the one UIAdventureGodPopup handles to show the chosen hero.
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new HeroSelectedArgs(48, _heroInfoSelected));
                DQWindowManager.Instance.CloseWindow<UIAdventureHeroSelectedPopup>();
            };
        }

        protected override void LoadContent()
        {
            _closeBtn = UIUtil.FindComponent<Transform>(transform, "Bg/closeButton").gameObject;
            _selectedBtn = UIUtil.FindComponent<Transform>(transform, "Bg/selectButton").gameObject;
            _herosScrollRect = UIUtil.FindComponent<LoopVerticalScrollRect>(transform, "Bg/contentBg/herosScrollRect");
            _content = UIUtil.FindComponent<Transform>(transform, "Bg/contentBg/herosScrollRect/Viewport/Content");

            // Cells are built from this prefab, with a pool of 30.
            _herosScrollRect.prefabSource = new LoopScrollPrefabSource
            {
                prefabName = "Assets/Contents/Prefab/UIWindowPrefab/AdventureWindow/heroItem.prefab",
                poolSize = 30
            };
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);

            _winData = baseData as UIAdventureHeroSelectedPopupData;
            _heroList = User.Me.MyHeroList;
            RefreshUI();
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
        }

        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
        }

        void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
        {
            switch (e.MsgId)
            {
                case 49:
                    {
                        // The cast is not null-checked. heroIndex is the position assigned in
                        // CreatHeros, so it indexes _herosLoopData directly.
                        HeroIconEventArgs args = e as HeroIconEventArgs;
                        RefreshHeroIconScrollRect(args.heroIndex);
                        _heroInfoSelected = args.heroInfo;
                        break;
                    }
                default:
                    break;
            }
        }

        void RefreshHeroIconScrollRect(int index)
        {
            // The old flag is cleared before the new one is set so only one entry stays marked;
            // RefreshCells then redraws the visible cells from those flags.
            _herosLoopData[_heroSelectedId].isSelected = false;
            _herosLoopData[index].isSelected = true;
            _heroSelectedId = index;
            _herosScrollRect.RefreshCells();
        }


        #region UI函数

        void RefreshUI()
        {
            CreatHeros();
        }

        private void CreatHeros()
        {
            // Clears old cells and entries so reopening rebuilds the list instead of appending to
            // it.
            _herosScrollRect.ClearCells();
            _herosLoopData.Clear();

            _heroList.Sort(new HeroCommonOrderSorter(true));
            for (int i = 0; i < _heroList.Count; i++)
            {
                // Each entry stores i, which later comes back in HeroIconEventArgs. The first
                // entry is marked and becomes the selected hero, so confirming without a tap picks
                // it; with an empty list nothing is set here and the earlier values remain.
                var lo = new UIHeroLoopData(_heroList[i], i, false);
                if (i == 0)
                {
                    lo = new UIHeroLoopData(_heroList[i], i, true);
                    _heroSelectedId = i;
                    _heroInfoSelected = _heroList[i];
                }
                _herosLoopData.Add(lo);
            }

            _herosScrollRect.PrepareData(_herosLoopData.ToArray());
            _herosScrollRect.SetDataHandler(DataHandler);
            _herosScrollRect.RefillCells();
            // Scrolling is enabled only when there are more than 16 heroes.
            _herosScrollRect.vertical = _herosLoopData.Count > 16;
        }

        /// <summary>
        /// Runs per cell; ReloadContent must come first so the shared instance's fields point at
        /// trans before InitButtonEvents and Refresh use them.
        /// </summary>
        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            UIAdventureHero.Instance.ReloadContent(trans);
            UIAdventureHero.Instance.InitButtonEvents(data, index);
            UIAdventureHero.Instance.Refresh(data[index]);
        }
        #endregion
    }
}
