
/*
 * Describes a hero in team lineups. It keeps a team position id and a skill position id for each
 * TeamPosType, and each one is read and written through a matching get/set pair.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 队伍位置英雄数据
    /// </summary>
    public interface ITeamPosHero
    {
        int UserHeroId { get; }
        int Level { get; }
        int Power { get; }
        bool IsResonance { get; }
        HeroInfoTemplate HeroTemplate { get; }
        SkillInfoTemplate ManualCastSkill { get; }
        IFightAttrInfo PosHeroFightAttriInfo { get; }

        int GetTeamPosId(TeamPosType type);
        void SetTeamPosId(TeamPosType type, int value);
        int GetSkillPosId(TeamPosType type);
        void SetSkillPosId(TeamPosType type, int newPosId);
        bool CheckIsInTeam(TeamPosType type);
    }
}
