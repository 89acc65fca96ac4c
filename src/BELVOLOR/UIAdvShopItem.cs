/*
 * One entry in an adventure shop list. It shows the goods, the price and a sold-out mask, and
 * sends a purchase request when its buy button is clicked. Its views and button handler are bound
 * lazily on the first RefreshUI. Each refresh stores the grid id and item data that the click
 * handler reads later.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIAdvShopItem : DecorateMono
    {
        CommonRewardItemUI _goodItem;
        Text _goodName;
        Text _goodCost;
        GameObject _hasBrought;
        GameObject _buyBtn;

        int _gridId;
        ShopItemData _itemData;

        bool _isInit;

        private void Init()
        {
            LoadContent();
            UIEventListener.Get(_buyBtn).OnClick = (GameObject a, PointerEventData b) =>
            {
                MMLogger.Log("购买商品");
                // The purchase is keyed by the grid id and the item's PostionID from the latest
                // RefreshUI.
                CS2GSHandler.ReqPurchaseAdventureDiscount(_gridId, _itemData.PostionID);
            };
            _isInit = true;
        }

        void LoadContent()
        {
            _goodItem = UIUtil.SetComponent<CommonRewardItemUI>(this.transform, "bg/rewardItem");
            _goodName = UIUtil.FindComponent<Text>(this.transform, "bg/nameBg/resText");
            _goodCost = UIUtil.FindComponent<Text>(this.transform, "bg/buyBtn/coinNumLabel");
            _hasBrought = UIUtil.FindComponent<Transform>(this.transform, "mask").gameObject;
            _buyBtn = UIUtil.FindComponent<Transform>(this.transform, "bg/buyBtn").gameObject;
        }

        public void RefreshUI(ShopItemData itemData,int gridId)
        {
            if (!_isInit)
            {
                Init();
            }
            // The name background is hidden on every refresh, even though the name text below is
            // still set.
            _goodName.transform.parent.gameObject.SetActive(false);
            _gridId = gridId;
            _itemData = itemData;
            _goodItem.RefreshUI(itemData.reward);
            _goodName.text = itemData.reward.RewardDes;
            _goodCost.text = itemData.price.ToString();
            // The sold-out mask shows only when remainNum is exactly 0.
            _hasBrought.SetActive(itemData.remainNum == 0 ? true : false);
        }
    }
}
