/*
 * Shows a speciality's icon, name and description, with an icon frame picked by the speciality's
 * rarity. The widgets are bound on the first RefreshUI call.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UISpecialityTip : DecorateMono
    {
        private Image _icon;
        private Text _nameLabel;
        private Text _desLabel;
        private Image _frame;
        private bool _isInit = false;
        private SpecialityInfo _specInfo;

        private void Init()
        {
            LoadContent();

            _isInit = true;
        }

        private void LoadContent()
        {
            _icon = UIUtil.FindComponent<Image>(transform, "specialityIcon");
            _nameLabel = UIUtil.FindComponent<Text>(transform, "specialityName");
            _desLabel = UIUtil.FindComponent<Text>(transform, "specialityDes");
            _frame = UIUtil.FindComponent<Image>(transform, "specialityIcon/frame");
        }

        public void RefreshUI(SpecialityInfo specInfo)
        {
            if (!_isInit) Init();

            _specInfo = specInfo;
            _icon.sprite = UISpriteManager.Instance.GetSpriteByPath(_specInfo.TemplateData.IconPath);
            _nameLabel.text = _specInfo.LocalName.ToString();
            _desLabel.text = _specInfo.LocalDes.ToString();
            // The frame comes from a helper keyed by the template's rarity, so two specialities
            // with the same icon can still have different frames.
            _frame.sprite = UIUtil.GetSpeFrameSpriteByRarity(_specInfo.TemplateData.Rarity);
        }
    }
}
