/*
 * When the owner dies with bAttack set, adds config value 0 energy to its team. It adds config
 * value 2 more if a FastRand(0, 100) roll is below config value 1.
 */
using RandomMaker;

namespace BELVOLOR
{
    /// <summary>
    /// 死亡后提供x点被动点数（x%几率额外提供y点被动点数）
    /// </summary>
    public class SpecialityGiftAfterDeath : BaseSkill
    {
        public override void OnOwnerDeath(bool bAttack)
        {
            base.OnOwnerDeath(bAttack);
            if (!bAttack)
            {
                return;
            }
            m_Owner.Team.AddEnergy(Config.ValueIntArray[0]);
            // The bonus roll only happens when the config has a third value, which also keeps
            // index 2 in range.
            if (Config.ValueIntArray.Length > 2)
            {
                if (FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[1])
                {
                    m_Owner.Team.AddEnergy(Config.ValueIntArray[2]);
                }
            }
        }
    }
}
