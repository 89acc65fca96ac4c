/*
 * Shows a title and a description in a panel inside the goddess temple window, with a confirm and
 * a cancel button. Child widgets and click handlers are bound lazily on the first RefreshUI call,
 * so callers only ever need RefreshUI.
 */
using UnityEngine;
using MMLib.UI;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MMLib;

namespace BELVOLOR
{
    public class UIGoddessActivePanel:DecorateMono
    {
        Text _titleLable;

        Text _desLable;

        GameObject _confirmBtn;

        GameObject _cancleBtn;

        bool _isInit = false;

        void Init()
        {
            LoadContent();
            // Confirm looks up the level-0 upgrade costs and sends the level-up request only when
            // both gold and the item count suffice; otherwise the click does nothing.
            UIEventListener.Get(_confirmBtn).OnClick = (go, evt) =>
            {
                var unlockInfo = HUSingleton<GoddessTempleManager>.Instance.GetGoddessLevelUpInfoByLevel(0);
                if (User.Me.IsGoldEnough(unlockInfo.GoldCost) && User.Me.IsItemEnough(unlockInfo.ItemCostId,unlockInfo.ItemCostNum))
                {
                    CS2GSHandler_Goddess.ReqGoddessLevelUp();
                }
            };
            // Cancel opens the castle window rather than just hiding this panel.
            UIEventListener.Get(_cancleBtn).OnClick = (go, evt) =>
            {
                DQWindowManager.Instance.OpenWindow<UICastleWindow>();
            };
            _isInit = true;
        }

        void LoadContent()
        {
            _titleLable = UIUtil.FindComponent<Text>(transform, "bg/frame/title");
            _desLable = UIUtil.FindComponent<Text>(transform, "bg/frame/text");
            _confirmBtn = UIUtil.FindComponent<Transform>(transform, "bg/checkBtn").gameObject;
            _cancleBtn = UIUtil.FindComponent<Transform>(transform, "bg/giveUpBtn").gameObject;
        }

        public void RefreshUI(string title,string des)
        {
            if (!_isInit)
            {
                Init();
            }
            _titleLable.text = title;
            _desLable.text = des;
        }
    }
}
