/*
 * Fills the skill section of a pet detail panel. Initialize caches four child widgets by path, and
 * RefreshUI then writes the active skill's icon, its name, the owner's tamer level, and a
 * description whose placeholder is scaled by that level.
 */
using UnityEngine;
using UnityEngine.UI;
using MMLib.UI;
using MMLib;

namespace BELVOLOR
{
    public class PetDetailSkillBottom : DecorateMono
    {
        private Image petSkillIcon;
        private Text skillName;
        private Text skillLevel;
        private Text skillDes;

        protected override void Initialize ()
        {
            LoadContent ();
        }

        void LoadContent ()
        {
            petSkillIcon = UIUtil.FindComponent<Image> (transform, "petSkillIcon");
            skillName = UIUtil.FindComponent<Text> (transform, "skillName");
            skillLevel = UIUtil.FindComponent<Text> (transform, "levelLabel");
            skillDes = UIUtil.FindComponent<Text> (transform, "skillDes");
        }

        public void RefreshUI (PetInfo pet)
        {
            petSkillIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath (pet.ActiveSkillInfo.SkillIconName);
            skillName.text = pet.ActiveSkillInfo.LocalName;
            skillLevel.text = LocalizationHelper.FormatString ("Local_CS_JG_25", pet.Owner.TamerLevel.ToString ());
            // The first extra parameter times the tamer level fills placeholder {0}; for example,
            // 5 at level 3 shows 15.
            skillDes.text = string.Format (pet.ActiveSkillInfo.LocalDes, pet.ActiveSkillInfo.ExtraParams [0] * pet.Owner.TamerLevel);
        }
    }
}
