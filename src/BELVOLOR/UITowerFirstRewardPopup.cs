/*
 * Popup that lists first-clear records per tower floor in a looping vertical scroll. Open stores
 * the UITowerFirstRewardPopupData and wraps each itemList entry in a loop data object. It then
 * hands that array to the scroll rect and refills from index 0. For each cell, DataHandler binds
 * the shared UITowerFirstRewardItem to that cell's transform. The close button closes the popup
 * through the window manager.
 */
using System.Collections.Generic;
using System.Linq;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UITowerFirstRewardPopupData:UIBaseData
    {
        public List<UITowerFirstRewardItemData> itemList;
        /// <summary>
        /// Rebuilt from itemList on every refresh. It is cleared first, so reopening does not
        /// duplicate rows.
        /// </summary>
        public List<UITowerFirstRewardItemLoopData> itemLoopList = new List<UITowerFirstRewardItemLoopData>();
    }
    
    [UIWindow("TrainTowerWindow/TowerFirstPassPopup", UIWindowType.Popup, 0, false)]
    public class UITowerFirstRewardPopup : UIBaseWindow
    {
        GameObject _closeBtn;
        LoopVerticalScrollRect _itemScrollRect;
        UITowerFirstRewardPopupData _uiData;

        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(_closeBtn).OnClick = (go, eventData) =>
            {
                DQWindowManager.Instance.CloseWindow<UITowerFirstRewardPopup>();
            };
        }

        protected override void LoadContent()
        {
            _closeBtn = UIUtil.FindComponent<Transform>(transform, "bg/closeButton").gameObject;
            _itemScrollRect = UIUtil.FindComponent<LoopVerticalScrollRect>(transform, "bg/content/eventScrollRect");
            _itemScrollRect.prefabSource = new LoopScrollPrefabSource() { prefabName = "Assets/Contents/Prefab/UIWindowPrefab/TrainTowerWindow/towerFirstRewardItem.prefab", poolSize = 10 };
        }
        private void RefreshUI()
        {
            CreateItems();
        }

        private void CreateItems()
        {
	        // Old cells are cleared before the new data is prepared, so rows from an earlier open
	        // do not remain.
	        _itemScrollRect.ClearCells();
			_uiData.itemLoopList.Clear();
			for(int i = 0; i < _uiData.itemList.Count; i++)
			{
				_uiData.itemLoopList.Add(new UITowerFirstRewardItemLoopData(_uiData.itemList[i]));
			}
			_itemScrollRect.PrepareData(_uiData.itemLoopList.ToArray());
			// The handler is set before RefillCells so that cells built from index 0 are bound
			// through it.
			_itemScrollRect.SetDataHandler(DataHandler);
			_itemScrollRect.RefillCells(0);
			// Scrolling is enabled only at 7 or more rows. For example, 6 floors leave the list
			// fixed and 7 allow dragging.
			_itemScrollRect.vertical = _uiData.itemLoopList.Count >= 7;
        }

        void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
			// ReloadContent must come first, because InitButtonEvents and Refresh write into the
			// fields it rebinds to this cell.
			UITowerFirstRewardItem.Instance.ReloadContent(trans);
			UITowerFirstRewardItem.Instance.InitButtonEvents(data, index);
	        UITowerFirstRewardItem.Instance.Refresh(data[index]);
		}
        
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData = baseData as UITowerFirstRewardPopupData;
            RefreshUI();
            // The enter animation plays only after the list content has been built.
            GetComponent<UITweenAnimationController>().PlayTweenAnimation(PopupTweenAnimationType.Enter, false);
        }
    }
}
