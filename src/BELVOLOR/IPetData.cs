
/*
 * Declares the pet data contracts. IPetInfo gives a pet's config, talents, active skill and
 * attributes, each IPetTalent pairs a skill with a level, and IPetOwner carries an owner id and
 * tamer level.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 宠物特质公式类型
    /// </summary>
    public enum PetTalentFormulaType
    {
        //线性公式
        线性公式 = 1,
        //线性公式千分制
        线性公式千分制 = 2,
    }

    public enum PetChooseEnum
    {
        /// <summary>
        /// NoPet is 0, so an unset PetChooseEnum means no pet, and PET_CHOOSE_EMPTY is the same 0.
        /// </summary>
        NoPet,
        Pet,
        PET_CHOOSE_EMPTY = NoPet,
    }

    public interface IPetInfo
    {
        IBaseActorConfig BaseConfig { get; }
        IPetTalent[] TalentData { get; }
        
        ISkillInfo ActiveSkill { get; }
        int TamerLevel { get; }
        //技能触发条件
        int SkillTriggerEnery { get; }
        FightAttri PetAttri { get; }
        //玩家Id
        string OwnerUserId { get; }
    }

    public interface IPetOwner
    {
        string UId { get; }
        int TamerLevel { get; }
    }

    public interface IPetTalent
    {
        ISkillInfo TalentSkill { get; }
        int Level { get; }
    }
}
