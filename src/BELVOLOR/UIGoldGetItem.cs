/*
 * Shows one gold purchase slot: its gold amount, plus either a collected marker or a buy button
 * with its cost. RefreshUI caches the child objects and wires the button on first use, then stores
 * the item data that both SetState and the click handler read. SetState therefore needs RefreshUI
 * to have run first. Clicking sends a redeem request with the item's index.
 */
using BELVOLOR;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIGoldGetItem : DecorateMono
    {
        private Text _goldAmount;
        private GameObject _buyBtn;
        private Text _buyCost;
        private GameObject _isCollected;
        private bool _isInit;
        private UIGoldGetItemData _itemData;

        private void Init()
        {
            LoadContent();
            UIEventListener.Get(_buyBtn).OnClick = (go, eventData) =>
            {
                // _itemData is read when the click happens, so the request uses the index from the
                // most recent RefreshUI.
                CS2GSHandler.ReqGetRedeemGold(_itemData.index);
            };
            _isInit = true;
        }

        private void LoadContent()
        {
            _goldAmount = UIUtil.FindComponent<Text>(transform, "GoldItem/Value");
            _buyBtn = UIUtil.FindComponent<Transform>(transform, "buyButton").gameObject;
            _buyCost = UIUtil.FindComponent<Text>(transform, "buyButton/valuePanel/costValue");
            _isCollected = UIUtil.FindComponent<Transform>(transform, "Collected").gameObject;
        }

        public void RefreshUI(UIGoldGetItemData itemData)
        {
            if (!_isInit)
            {
                Init();
            }

            _itemData = itemData;
            _goldAmount.text = _itemData.goldNum.ToString();
            // SetState reads _itemData.cost, which is why _itemData is assigned just above this
            // call.
            SetState(_itemData.isGet);
        }

        public void SetState(bool isGet)
        {
            if (isGet)
            {
                _isCollected.SetActive(true);
                _buyBtn.SetActive(false);
            }
            else
            {
                _isCollected.SetActive(false);
                _buyBtn.SetActive(true);
                // A cost of 0 shows a localized text instead of the number "0".
                if (_itemData.cost == 0)
                {
                    _buyCost.text = LocalizationHelper.FormatString("Local_CS_ZYY_3");
                }
                else
                {
                    _buyCost.text = _itemData.cost.ToString();
                }
            }
        }
    }
}
