/*
 * Drives the equipment exchange popup. It shows the chosen equipment and the player's diamonds and
 * upgrade stones, then either the exchange cost or a preview of the result. Clicking exchange asks
 * the server for a preview, which comes back as a PreseeEquipChange message; the handler stores
 * the previewed item in the window data and switches the view. Keep confirms the change through
 * the server, and the window closes on MadeEquipChangeSuccess, while cancel discards the preview
 * locally. EquipExchangePopupData holds the shared state, and a null targetEquip means no preview
 * is pending.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// selectedEquip must be set before Open, since Open reads its HeroOwner and UserData.
    /// </summary>
    public class EquipExchangePopupData : UIBaseData
    {
        public int diamondCost;
        public int itemCost;
        public EquipInfo selectedEquip;
        public EquipInfo targetEquip;
    }

    [UIWindow("EquipRebuildPopup/EquipExchangePopup", UIWindowType.Popup)]
    public class UIEquipExchangePopup : UIBaseWindow
    {
        private GameObject _closeButton = null;
        private EquipExchangeInfoItemPrefabUI _originEquip = null;
        private EquipExchangeInfoItemPrefabUI _targetEquip = null;
        private Transform _unDesignedEquip = null;
        private Transform _currentItemBar = null;
        private Text _currentUpgradeItemLabel = null;
        private Text _currentDiamondLabel = null;
        private Transform _unChoosePart = null;
        private Text _costUpgradeItemLabel = null;
        private Text _costDiamondLabel = null;
        private GameObject _exchangeBtn = null;
        private Transform _preseePart = null;
        private GameObject _keepBtn = null;
        private GameObject _cancelBtn = null;
        private EquipExchangePopupData _windowData = null;


        protected override void LoadContent()
        {
            _closeButton = UIUtil.FindComponent<Transform>(transform, "bg/closeButton").gameObject;
            _originEquip = UIUtil.SetComponent<EquipExchangeInfoItemPrefabUI>(transform, "bg/originEquip");
            _targetEquip = UIUtil.SetComponent<EquipExchangeInfoItemPrefabUI>(transform, "bg/targetEquip");
            _unDesignedEquip = UIUtil.FindComponent<Transform>(transform, "bg/unDesignedEquip");
            _currentItemBar = UIUtil.FindComponent<Transform>(transform, "bg/currentItemBar");
            _currentUpgradeItemLabel = UIUtil.FindComponent<Text>(transform, "bg/currentItemBar/currentUpgradeItemBar/currentUpgradeItemLabel");
            _currentDiamondLabel = UIUtil.FindComponent<Text>(transform, "bg/currentItemBar/currentDiamondBar/currentGoldLabel");
            _unChoosePart = UIUtil.FindComponent<Transform>(transform, "bg/unChoosePart");
            _costUpgradeItemLabel = UIUtil.FindComponent<Text>(transform, "bg/unChoosePart/costUpgradeItemBar/costUpgradeItemLabel");
            _costDiamondLabel = UIUtil.FindComponent<Text>(transform, "bg/unChoosePart/costDiamondBar/costGoldLabel");
            _exchangeBtn = UIUtil.FindComponent<Transform>(transform, "bg/unChoosePart/unEquipButton").gameObject;
            _preseePart = UIUtil.FindComponent<Transform>(transform, "bg/preseePart");
            _keepBtn = UIUtil.FindComponent<Transform>(transform, "bg/preseePart/keepBtn").gameObject;
            _cancelBtn = UIUtil.FindComponent<Transform>(transform, "bg/preseePart/cancelBtn").gameObject;
        }

        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(_closeButton.gameObject).OnClick = On_closeButton_Click;
            UIEventListener.Get(_exchangeBtn.gameObject).OnClick = On_exchangeBtn_Click;
            UIEventListener.Get(_keepBtn.gameObject).OnClick = On_keepBtn_Click;
            UIEventListener.Get(_cancelBtn.gameObject).OnClick = On_cancelBtn_Click;
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // The as-cast yields null for any other data type, and the next line reads
            // selectedEquip from it, so callers must pass EquipExchangePopupData.
            _windowData = baseData as EquipExchangePopupData;
            // The origin card is filled once here with the item's owner, so its equipped marker
            // and suit panel reflect that hero. RefreshUI later only touches the target card.
            _originEquip.RefreshUI(_windowData.selectedEquip, _windowData.selectedEquip.HeroOwner);
            RefreshUI();
        }

        /// <summary>
        /// Currency labels are reread from User.Me on every call. The two views exclude each other:
        /// without a target, the cost part and the placeholder are shown; with one, the preview
        /// part and the target card are shown instead.
        /// </summary>
        public void RefreshUI()
        {
            _currentDiamondLabel.text = User.Me.Diamond.ToString();
            _currentUpgradeItemLabel.text = User.Me.EquipStone.ToString();
            if (_windowData.targetEquip == null)
            {
                _unChoosePart.gameObject.SetActive(true);
                _preseePart.gameObject.SetActive(false);
                _costDiamondLabel.text = _windowData.diamondCost.ToString();
                _costUpgradeItemLabel.text = _windowData.itemCost.ToString();
                _targetEquip.gameObject.SetActive(false);
                _unDesignedEquip.gameObject.SetActive(true);
            }
            else
            {
                _unChoosePart.gameObject.SetActive(false);
                _preseePart.gameObject.SetActive(true);
                _targetEquip.gameObject.SetActive(true);
                // A null owner hides the equipped marker on the preview card and gives its suit
                // panel only the suit id.
                _targetEquip.RefreshUI(_windowData.targetEquip, null);
                _unDesignedEquip.gameObject.SetActive(false);
            }
        }

        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, EMMModuleUI.UI2UI);
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, EMMModuleUI.Logic2UI);
        }
        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, EMMModuleUI.UI2UI);
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, EMMModuleUI.Logic2UI);
        }

        private void On_closeButton_Click(GameObject obj, UnityEngine.EventSystems.PointerEventData eventData)
        {
            DQWindowManager.Instance.CloseWindow<UIEquipExchangePopup>();
        }

        /// <summary>
        /// The preview request goes out only when the player holds at least itemCost upgrade
        /// stones; its result comes back through PreseeEquipChange.
        /// </summary>
        private void On_exchangeBtn_Click(GameObject obj, UnityEngine.EventSystems.PointerEventData eventData)
        {
            if(User.Me.IsItemEnough((int)MaterialItemId.UpgradeStone, _windowData.itemCost))
                CS2GSHandler.ReqGetEquipChangePreseeData(_windowData.selectedEquip.UserData.UserEquipId);
        }

        private void On_keepBtn_Click(GameObject obj, UnityEngine.EventSystems.PointerEventData eventData)
        {
            // ReqMakeEquipChange takes no arguments, so the equipment id is left on the blackboard
            // under this key before the request is sent.
            GS2CSHandler.BlackBoard.WriteInt("EquipExchangeWaitEquipID", _windowData.selectedEquip.UserData.UserEquipId);
            CS2GSHandler.ReqMakeEquipChange();
        }

        /// <summary>
        /// Drops the preview on this side only; no request is sent.
        /// </summary>
        private void On_cancelBtn_Click(GameObject obj, UnityEngine.EventSystems.PointerEventData eventData)
        {
            _windowData.targetEquip = null;
            RefreshUI();
        }

        private void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
        {
            int msgId = e.MsgId;
            switch (msgId)
            {
                default:
                    break;
            }
        }

        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            int msgId = e.MsgId;
            switch (msgId)
            {
                case (int)LogicMessageType.PreseeEquipChange:
                    // Whatever the blackboard holds under this key becomes the target, and a null
                    // value leaves the popup in its cost view.
                    _windowData.targetEquip = GS2CSHandler.BlackBoard.GetInfo<EquipInfo>("EquipExchangePreseeEquip", null);

                    RefreshUI();
                    break;
                case (int)LogicMessageType.MadeEquipChangeSuccess:
                    // On success the popup closes without redrawing.
                    DQWindowManager.Instance.CloseWindow<UIEquipExchangePopup>();
                    break;
                default:
                    break;
            }
        }
    }
}
