/*
 * Data holder linking a skill template to the owning hero's template and hero id.
 */
namespace BELVOLOR
{
    public class UIReplaySkillData
    {
        public int UserHeroId;
        public HeroInfoTemplate OwnerHeroTemplate;
        public SkillInfoTemplate RefSkill;
    }
}
