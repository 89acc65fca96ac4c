/*
 * When the buff's owner dies, the stack's nExtraValue1 is added as energy to the team of the
 * stack's Source. Nothing happens if the Source or its team is null.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 击杀能量加成
    /// </summary>
    public class BuffCatClawAttack : BaseBuff
    {
        protected override void OnOwnerDeath(BuffStackData stackData)
        {
            base.OnOwnerDeath(stackData);
            BaseTeam team = stackData.Source != null ? stackData.Source.Team : null;
            if(team == null)
            {
                return;
            }
            int nEnergyBonus = stackData.GetExtraParam(EStackIntParam.nExtraValue1);
            team.AddEnergy(nEnergyBonus);
        }
    }
}
