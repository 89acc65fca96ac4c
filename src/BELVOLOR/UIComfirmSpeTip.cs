/*
 * Confirmation dialog for changing a hero's speciality. RefreshUI fills two speciality cards with
 * the previous and the new SpecialityInfo and keeps the data. Cancel hides the dialog, and confirm
 * sends a trait-update request for the stored hero user ID.
 */
using System;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using Object = System.Object;

namespace BELVOLOR
{
    public class ComfirmSpeTipData
    {
        public SpecialityInfo speInfoPre;
        public SpecialityInfo speInfoNow;
        /// <summary>
        /// Read by the confirm handler at click time, so it reflects the latest RefreshUI.
        /// </summary>
        public int heroUserId;
    }
    public class UIComfirmSpeTip : DecorateMono
    {
        ComfirmSpeItem _spePre;
        ComfirmSpeItem _speNow ;
        GameObject _cancelBtn;
        GameObject _comfirmBtn;
        
        private bool _isInit = false;
        private ComfirmSpeTipData _tipData;

        private void Init()
        {
            LoadContent();
            UIEventListener.Get(_cancelBtn).OnClick = (a, b) =>
            {
                // Only hides this dialog; no request is sent.
                this.gameObject.SetActive(false);
            };
            UIEventListener.Get(_comfirmBtn).OnClick = (a, b) =>
            {
                // This handler does not hide the dialog.
                CS2GSHandler.ReqUpdateHeroTraitData(_tipData.heroUserId);
            };
            _isInit = true;
        }

        private void LoadContent()
        {
            _spePre = UIUtil.SetComponent<ComfirmSpeItem>(transform,"content/specialityItemPre");
            _speNow = UIUtil.SetComponent<ComfirmSpeItem>(transform, "content/specialityItemNow");
            _cancelBtn = UIUtil.FindComponent<Transform>(transform, "cancelButton").gameObject;
            _comfirmBtn = UIUtil.FindComponent<Transform>(transform, "comfirmButton").gameObject;
        }

        public void RefreshUI(ComfirmSpeTipData tipData)
        {
            if(!_isInit)
                Init();
            _tipData = tipData;
            _spePre.RefreshUI(_tipData.speInfoPre);
            _speNow.RefreshUI(_tipData.speInfoNow);
        }
    }
}
