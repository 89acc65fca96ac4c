/*
 * Shows one speciality as an icon, a name, a description and a rarity frame. The child widgets are
 * looked up on the first RefreshUI call, guarded by _isInit, so the item needs no separate setup
 * step. Later calls reuse the cached references and only reassign the sprites and texts from the
 * given SpecialityInfo.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace BELVOLOR
{
    public class AdvSpeExchangeItem : DecorateMono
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
            _speIcon = this.transform.FindComponent<Image>("icon");
            _speName = this.transform.FindComponent<Text>("speName");
            _speDes = this.transform.FindComponent<Text>("specialityDes/Text");
            _frame = this.transform.FindComponent<Image>("frame");
        }

        public void RefreshUI(SpecialityInfo speInfo)
        {
            if (!_isInit)
            {
                Init();
            }
            _speIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(speInfo.TemplateData.IconPath);
            _speName.text = speInfo.LocalName;
            _speDes.text = speInfo.LocalDes;
            // The frame sprite is picked from the template's rarity, so two specialities of equal
            // rarity share the same frame.
            _frame.sprite = UIUtil.GetSpeFrameSpriteByRarity(speInfo.TemplateData.Rarity);
        }
    }
}
