/*
 * Builds talent templates from config rows and pairs each one, in PetTalentInfo, with a per-user
 * level and UId under an owning PetInfo. The displayed description is computed from the linked
 * skill's ExtraParams and the current level, then formatted into the skill's localized text.
 */
using MMLib;

namespace BELVOLOR
{
    public class PetTalentTemplateInfo
    {
        public int BaseId;
        private string _nameTag;
        public string LocalName { get { return LocalizationHelper.FormatString(_nameTag); } }
        public SkillInfoTemplate RelateSkill;
        public string IconPath;
        public PetTalentFormulaType FormulaType;

        public PetTalentTemplateInfo(PetTalentTemplateData data)
        {
            BaseId = data.BaseId;
            // The skill is resolved once here and stored, so SkillManager needs its templates
            // before PetManager packs talents.
            RelateSkill = HUSingleton<SkillManager>.Instance.GetSkillInfoTemplate(data.SkillId);
            FormulaType = (PetTalentFormulaType) data.FormulaType;
            IconPath = data.IconPath;
            _nameTag = data.NameTag;
        }

    }

    public class PetTalentUserData
    {
        public int Level;
        public int UId;
    }

    public class PetTalentInfo :IPetTalent
    {
        public PetTalentTemplateInfo Template;
        public PetTalentUserData UserData;

        public ISkillInfo TalentSkill
        {
            get { return Template.RelateSkill; }
        }

        public int Level
        {
            get { return UserData.Level; }
        }

        public string LocalDes
        {
            get
            {
                // Linear in level: ExtraParams 5 and 2 at level 3 give 5 + 3*2 = 11. ExtraParams
                // needs at least two entries.
                int value = Template.RelateSkill.ExtraParams[0] + UserData.Level*Template.RelateSkill.ExtraParams[1];
                if (Template.FormulaType == PetTalentFormulaType.线性公式)
                {
                    return string.Format(Template.RelateSkill.LocalDes, value);
                }
                else if (Template.FormulaType == PetTalentFormulaType.线性公式千分制)
                {
                    // Shows the value divided by ten as a float, so 11 formats as 1.1.
                    return string.Format(Template.RelateSkill.LocalDes, (value / 10f));
                }
                else
                {
                    // Any other formula type yields no description.
                    return string.Empty;
                }
            }
        }

        public PetInfo Owner;

        public PetTalentInfo(PetTalentTemplateInfo template, PetInfo owner)
        {
            Template = template;
            Owner = owner;
            UserData = new PetTalentUserData();
        }
    }
}
