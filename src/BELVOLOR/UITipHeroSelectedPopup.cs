/*
 * Popup window that lists the player's heroes in a looping vertical scroll and lets the player
 * pick one. Open loads the hero list and rebuilds the cells, sorted, with the first hero
 * preselected. Clicks on a hero cell arrive as UI2UI messages that move the selection. The select
 * button broadcasts the chosen hero and closes the window. _herosLoopData, _heroSelectedId and
 * _heroInfoSelected must stay in step, because selection changes index the loop data by position.
 */
using MMLib;
using MMLib.UI;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    [UIWindowAttribute("TipWindow/TipSelectedHeroPopup", UIWindowType.Popup, 0)]
    public class UITipHeroSelectedPopup : UIBaseWindow
    {
        /// <summary>
        /// Loop data in sorted display order. Each entry's heroIndex equals its position in this
        /// list.
        /// </summary>
        public List<UITipHeroLoopData> _herosLoopData = new List<UITipHeroLoopData>();
        private GameObject _closeBtn;
        private GameObject _selectedBtn;
        private Transform _content;
        private LoopVerticalScrollRect _herosScrollRect;
        private List<HeroInfo> _heroList = new List<HeroInfo>();
        private HeroInfo _heroInfoSelected;
        private int _heroSelectedId = 0;

        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(_closeBtn).OnClick = (a, b) =>
            {
                DQWindowManager.Instance.CloseWindow<UITipHeroSelectedPopup>();
            };

            // Sends the hero held in _heroInfoSelected. CreatHeros does not set that field when
            // the hero list is empty.
            UIEventListener.Get(_selectedBtn).OnClick = (a, b) =>
            {
                //操作对话框进行交换
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new TipHeroSelectedArgs((int)UI2UIMessageIds.UISpeTip_SelGetSpeHero, _heroInfoSelected));

                DQWindowManager.Instance.CloseWindow<UITipHeroSelectedPopup>();
            };
        }


        protected override void LoadContent()
        {
            _closeBtn = UIUtil.FindComponent<Transform>(transform, "Bg/closeButton").gameObject;
            _selectedBtn = UIUtil.FindComponent<Transform>(transform, "Bg/selectButton").gameObject;
            _herosScrollRect = UIUtil.FindComponent<LoopVerticalScrollRect>(transform, "Bg/contentBg/herosScrollRect");
            _content = UIUtil.FindComponent<Transform>(transform, "Bg/contentBg/herosScrollRect/Viewport/Content");

            // Cells are created from this prefab, with a pool size of 30.
            _herosScrollRect.prefabSource = new LoopScrollPrefabSource()
            {
                prefabName = "Assets/Contents/Prefab/UIWindowPrefab/TipWindow/tipHeroItem.prefab",
                poolSize = 30,
            };
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _heroList = User.Me.MyHeroList;
            RefreshUI();
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
        }

        protected override void InitEventListener()
        {
            // Registration and RemoveEventListener use the same handler and channel name, so the
            // removal matches this listener.
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
        }

        private void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
        {
            int msgId = e.MsgId;

            switch (msgId)
            {
                case (int)UI2UIMessageIds.UISpeTip_HeroIcon:
                    // The as-cast yields null if the message is not a TipHeroIconEventArgs.
                    TipHeroIconEventArgs args = e as TipHeroIconEventArgs;
                    RefreshHeroIconScrollRect(args.heroIndex);
                    _heroInfoSelected = args.heroInfo;
                    break;

            }
        }

        private void RefreshHeroIconScrollRect(int index)
        {
            // Example: with entry 0 selected and index 4 clicked, entry 0 is cleared, entry 4 is
            // flagged and _heroSelectedId becomes 4. RefreshCells then redraws the cells from
            // these flags.
            _herosLoopData[_heroSelectedId].isSelected = false;
            _herosLoopData[index].isSelected = true;
            _heroSelectedId = index;
            _herosScrollRect.RefreshCells();
        }

        private void RefreshUI()
        {
            CreatHeros();
        }

        private void CreatHeros()
        {
            _herosScrollRect.ClearCells();
            _herosLoopData.Clear();
            // Sorting comes before numbering, so each heroIndex matches the sorted position used
            // to build the cells.
            _heroList.Sort(new HeroCommonOrderSorter(true));
            for (int i = 0; i < _heroList.Count; i++)
            {
                UITipHeroLoopData tempData = new UITipHeroLoopData(_heroList[i], i, false);

                // The first hero after sorting starts out selected, both in its loop data and as
                // the hero the select button sends.
                if (i == 0)
                {
                    tempData = new UITipHeroLoopData(_heroList[i], i, true);
                    _heroSelectedId = i;
                    _heroInfoSelected = _heroList[i];
                }
                _herosLoopData.Add(tempData);
            }

            _herosScrollRect.PrepareData(_herosLoopData.ToArray());
            _herosScrollRect.SetDataHandler(DataHandler);
            _herosScrollRect.RefillCells(0);
            // Vertical scrolling is enabled only when there are more than 16 entries.
            _herosScrollRect.vertical = _herosLoopData.Count > 16;
        }

        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            // The order matters: ReloadContent binds the shared UITipHero to this cell before the
            // click wiring and drawing that use its fields.
            UITipHero.Instance.ReloadContent(trans);
            UITipHero.Instance.InitButtonEvents(data, index);
            UITipHero.Instance.Refresh(data[index]);
        }
    }
}
