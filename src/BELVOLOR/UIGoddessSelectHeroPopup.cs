/*
 * A popup that lists candidate heroes for a goddess box and highlights one as the current pick.
 * Open resets the pick to the first hero and rebuilds the pooled rows. A row click arrives as
 * UI2UI message 118, which moves the highlight and the chosen HeroInfo without rebuilding the
 * list. Confirm sends the add-hero request with flag true for the chosen hero and the box index
 * from the open data.
 */
using System.Collections.Generic;
using UnityEngine;
using MMLib.UI;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// UI2UI payload for a row click; it carries the clicked row's data so the popup can read its
    /// hero and index.
    /// </summary>
    public class UIGoddessHeroItemEventArgs : MMMessageEventArgs
    {
        public UIGoddessHeroItemData itemData;

        public UIGoddessHeroItemEventArgs(int msgId,UIGoddessHeroItemData hData) : base(msgId, "UI2UI")
        {
            itemData = hData;
        }
    }

    /// <summary>
    /// Open data: the heroes to list and the box index passed back with the request.
    /// </summary>
    public class UIGoddessSelectHeroPopupData : UIBaseData
    {
        public List<HeroInfo> heroList;

        public int boxIndex;
    }

    [UIWindow("GoddessTempleWindow/GoddessTempleSelectedHeroPopup", UIWindowType.Popup)]
    public class UIGoddessSelectHeroPopup : UIBaseWindow
    {
        GameObject _closeBtn;

        GameObject _confirmBtn;

        //UI列表项集合
        public List<UIGoddessHeroItemLoopData> _heroLoopData = new List<UIGoddessHeroItemLoopData>();

        LoopVerticalScrollRect _heroScrollRect;

        HeroInfo _selectedHero;

        int _selectedIndex;

        UIGoddessSelectHeroPopupData _uiData;

        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(_closeBtn).OnClick = (go, evt) =>
             {
                 DQWindowManager.Instance.CloseWindow<UIGoddessSelectHeroPopup>();
             };

            UIEventListener.Get(_confirmBtn).OnClick = (go, evt) =>
            {
                MMLogger.Log("确定选择");
                // With no pick, for example after opening with an empty list, confirm does
                // nothing.
                if (_selectedHero == null)
                    return;
                CS2GSHandler_Goddess.ReqAddHero(_selectedHero.UserHeroId, _uiData.boxIndex, true);
            };
        }

        protected override void LoadContent()
        {
            _closeBtn = UIUtil.FindComponent<Transform>(transform, "Bg/closeButton").gameObject;
            _confirmBtn = UIUtil.FindComponent<Transform>(transform, "Bg/selectButton").gameObject;
            _heroScrollRect = UIUtil.FindComponent<LoopVerticalScrollRect>(transform, "Bg/contentBg/herosScrollRect");
            // Rows come from a pool of 30 instances of the hero row prefab.
            _heroScrollRect.prefabSource = new LoopScrollPrefabSource() { prefabName = "Assets/Contents/Prefab/UIWindowPrefab/GoddessTempleWindow/goddessHeroItem.prefab", poolSize = 30 };
        }

        void RefreshUI()
        {
            CreatHeroList();
        }

        /// <summary>
        /// Rebuilds the rows from heroList and marks the row at _selectedIndex as selected. Open
        /// resets that index to 0, so the first hero starts out picked. With an empty list no row
        /// matches and _selectedHero stays null.
        /// </summary>
        void CreatHeroList()
        {
            _heroScrollRect.ClearCells();
            _heroLoopData.Clear();
            var tempIndex = 0;
            foreach (var item in _uiData.heroList)
            {
                if (tempIndex == _selectedIndex)
                {
                    _selectedHero = item;
                }
                var temp = new UIGoddessHeroItemLoopData(new UIGoddessHeroItemData() { heroInfo = item, isSelected = _selectedIndex == tempIndex, index = tempIndex });
                _heroLoopData.Add(temp);
                tempIndex++;
            }
            _heroScrollRect.PrepareData(_heroLoopData.ToArray());
            _heroScrollRect.SetDataHandler(DataHandler);
            _heroScrollRect.RefillCells(0);
            // Scrolling is enabled only above 16 rows; with 16 or fewer the list stays fixed.
            _heroScrollRect.vertical = _heroLoopData.Count > 16 ? true : false;
        }

        /// <summary>
        /// Clears the flag on the previous row, sets it on the clicked row and redraws the visible
        /// cells. Example: moving from row 0 to row 3 turns _heroLoopData[0] off and [3] on, then
        /// stores index 3 as the current pick.
        /// </summary>
        void RefreshAllScrollRect(HeroInfo heroData, int index)
        {
            _heroLoopData[_selectedIndex].itemData.isSelected = false;
            _heroLoopData[index].itemData.isSelected = true;
            _selectedHero = heroData;
            _selectedIndex = index;
            _heroScrollRect.RefreshCells();
        }

        /// <summary>
        /// One shared UIGoddessHeroItem instance is pointed at each pooled cell in turn: it reloads
        /// that cell's widgets, binds its buttons, then draws data[index].
        /// </summary>
        void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            UIGoddessHeroItem.Intance.ReloadContent(trans);
            UIGoddessHeroItem.Intance.InitButtonEvents(data, index);
            UIGoddessHeroItem.Intance.Refresh(data[index]);
        }

        #region Event Handing
        protected override void InitEventListener()
        {
            // Mirrors RemoveEventListener: both use HandleUI2UIMessage on the UI2UI channel, so
            // the handler added here is the one removed there.
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
        }

        void HandleUI2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            var messageId = eventArgs.MsgId;
            switch (messageId)
            {
                case 118:
                    // Message 118 is expected to carry UIGoddessHeroItemEventArgs, whose index
                    // points into _heroLoopData.
                    var temp = eventArgs as UIGoddessHeroItemEventArgs;
                    RefreshAllScrollRect(temp.itemData.heroInfo,temp.itemData.index);
                    break;
            }
        }
        #endregion

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData =baseData as UIGoddessSelectHeroPopupData;
            // Reset before RefreshUI so that CreatHeroList picks row 0 and no earlier pick
            // survives a reopen.
            _selectedIndex = 0;
            _selectedHero = null;
            RefreshUI();
        }
    }
}
