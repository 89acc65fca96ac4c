/*
 * One speciality slot. It shows a rarity-framed icon, or a slot with the icon hidden when empty.
 * Clicking the icon broadcasts an AdventureEquipSpecLevelUp event with the slot's current
 * speciality and index. The click handler reads the fields RefreshUI last stored, and the widgets
 * are bound on the first RefreshUI call.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace BELVOLOR
{
    public class UISpecItem : DecorateMono
    {
        private Image _icon;
        private Image _frame;
        private int _specIndex;
        private SpecialityInfo _specInfo;
        private bool _isInit = false;
        private void Init()
        {
            LoadContent();
            UIEventListener.Get(_icon.gameObject).OnClick = (obj, pData) =>
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new SpecIconEventArgs((int)WindowEventType.AdventureEquipSpecLevelUp, _specInfo, _specIndex));
            };
            _isInit = true;
        }

        private void LoadContent()
        {
            _icon = transform.FindComponent<Image>("icon");
            _frame = transform.FindComponent<Image>("frame");
        }

        /// <summary>
        /// When isEmpty is false, info must be given because its template is read. The index is
        /// stored for the click event.
        /// </summary>
        public void RefreshUI(bool isEmpty, int index,SpecialityInfo info = null)
        {
            if (!_isInit)
            {
                Init();
            }
            _specInfo = info;
            _specIndex = index;
            // Sets the frame from the stored info before the branch, so an empty slot with a
            // non-null info still gets that rarity's frame.
            SetDefaut();
            if (isEmpty)
            {
                // Hiding the icon object also stops it from receiving clicks, so an empty slot
                // sends no event.
                _icon.gameObject.SetActive(false);                
            } else
            {
                _icon.gameObject.SetActive(true);
                _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(info.TemplateData.IconPath);
                SetRarity(info.TemplateData.Rarity);
            }
        }

        public void SetSelect()
        {
            
        }

        public void SetDefaut()
        {
            // With no speciality the frame falls back to the plain slot frame sprite.
            if (_specInfo == null)
            {
                _frame.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Speciality", "14_specialityframe_1");
            } else
            {
                SetRarity(_specInfo.TemplateData.Rarity);
            }
        }

        public void SetRarity(int rarity)
        {
            _frame.sprite = UIUtil.GetSpeFrameSpriteByRarity(rarity);
        }
    }
}
