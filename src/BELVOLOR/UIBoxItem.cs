/*
 * Draws one box slot. The first RefreshUI caches the icon, count label and star image; each call
 * then sets the icon, a star sprite and a width matched to the box's star level, and the count
 * text.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIBoxItem : DecorateMono
    {
        public Text _name;
        public Image _icon;
        public Text _num;
        private RectTransform _starsRect;
        private Image _stars;
        Text _des;
         
        private bool _isInit = false;
        private EquipBoxInfo _boxInfo;

        private void Init()
        {   
            LoadContent();
            
            _isInit = true;
        }
        
        private void LoadContent()
        {
            _icon = UIUtil.FindComponent<Image>(transform,"Icon");      
            _num = UIUtil.FindComponent<Text>(transform, "num");
            _starsRect = UIUtil.FindComponent<RectTransform>(transform, "stars");
            _stars = UIUtil.FindComponent<Image>(transform, "stars");
        }

        public void RefreshUI(EquipBoxInfo info,int boxCount)
        {
            if(!_isInit)
                Init();
            _boxInfo = info;
            
            // An empty IconPath falls back to a fixed sprite from the "Common" set instead of
            // loading by path.
            _icon.sprite = _boxInfo.IconPath == ""
                ? MMSingleton<UISpriteManager>.Instance.GetSprite("Common",
                    "1_box_1")
                : MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_boxInfo.IconPath);
            _stars.sprite = UIUtil.GetStarLevelSprite(_boxInfo.Star);
            // The star strip is resized along with its sprite, so the visible width follows the
            // star level.
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal,UIUtil.GetStarImageWidth(_boxInfo.Star));
            // Zero shows an empty label rather than "0"; 3 shows "3".
            _num.text = boxCount == 0 ? "" : boxCount.ToString();
        }
    }
}
