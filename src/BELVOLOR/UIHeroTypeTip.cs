/*
 * Shows a tip for a hero major type with an icon, a title and a description. The first RefreshUI
 * call runs init, which finds the three child components. RefreshUI then stores the type and
 * redraws the tip through RefreshMajorUI.
 */
namespace BELVOLOR
{
    using UnityEngine.UI;
    using MMLib;
    using MMLib.UI;

    public class UIHeroTypeTip : DecorateMono
    {
        private Image _heroTypeIcon;
        private Text _heroTypeTitle;
        private Text _heroTypeDescription;

        private HeroMajorType _heroType;

        private bool _isInit;

        public void init()
        {
            LoadContent();
            _isInit = true;
        }

        /// <summary>
        /// The child names must match the tip's hierarchy; otherwise the fields used by
        /// RefreshMajorUI stay unset.
        /// </summary>
        protected void LoadContent()
        {
            _heroTypeIcon = UIUtil.FindComponent<Image>(transform, "heroTypeIcon");
            _heroTypeTitle = UIUtil.FindComponent<Text>(transform, "heroTypeTitle");
            _heroTypeDescription = UIUtil.FindComponent<Text>(transform, "heroTypeDescription");
        }

        public void RefreshUI(HeroMajorType data)
        {
            if (!_isInit)
            {
                init();
            }

            _heroType = data;

            RefreshMajorUI();
        }

        /// <summary>
        /// Depends on a prior RefreshUI call, because it uses the components found by init and the
        /// type stored there. The icon comes from the "Hero" atlas, and the text comes from
        /// UITransUtil.
        /// </summary>
        public void RefreshMajorUI()
        {
            _heroTypeIcon.sprite =
                MMSingleton<UISpriteManager>.Instance.GetSprite("Hero",
                    UIUtil.GetHeroMajorIconSpriteNameByHeroMajor(_heroType));
            _heroTypeTitle.text = UITransUtil.GetHeroMajorName(_heroType);
            _heroTypeDescription.text = UITransUtil.GetHeroMajorDes(_heroType);
        }
    }
}
