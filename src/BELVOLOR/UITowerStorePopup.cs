/*
 * Mystery store popup for the tower. Open stores the UITowerStorePopupData, shows the current
 * level, and then shows either the empty state or the goods list. The goods are sorted with
 * GoodsComparer and wrapped as loop data for a pooled vertical scroll list. While the popup is
 * open it listens on the "Logic2UI" channel. Message 57 reads the bought goods id from the
 * blackboard, removes the matching entry, rebuilds the list and shows a reward popup.
 * goodsLoopData is shared state that both the full rebuild and the purchase path edit.
 */
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


namespace BELVOLOR
{
    public class UITowerStorePopupData : UIBaseData
    {
        public int curLevel;
        public List<UIMysteryGoodsData> goodsList;

        /// <summary>
        /// Mirrors goodsList in display order; the scroll list is fed from an array copy of this
        /// list.
        /// </summary>
        public List<UITowerGoodsItemItemLoopData> goodsLoopData = new List<UITowerGoodsItemItemLoopData>();
    }

    [UIWindow("TrainTowerWindow/MysteryStorePopup", UIWindowType.Popup)]
    public class UITowerStorePopup : UIBaseWindow
    {
        private GameObject _closeBtn;
        private GameObject _empty;
        private Text _topLevel;

        private LoopVerticalScrollRect _storeScrollRect;
        
        
        private UITowerStorePopupData _storeData;
        protected override void Init()
        {
            base.Init();

            _empty.SetActive(false);
            
            UIEventListener.Get(_closeBtn).OnClick = delegate (GameObject target, PointerEventData eventData)
            {
                DQWindowManager.Instance.CloseWindow<UITowerStorePopup>();
            };
        }

        protected override void LoadContent()
        {
            _closeBtn = UIUtil.FindComponent<Transform>(transform, "bg/closeButton").gameObject;
            _topLevel = UIUtil.FindComponent<Text>(transform, "bg/content/currentMaxLevelLabel/value");
            _empty = UIUtil.FindComponent<Transform>(transform, "bg/content/empty").gameObject;
            
            _storeScrollRect = UIUtil.FindComponent<LoopVerticalScrollRect>(transform, "bg/content/mysteryGoodsScrollRect");
            // Cells are made from the mysteryGoods prefab, with a pool size of ten.
            _storeScrollRect.prefabSource = new LoopScrollPrefabSource()
            {
                prefabName = "Assets/Contents/Prefab/UIWindowPrefab/TrainTowerWindow/mysteryGoods.prefab", poolSize = 10
            };
        }

        /// <summary>
        /// Registered here and removed in RemoveEventListener with the same handler and channel, so
        /// purchase messages only reach an open window.
        /// </summary>
        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage,
                "Logic2UI");
        }
        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage,
                "Logic2UI");
        }
        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            int msg = eventArgs.MsgId;
            switch (msg)
            {
                // Only id 57 is acted on; any other id on this channel falls through the switch.
                case 57:
                    int goodsId = GS2CSHandler.BlackBoard.GetInfo<int>("purchaseGoodsId");
                    RefreshGoodsList(goodsId);
                    break;
            }
        }

        private void RefreshGoodsList(int goodsId)
        {
            List<CommonReward> rewards = new List<CommonReward>();

            // Entries match on goodsFloor against the bought id, and only the first match is
            // removed; the break stops the loop right after RemoveAt shifts the indexes. Example:
            // floors [3,5,7] with id 5 collect the rewards of 5 and leave [3,7].
            for (int i = 0; i < _storeData.goodsLoopData.Count; i++)
            {
                if (_storeData.goodsLoopData[i].goodsData.goodsFloor == goodsId)
                {
                    rewards.Add(_storeData.goodsLoopData[i].goodsData.rewards);
                    _storeData.goodsLoopData.RemoveAt(i);
                    break;
                }
            }
            
            // PrepareData gets a fresh array, so any edit to goodsLoopData only shows after
            // PrepareData and RefillCells run again.
            _storeScrollRect.PrepareData(_storeData.goodsLoopData.ToArray());
            
            _storeScrollRect.SetDataHandler(DataHandler);
            _storeScrollRect.RefillCells();
            
            // Scrolling is enabled only with more than six goods: seven entries scroll, six do
            // not.
            _storeScrollRect.vertical = _storeData.goodsLoopData.Count > 6 ? true : false;

            UIUtil.ShowRewardPopup(rewards);

            // Emptying the list by purchase switches to the empty state without clearing the
            // cells.
            if (_storeData.goodsLoopData.Count == 0)
            {
                _empty.SetActive(true);
            }
        }

        /// <summary>
        /// A single shared UITowerGoodsItem instance serves every cell: for each cell it is rebound
        /// to that cell's transform, its button events are set for the index, and it is then filled
        /// from data[index], in that order.
        /// </summary>
        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            UITowerGoodsItem.Intance.ReloadContent(trans);
            UITowerGoodsItem.Intance.InitButtonEvents(data, index);
            UITowerGoodsItem.Intance.Refresh(data[index]);
        }
        /// <summary>
        /// With no goods it clears the scroll list, shows the empty state and returns.
        /// </summary>
        public void RefreshUI()
        {
            int col = _storeData.curLevel;
            _topLevel.text = col.ToString();
            if (_storeData.goodsList.Count == 0)
            {
                _storeScrollRect.ClearCells();
                // The loop data is cleared as well, so a later purchase message finds no stale
                // entries.
                _storeData.goodsLoopData.Clear();
                _empty.SetActive(true);
                return;
            }

            _empty.SetActive(false);
            
            CreatGoods();
        }

        public void CreatGoods()
        {
            _storeScrollRect.ClearCells();
            _storeData.goodsLoopData.Clear();
            // List.Sort reorders the caller's goodsList in place before it is wrapped as loop
            // data.
            _storeData.goodsList.Sort(new GoodsComparer());
            for (int i = 0; i < _storeData.goodsList.Count; i++)
            {
                _storeData.goodsLoopData.Add(new UITowerGoodsItemItemLoopData(_storeData.goodsList[i]));
            }
            
            _storeScrollRect.PrepareData(_storeData.goodsLoopData.ToArray());
            
            _storeScrollRect.SetDataHandler(DataHandler);
            _storeScrollRect.RefillCells();
            
            _storeScrollRect.vertical = _storeData.goodsLoopData.Count > 6 ? true : false;
        }
        
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _storeData = baseData as UITowerStorePopupData;
            RefreshUI();
            
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1);
        }
    }


}
