/*
 * Popup shown after a recharge that displays the CommonReward, a fixed top icon and a description
 * chosen by the activity model type. The go button writes that type to the blackboard under
 * "ActivityGoToTab", closes this popup and the recharge popup, then requests the main activity
 * page data. The close button closes only this popup.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    //=======================UIWindow的逻辑模型数据分割线 ↓=========================
    public class RechargeResultPopupData : UIBaseData
    {
        public CommonReward getReward;
        public ActivityModleType currentActivityModelType;
    }

    [UIWindow("RechargePopup/RechargeResultPopup", UIWindowType.Popup, 0)]
    public class UIRechargeResultPopup : UIBaseWindow
    {
        private RechargeResultPopupData _windowData;

        private Transform itemParent;

        private Text des;

        private GameObject goButton;

        private Image topIconSprite;

        private CommonRewardItemUI reward;

        private GameObject closeBtn;

        /// <summary>
        /// This wires goButton and closeBtn, so LoadContent must have run before it.
        /// </summary>
        protected override void Init()
        {
            base.Init();

            UIEventListener.Get(goButton).OnClick = (a, e) =>
            {
                UIActivityTabData temp = new UIActivityTabData();
                temp.modleType = (int)_windowData.currentActivityModelType;
                // The tab choice is already on the blackboard when the page data request goes out,
                // since the request is sent last.
                GS2CSHandler.BlackBoard.WriteInfo("ActivityGoToTab", temp);
                DQWindowManager.Instance.CloseWindow<UIRechargeResultPopup>();
                DQWindowManager.Instance.CloseWindow<UIRechargePopup>();
                CS2GSHandler.ReqMainActivityPageData();
            };

            UIEventListener.Get(closeBtn).OnClick = (a, e) =>
            {
                DQWindowManager.Instance.CloseWindow<UIRechargeResultPopup>();
            };
        }

        protected override void LoadContent()
        {
            itemParent = UIUtil.FindComponent<Transform>(transform, "bg/content/oneSummonContent");
            des = UIUtil.FindComponent<Text>(transform, "bg/des");
            goButton = UIUtil.FindComponent<Transform>(transform, "confirmButton").gameObject;
            topIconSprite = UIUtil.FindComponent<Image>(this.transform, "bg/topIcon");
            reward = UIUtil.SetComponent<CommonRewardItemUI>(transform, "bg/content/oneSummonContent/item");
            closeBtn = UIUtil.FindComponent<Transform>(this.transform, "bg/closeButton").gameObject;
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _windowData = (baseData as RechargeResultPopupData);
            RefreshUI();
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, null);
        }

        public void RefreshUI()
        {
            topIconSprite.sprite = MMSingleton<UISpriteManager>.Instance.GetLocalSpriteByPath("2.6_8");
            reward.RefreshUI(_windowData.getReward);
            // Only the two diamond wheel types set des; any other type leaves the label's existing
            // text.
            if (_windowData.currentActivityModelType == ActivityModleType.单笔购买钻石转盘 )
            {
                des.text = LocalizationHelper.FormatString("Local_CS_JG_263");
            }
            else if (_windowData.currentActivityModelType == ActivityModleType.首笔购买钻石转盘)
            {
                des.text = LocalizationHelper.FormatString("Local_CS_JG_264");
            }
        }
    }
}
