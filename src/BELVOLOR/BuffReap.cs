/*
 * Computes bonus damage after the owner deals damage, but only against targets that have the
 * MarkDeepSea buff status. Each active stack adds a share of the hit scaled by its own ratio. That
 * share is doubled when the target's HP percent is at or below the stack's threshold.
 */
using MMLib;

namespace BELVOLOR
{
    public class BuffReap : BaseBuff
    {
        public override int OnDealDamagePost(Actor caster, Actor target, int nHurtValue, EHurtType hurtType, EHurtBy hurtBy)
        {
            // Unmarked targets always get 0, whatever stacks exist.
            if (!target.Attr.IsEnableBuffStatus(EBuffStatus.MarkDeepSea))
            {
                return 0;
            }

            // HP as a rounded whole percent. For example, 300 of 1000 HP gives 30.
            int curr_hp_percent = MathUtility.RoundToInt((float)(target.Attr.HP) / target.Attr.MaxHP * 100);
            // A null stack list is treated as zero stacks, so the method returns 0.
            int stack_num = m_BuffStackDataList == null ? 0 : m_BuffStackDataList.Count;
            int total_damage = 0;
            for (int i = 0; i < stack_num; ++i)
            {
                BuffStackData curr_stack = m_BuffStackDataList[i];
                if (!curr_stack.bStop)
                {
                    int check_hp_percent = curr_stack.GetExtraParam(EStackIntParam.nExtraValue1);
                    // Equal values take the doubled branch. Example: HP 30, threshold 50, hit 200,
                    // ratio 0.1 gives 200*0.1*2 = 40. At HP 60 the same stack gives 20.
                    int modify_ration = (curr_hp_percent > check_hp_percent) ? 1 : 2;

                    float damage_ratio = curr_stack.GetExtraParam(EStackFloatParam.fDamageModifyRatio);
                    int diff_damage = (nHurtValue * damage_ratio * modify_ration).RoundToInt();
                    total_damage += diff_damage;
                }
            }

            return total_damage;
        }
    }
}
