/*
 * Shows a pet's active skill: its icon and name, a level line, and a description scaled by the
 * owner's tamer level. The widgets are bound by init on the first RefreshUI call.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIPetSkillTip : DecorateMono
    {
        private Image _skillTipIcon;
        private Text _skillTipName;
        private Text _skillTipLevel;
        private Text _skillTipIntroduction;

        private bool _isInit = false;

        public void init()
        {
            LoadContent();
            _isInit = true;
        }

        protected void LoadContent()
        {
            _skillTipIcon = UIUtil.FindComponent<Image>(transform, "skillTipIcon");
            _skillTipName = UIUtil.FindComponent<Text>(transform, "skillTipName");
            _skillTipLevel = UIUtil.FindComponent<Text>(transform, "skillTipLevel");
            _skillTipIntroduction = UIUtil.FindComponent<Text>(transform, "skillTipIntroduction");
        }

        public void RefreshUI(PetInfo pet)
        {
            if (!_isInit) init();

            _skillTipIcon.sprite = UISpriteManager.Instance.GetSpriteByPath(pet.ActiveSkillInfo.SkillIconName);
            _skillTipName.text = pet.ActiveSkillInfo.LocalName;
            // The level shown is the owner's tamer level, not a level belonging to the skill.
            _skillTipLevel.text = LocalizationHelper.FormatString("Local_CS_JG_25", pet.Owner.TamerLevel.ToString());
            // LocalDes is used as a format string. Its first placeholder gets ExtraParams[0] times
            // the tamer level, so 3 at tamer level 10 gives 30.
            _skillTipIntroduction.text = string.Format(pet.ActiveSkillInfo.LocalDes, pet.ActiveSkillInfo.ExtraParams[0] * pet.Owner.TamerLevel);
        }
    }
}
