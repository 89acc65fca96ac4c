/*
 * Shows a box's detail panel. The first RefreshUI caches the child item, texts and open button,
 * and wires the button to cast a UI2UI message. Every refresh then fills the item and texts from
 * the tip data and sizes the panel by the condition the tip was opened under.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIBoxDetailTip : DecorateMono
    {
        UIBoxItem _boxItem;
        Text _name;
        Text _des;
        GameObject _openTipBtn;
        private RectTransform _rectTransform;
        
        
        private bool _isInit = false;
        
        private void Init()
        {
            LoadContent();
            // The click only broadcasts this message on the "UI2UI" channel; the panel itself
            // changes nothing here.
            UIEventListener.Get(_openTipBtn).OnClick = (a, b) =>
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int) MessageIDUI2UI.点击开启宝箱, "UI2UI");
            };
            _isInit = true;
        }

        private void LoadContent()
        {
            _boxItem = UIUtil.SetComponent<UIBoxItem>(transform,"item");
            _name = UIUtil.FindComponent<Text>(transform, "name");
            _des = UIUtil.FindComponent<Text>(transform, "des");
            _openTipBtn = UIUtil.FindComponent<Transform>(transform, "openButton").gameObject;
            _rectTransform = GetComponent<RectTransform>();
        }

        public void RefreshUI(UIBoxTipData boxTipData)
        {
            if(!_isInit)
                Init();
            
            var boxInfo = boxTipData.boxInfo;
            // A count of 0 leaves the item's number label empty.
            _boxItem.RefreshUI(boxInfo,0);
            _name.text = boxInfo.LocalName;
            _des.text = boxInfo.LocalDes;
            // The Bag condition gets a 370-high panel with the open button. Any other condition
            // gets 290 with the button hidden, and in both cases the current width is kept.
            if (boxTipData.showCondition == ShowCondition.Bag)
            {
                _rectTransform.sizeDelta = new Vector2(_rectTransform.rect.width, 370);
                _openTipBtn.SetActive(true);
            }
            else
            {
                _rectTransform.sizeDelta = new Vector2(_rectTransform.rect.width, 290);
                _openTipBtn.SetActive(false);
            }
        }
    }
}
