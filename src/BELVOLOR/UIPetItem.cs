/*
 * Small pet tile that finds its icon, level and star children on its first RefreshUI, then sets
 * the pet's icon and a star sprite whose width UIUtil derives from the star count.
 */
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using MMLib;
namespace BELVOLOR
{
    public class UIPetItem : DecorateMono
    {
        private Image _icon;
        private Text _level;
        private Image _star;

        private RectTransform _starRect;
        /// <summary>
        /// Set after the first lookup, so later refreshes skip LoadContent.
        /// </summary>
        private bool _isInit;

        private void Init()
        {
            LoadContent();
            _isInit = true;
        }

        private void LoadContent()
        {
            _icon = UIUtil.FindComponent<Image>(transform, "icon");
            _level = UIUtil.FindComponent<Text>(transform, "level");
            _star = UIUtil.FindComponent<Image>(transform, "stars");
            _starRect = UIUtil.FindComponent<RectTransform>(transform, "stars");
        }

        public void RefreshUI(PetInfo petInfo)
        {
            if (!_isInit)
            {
                Init();
            }
            _icon.sprite = UISpriteManager.Instance.GetSprite("Pet", petInfo.IconName);
            var star = petInfo.UserData.Star;
            _star.gameObject.SetActive(true);
            _star.sprite = UIUtil.GetStarLevelSprite(star);
            // Sizes the star image horizontally to the width UIUtil gives for the same star value
            // as the sprite.
            _starRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, UIUtil.GetStarImageWidth(star));
        }
    }
}
