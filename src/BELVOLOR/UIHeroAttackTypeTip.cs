/*
 * Shows an attack type's icon, title and description. RefreshUI finds the widgets on its first
 * call, stores the AtkType, and redraws through RefreshAttackTypeUI. That method reads all three
 * values through the GetHeroAtkType extension methods on the stored value.
 */
using MMLib.UI;
using MMLib;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// 此中间层为统一管理英雄战斗属性的中间层
    /// </summary>
    public class UIHeroAttackTypeTip : DecorateMono
    {
        private Image _heroAttackTypeIcon;
        private Text _attackTypeTitle;
        private Text _attackTypeDescription;

        private AtkType _heroAttackType;

        private bool _isInit = false;

        public void init()
        {
            LoadContent();
            _isInit = true;
        }
        protected void LoadContent()
        {
            _heroAttackTypeIcon = UIUtil.FindComponent<Image>(transform, "heroAttackTypeIcon");
            _attackTypeTitle = UIUtil.FindComponent<Text>(transform, "attackTypeTitle");
            _attackTypeDescription = UIUtil.FindComponent<Text>(transform, "attackTypeDescription");

        }

        public void RefreshUI(AtkType data)
        {
            if (!_isInit)
            {
                init();
            }
            _heroAttackType = data;
            RefreshAttackTypeUI();
        }

        /// <summary>
        /// Public but does not initialise, so it needs a prior RefreshUI or init call; otherwise
        /// the widget fields are null.
        /// </summary>
        public void RefreshAttackTypeUI()
        {
            _heroAttackTypeIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_heroAttackType.GetHeroAtkTypeIcon());
            _attackTypeTitle.text = _heroAttackType.GetHeroAtkTypeName();
            _attackTypeDescription.text = _heroAttackType.GetHeroAtkTypeDes();
        }
    }
}
