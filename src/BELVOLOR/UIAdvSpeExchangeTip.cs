/*
 * Confirmation tip that shows a hero's previous and new speciality side by side. Cancel only hides
 * the tip. Confirm sends an update request for the hero id in the last data passed to RefreshUI.
 * Widgets and button handlers are set up on the first RefreshUI call.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace BELVOLOR
{
    /// <summary>
    /// Carries both specialities shown in the tip and the hero the confirm request is sent for.
    /// </summary>
    public class UIAdvSpeExchangeTipData
    {
        public SpecialityInfo speInfoPre;
        public SpecialityInfo speInfoNow;
        public int heroUserId;
    }

    public class UIAdvSpeExchangeTip : DecorateMono
    {
        private AdvSpeExchangeItem _spePre;
        private AdvSpeExchangeItem _speNow;
        private GameObject _cancelBtn;
        private GameObject _comfirmBtn;

        private bool _isInit = false;
        private UIAdvSpeExchangeTipData _tipData;

        private void Init()
        {
            LoadContent();
            UIEventListener.Get(_cancelBtn).OnClick = (obj, pData) =>
            {
                this.gameObject.SetActive(false);
            };
            UIEventListener.Get(_comfirmBtn).OnClick = (obj, pData) =>
            {
                // Reads _tipData when clicked, not when bound, so it always uses the most recent
                // RefreshUI data.
                CS2GSHandler.ReqUpdateHeroTraitData(_tipData.heroUserId);
            };
            _isInit = true;
        }

        private void LoadContent()
        {
            // Attaches AdvSpeExchangeItem views to the two item children, one for the old
            // speciality and one for the new.
            _spePre = UIUtil.SetComponent<AdvSpeExchangeItem>(this.transform, "content/specialityItemPre");
            _speNow = UIUtil.SetComponent<AdvSpeExchangeItem>(this.transform, "content/specialityItemNow");
            _cancelBtn = this.transform.FindComponent<Transform>("cancelButton").gameObject;
            _comfirmBtn = this.transform.FindComponent<Transform>("comfirmButton").gameObject;
        }

        public void RefreshUI(UIAdvSpeExchangeTipData tipData)
        {
            if (!_isInit)
            {
                Init();
            }
            // Stored before the items refresh, so the confirm handler and the display always show
            // the same data.
            _tipData = tipData;
            _spePre.RefreshUI(_tipData.speInfoPre);
            _speNow.RefreshUI(_tipData.speInfoNow);
        }
    }
}
