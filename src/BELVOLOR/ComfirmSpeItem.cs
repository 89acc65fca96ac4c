/*
 * Shows one speciality card. The first RefreshUI looks up the icon, name, description and frame
 * under this transform, and every call then fills them from the given SpecialityInfo, with the
 * frame sprite picked by the template's rarity.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class ComfirmSpeItem : DecorateMono
    {
        private Image _speIcon;
        private Text _speName;
        private Text _speDes;
        private Image _frame;
        private bool _isInit = false;

        private void Init()
        {
            LoadContent();
            _isInit = true;
        }

        private void LoadContent()
        {
            _speIcon = UIUtil.FindComponent<Image>(transform, "icon");
            _speName = UIUtil.FindComponent<Text>(transform, "speName");
            _speDes = UIUtil.FindComponent<Text>(transform, "specialityDes/Text");
            _frame = UIUtil.FindComponent<Image>(transform, "frame");
        }

        public void RefreshUI(SpecialityInfo speInfo)
        {
            // The child lookups run once, on the first refresh, and later calls reuse the cached
            // components.
            if(!_isInit)
                Init();
            _speIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(speInfo.TemplateData.IconPath);
            _speName.text = speInfo.LocalName;
            _speDes.text = speInfo.LocalDes;
            _frame.sprite = UIUtil.GetSpeFrameSpriteByRarity(speInfo.TemplateData.Rarity);
        }
    }
}
