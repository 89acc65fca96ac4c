/*
 * Shows one speciality slot, either as an empty placeholder or as an icon inside a rarity frame.
 * The first refresh finds the children and installs two click handlers. Clicking the icon opens a
 * tip window with the currently stored SpecialityInfo, and clicking the placeholder shows a short
 * message.
 */
using UnityEngine;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    public class UISpecialityItem : DecorateMono
    {
        private Image empty;
        private Image specialityIcon;
        private Image frame;

        private bool _isInit;

        private SpecialityInfo _specInfo;
        private int _tick;

        void Initialize()
        {
            LoadContent();
            _isInit = true;

            UIEventListener.Get(specialityIcon.gameObject).OnClick = (a, b) =>
            {
                UITipWindowData window = new UITipWindowData();
                window.isSetPos = true;
                window.tipType = TipType.SPECTIP;

                window.SpecInfo = _specInfo;
                DQWindowManager.Instance.OpenWindow<UITipWindow>(window);
            };
            UIEventListener.Get(empty.gameObject).OnClick = (a, b) =>
            {
                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_147")); 
            };
        }

        void LoadContent()
        {
            empty = UIUtil.FindComponent<Image>(transform, "empty");
            specialityIcon = UIUtil.FindComponent<Image>(transform, "specialityIcon");
            frame = UIUtil.FindComponent<Image>(transform, "frame");
        }

        public void RefreshSpecUI(SpecialityInfo info)
        {
            if (!_isInit)
            {
                Initialize();
            }

            _specInfo = info;
            // Null means an empty slot: the placeholder is shown, the icon is hidden, and the
            // frame is drawn for rarity 1.
            if (info == null)
            {
                empty.gameObject.SetActive(true);
                specialityIcon.gameObject.SetActive(false);
                frame.sprite = UIUtil.GetSpeFrameSpriteByRarity(1);
                return;
            }

            empty.gameObject.SetActive(false);
            specialityIcon.gameObject.SetActive(true);
            // Non-null info needs its TemplateData, which supplies both the icon path and the
            // rarity for the frame.
            specialityIcon.sprite = UISpriteManager.Instance.GetSpriteByPath(info.TemplateData.IconPath);
            frame.sprite = UIUtil.GetSpeFrameSpriteByRarity(info.TemplateData.Rarity);
        }
    }
}
