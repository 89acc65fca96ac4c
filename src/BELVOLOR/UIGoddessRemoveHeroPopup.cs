/*
 * A popup that offers to take a hero out of a goddess box. It shows the same hero twice, once with
 * UserData.Level and once with UserData.RealLevel. On confirm it sends the add-hero request with
 * its flag set to false, using the hero and box index it was opened with. Open stores the passed
 * data before refreshing, so the cards reflect the latest call.
 */
using UnityEngine;
using MMLib.UI;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// Open data: the hero to take out and the box index that is passed back in the request.
    /// </summary>
    public class UIGoddessRemoveHeroPopupData : UIBaseData
    {
        public HeroInfo heroData;
        public int boxIndex;
    }

    [UIWindow("GoddessTempleWindow/GoddessRemovePopup", UIWindowType.Popup)]
    public class UIGoddessRemoveHeroPopup:UIBaseWindow
    {
        UIRemoveHero _heroCur;

        UIRemoveHero _heroResult;

        Text _levelCur;

        Text _levelResult;

        GameObject _closeBtn;

        GameObject _cancelBtn;

        GameObject _confirmBtn;

        UIGoddessRemoveHeroPopupData _uiData;

        protected override void Init()
        {
            base.Init();
            // Close and cancel both just close this popup, with no request sent.
            UIEventListener.Get(_closeBtn).OnClick = (go, evt) =>
            {
                DQWindowManager.Instance.CloseWindow<UIGoddessRemoveHeroPopup>();
            };

            UIEventListener.Get(_cancelBtn).OnClick = (go, evt) =>
            {
                DQWindowManager.Instance.CloseWindow<UIGoddessRemoveHeroPopup>();
            };

            UIEventListener.Get(_confirmBtn).OnClick = (go, evt) =>
            {
                MMLogger.Log("前往卸下");
                CS2GSHandler_Goddess.ReqAddHero(_uiData.heroData.UserHeroId, _uiData.boxIndex,false);
            };
        }

        protected override void LoadContent()
        {
            _heroCur = UIUtil.SetComponent<UIRemoveHero>(transform, "bg/content/heroItemCur");
            _heroResult = UIUtil.SetComponent<UIRemoveHero>(transform, "bg/content/heroItemResult");
            _closeBtn = UIUtil.FindComponent<Transform>(transform, "bg/closeButton").gameObject;
            _cancelBtn = UIUtil.FindComponent<Transform>(transform, "bg/cancelButton").gameObject;
            _confirmBtn = UIUtil.FindComponent<Transform>(transform, "bg/confirmButton").gameObject;
        }


        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData = baseData as UIGoddessRemoveHeroPopupData;
            RefreshUI();
        }

        void RefreshUI()
        {
            // Both cards share one HeroInfo for icon, frame and stars, so only the level label
            // differs between them.
            _heroCur.RefreshUI(_uiData.heroData, _uiData.heroData.UserData.Level);
            _heroResult.RefreshUI(_uiData.heroData, _uiData.heroData.UserData.RealLevel);
        }
    }
}
