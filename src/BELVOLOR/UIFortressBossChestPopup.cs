/*
 * Shows the boss chest popup with its localized description and an open button. LoadContent finds
 * the button and text that Init and Open then use.
 */
using MMLib;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Spine.Unity;
using MMLib.UI;
using Spine;

namespace BELVOLOR
{
    [UIWindow("FortressWindow/FortressBossChest", UIWindowType.Popup, isSyncOpen: false)]
    public class UIFortressBossChestPopup : UIBaseWindow
    {
        private GameObject _openBtn;
        private Text _des;

        protected override void Init()
        {
            base.Init();
            // Each click only sends the open-chest request; this popup does not close itself here.
            UIEventListener.Get(_openBtn).OnClick = delegate(GameObject a, UnityEngine.EventSystems.PointerEventData b)
            {
                CS2GSHandler_Fortress.ReqOpenBossChestReward();
            };
        }
        protected override void LoadContent()
        {
            _openBtn = UIUtil.FindComponent<Transform>(transform, "Bg/openBtn").gameObject;
            _des = UIUtil.FindComponent<Text>(transform, "Bg/des");
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // Set on every Open, so a reopened popup shows the text again.
            _des.text = LocalizationHelper.FormatString("Local_CS_Hypnus_88");
        }
    }
}
