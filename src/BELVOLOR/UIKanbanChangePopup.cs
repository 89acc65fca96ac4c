/*
 * Lets the player choose a kanban from two lists: kanbans from config in a horizontal scroll, and
 * one entry per distinct hero icon in a vertical scroll. Open rebuilds both lists. RefreshUI fills
 * the scrolls and takes as _selectedItem the entry whose selectStatu matches the saved KanBanId;
 * if none matches, it falls back to the first config entry. A cell click arrives as message 103,
 * which clears the old selection, marks the new one, redraws both scrolls and updates the
 * description. Confirm saves the selected UId to the local config, sends message 104 and closes
 * the window.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MMLib.UI;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MMLib;

namespace BELVOLOR
{
    [UIWindow("KanbanChangePopup/KanbanChangePopup", UIWindowType.Popup)]
    public class UIKanbanChangePopup : UIBaseWindow
    {
        /// <summary>
        /// Config kanbans in config order. Each entry's iconIndex is its position in the list.
        /// </summary>
        private List<UIKanbanItemData> _paintingItemList = new List<UIKanbanItemData>();
        /// <summary>
        /// One loop entry per painting item, in the same order, so setPreStatus can index it by
        /// iconIndex.
        /// </summary>
        public List<UIKanbanItemLoopData> _paintingItemLoopData = new List<UIKanbanItemLoopData>();
        /// <summary>
        /// Keyed by hero IconId, so heroes that share an icon produce a single entry.
        /// </summary>
        private Dictionary<int, UIKanbanItemData> _modelItemList = new Dictionary<int, UIKanbanItemData>();
        /// <summary>
        /// Model loop entries. CreatModelIcon sets each model's iconIndex to its position here.
        /// </summary>
        public List<UIKanbanItemLoopData> _modelItemLoopData = new List<UIKanbanItemLoopData>();
        private GameObject _closeBtn;
        private GameObject _confirmBtn;
        private LoopHorizontalScrollRect _paintingModelScrollRect;
        private LoopVerticalScrollRect _modelScrollRect;
        private Text _iconDes;
        private UIKanbanItemData _selectedItem;
        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(_closeBtn).OnClick = delegate(GameObject go, PointerEventData eventData)
            {
                DQWindowManager.Instance.CloseWindow<UIKanbanChangePopup>();

            };

            UIEventListener.Get(_confirmBtn).OnClick = delegate(GameObject go, PointerEventData eventData)
            {
                MMLogger.Log("当前选择切换 [iconIndex]:" + _selectedItem.iconIndex + "  [ iconType]:" +
                             _selectedItem.kanbanType + "   [iconShowModelIcon]:" + _selectedItem.iconId);
                // The saved UId is the config Id for painting entries and the hero BaseConfigId
                // for model entries.
                User.Me.LocalConfig.KanBanId = _selectedItem.UId;
                User.Me.SaveConfig();
                HUSingleton<MMMessageSystem>.Instance.CastEvent(104, "UI2UI");
                DQWindowManager.Instance.CloseWindow<UIKanbanChangePopup>();

            };
        }

        protected override void LoadContent()
        {
            _closeBtn = UIUtil.FindComponent<Transform>(transform, "ChangePanel/bg/closeButton").gameObject;
            _confirmBtn = UIUtil.FindComponent<Transform>(transform, "ChangePanel/bg/changeButton").gameObject;
            _iconDes = UIUtil.FindComponent<Text>(transform, "ChangePanel/bg/content/desPanel/desText");
            _paintingModelScrollRect = UIUtil.FindComponent<LoopHorizontalScrollRect>(transform, "ChangePanel/bg/content/paintingModelPanel/herosScrollRect");
            _modelScrollRect = UIUtil.FindComponent<LoopVerticalScrollRect>(transform, "ChangePanel/bg/content/modelPanel/herosScrollRect");
            // Both scrolls share this prefab source, which holds a pool of 30 cells.
            _paintingModelScrollRect.prefabSource = new LoopScrollPrefabSource
            {
                prefabName = "Assets/Contents/Prefab/UIWindowPrefab/KanbanChangePopup/KanbanItem.prefab",
                poolSize = 30
            };
            _modelScrollRect.prefabSource = _paintingModelScrollRect.prefabSource;
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _paintingItemList = CreateNoneModelData();
            _modelItemList = CreateModelData();
            RefreshUI();
        }

        private List<UIKanbanItemData> CreateNoneModelData()
        {
            List<UIKanbanItemData> kanbanItemList = new List<UIKanbanItemData>();
            var kanbanList = HUSingleton<CommonConfig>.Instance.GetKanBanData();
            for (int i = 0; i < kanbanList.Count; i++)
            {
                var kanbanData = kanbanList[i];
                UIKanbanItemData data = new UIKanbanItemData();
                data.iconPath = kanbanData.IconPath;
                data.kanbanType = kanbanData.Type;
                data.iconId = kanbanData.Id;
                data.UId = kanbanData.Id;
                data.des = kanbanData.LocalDes;
                // Marked selected when the config Id matches the saved kanban id.
                data.selectStatu = User.Me.LocalConfig.KanBanId == kanbanData.Id;
                data.iconIndex = i;
                kanbanItemList.Add(data);
            }
            MMLogger.Log("kan ban count = " + kanbanItemList.Count);
            return kanbanItemList;
        }

        private Dictionary<int, UIKanbanItemData> CreateModelData()
        {
            Dictionary<int, UIKanbanItemData> kanbanDataDic = new Dictionary<int, UIKanbanItemData>();

            foreach (var info in User.Me.MyHeroList)
            {
                var hero = info.HeroTemplate;
                // The first hero with a given IconId wins, and later heroes with the same icon are
                // skipped.
                if (!kanbanDataDic.ContainsKey(hero.IconId))
                {
                    UIKanbanItemData data = new UIKanbanItemData();
                    data.iconPath = hero.IconPath;
                    data.kanbanType = KanbanType.Model;
                    data.des = hero.LocalName;
                    data.iconId = hero.IconId;
                    data.UId = hero.BaseConfigId;
                    // A model counts as selected by its BaseConfigId, which is what confirm saves
                    // for model entries.
                    data.selectStatu = hero.BaseConfigId == User.Me.LocalConfig.KanBanId;
                    data.ModelPath = hero.BaseConfigInfo.ShowModelPath;
                    kanbanDataDic.Add(hero.IconId, data);
                }
            }

            return kanbanDataDic;
        }

        private void RefreshUI()
        {
            // Cleared so only the passes below can set it. CreatModelIcon runs second, so a
            // matching model entry wins over a matching painting entry.
            _selectedItem = null;
            CreatePaintintgModelIcon();
            CreatModelIcon();
            // If nothing matched the saved id, the first config entry is marked and the painting
            // scroll is rebuilt so its frame shows. This assumes at least one config kanban
            // exists.
            if (_selectedItem == null)
            {
                _selectedItem = _paintingItemList[0];
                _paintingItemList[0].selectStatu = true;
                CreatePaintintgModelIcon();
            }

            _iconDes.text = _selectedItem.des;
        }

        private void CreatePaintintgModelIcon()
        {
            _paintingModelScrollRect.ClearCells();
            _paintingItemLoopData.Clear();
            foreach (var kv in _paintingItemList)
            {
                UIKanbanItemLoopData kb = new UIKanbanItemLoopData(kv);
                kb = new UIKanbanItemLoopData(kv);
                if (kv.selectStatu)
                {
                    _selectedItem = kv;
                }
                _paintingItemLoopData.Add(kb);
            }
            // The data handler is set again on every rebuild, and RefillCells then draws the cells
            // through it.
            _paintingModelScrollRect.PrepareData(_paintingItemLoopData.ToArray());
            _paintingModelScrollRect.SetDataHandler(DataHandler);
            _paintingModelScrollRect.RefillCells();
        }
        private void CreatModelIcon()
        {
            _modelScrollRect.ClearCells();
            _modelItemLoopData.Clear();
            int iconIndex = 0;
            foreach (var kv in _modelItemList)
            {
                UIKanbanItemLoopData kb = new UIKanbanItemLoopData(kv.Value);
                // Positions are assigned in the dictionary's enumeration order on every rebuild,
                // so iconIndex always matches the index in _modelItemLoopData.
                kv.Value.iconIndex = iconIndex;
                iconIndex++;
                kb = new UIKanbanItemLoopData(kv.Value);
                if (kv.Value.selectStatu)
                {
                    _selectedItem = kv.Value;
                }
                _modelItemLoopData.Add(kb);
            }

            _modelScrollRect.PrepareData(_modelItemLoopData.ToArray());
            _modelScrollRect.SetDataHandler(DataHandler);
            _modelScrollRect.RefillCells();

          // Vertical scrolling is enabled only when there are more than 15 models.
          _modelScrollRect.vertical = _modelItemLoopData.Count > 15;
        }

        /// <summary>
        /// Every cell is drawn by the one static UIKanbanItem. Its widgets are first pointed at
        /// this cell's transform, then the click handler is bound, and then the cell is drawn from
        /// the data.
        /// </summary>
        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            UIKanbanItem.Intance.ReloadContent(trans);
            UIKanbanItem.Intance.InitButtonEvents(data, index);
            UIKanbanItem.Intance.Refresh(data[index]);
        }

        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
        }

        private void HandleUI2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            switch (eventArgs.MsgId)
            {
                case 103:
                    KanbanItemEventArgs kanbanItemEventArgs = eventArgs as KanbanItemEventArgs;
                    // The previous item is cleared before the new one is set. Clicking the item
                    // that is already selected sets it false and then true, so it stays selected.
                    RefreshAllScrollRect(_selectedItem, kanbanItemEventArgs.iconData);
                    _selectedItem = kanbanItemEventArgs.iconData;
                    _iconDes.text = _selectedItem.des;
                    break;
            }
        }

        private void RefreshAllScrollRect(UIKanbanItemData itemPre, UIKanbanItemData itemNow)
        {
            setPreStatus(itemPre.kanbanType, itemPre.iconIndex, false);
            setPreStatus(itemNow.kanbanType, itemNow.iconIndex, true);
            _paintingModelScrollRect.RefreshCells();
            _modelScrollRect.RefreshCells();
        }

        /// <summary>
        /// kanbanType picks the list: NoKanban, CatSpine and Image go to the painting list, and
        /// Model goes to the model list. The iconIndex must be that item's position in the chosen
        /// list.
        /// </summary>
        private void setPreStatus(KanbanType kanType, int index, bool isSelected)
        {
            switch (kanType)
            {
                case KanbanType.NoKanban:
                case KanbanType.CatSpine:
                case KanbanType.Image:
                    _paintingItemLoopData[index].iconData.selectStatu = isSelected;
                    break;
                case KanbanType.Model:
                    _modelItemLoopData[index].iconData.selectStatu = isSelected;
                    break;
            }
        }
    }
}
