/*
 * Shows a popup announcing a newly obtained privilege badge. LoadContent caches the mask, the
 * confirm button, the Spine graphic and two labels. Init makes both the mask and the confirm
 * button close the popup. Open stores the badge data and calls RefreshUI, which loops the badge's
 * Spine animation and fills in its name and target description.
 */
using BELVOLOR;
using MMLib;
using MMLib.UI;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIPrivilegeBadgeGetNewPopupData : UIBaseData
    {
        public PrivilegeBadgeItemInfo pbItemInfo = null;
    }

    [UIWindowAttribute("PrivilegeBadgePopup/PrivilegeBadgeGetNewPopup", UIWindowType.Popup, 0)]
    public class UIPrivilegeBadgeGetNewPopup : UIBaseWindow
    {
        private GameObject _mask, _confirmBtn;
        private SkeletonGraphic _spine;
        private Text _pbName, _pbDes;

        private UIPrivilegeBadgeGetNewPopupData _uiData;

        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(_mask).OnClick = delegate
            {
                DQWindowManager.Instance.CloseWindow<UIPrivilegeBadgeGetNewPopup>();
            };
            UIEventListener.Get(_confirmBtn).OnClick = delegate
            {
                DQWindowManager.Instance.CloseWindow<UIPrivilegeBadgeGetNewPopup>();
            };
        }

        protected override void LoadContent()
        {
            _mask = UIUtil.FindComponent<Transform>(transform, "mask").gameObject;
            _confirmBtn = UIUtil.FindComponent<Transform>(transform, "confirmButton").gameObject;
            _spine = UIUtil.FindComponent<SkeletonGraphic>(transform, "bg/privilegeBadgeItem/privilegeBadgeSpine");
            _pbName = UIUtil.FindComponent<Text>(transform, "bg/privilegeBadgeItem/name");
            _pbDes = UIUtil.FindComponent<Text>(transform, "bg/privilegeBadgeItem/des");
        }

        public void RefreshUI()
        {
            // This reads _uiData, so Open must already have run with
            // UIPrivilegeBadgeGetNewPopupData; any other data type leaves it null.
            var tmpItem = _uiData.pbItemInfo;
            // This sets the animation on track 1 with looping on, replacing whatever that track
            // was playing.
            _spine.AnimationState.SetAnimation(1, tmpItem.SpineAniName, true);
            _pbName.text = tmpItem.LocalName;
            _pbDes.text = tmpItem.LocalTargetDes;
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData = baseData as UIPrivilegeBadgeGetNewPopupData;
            RefreshUI();
        }

    }
}
