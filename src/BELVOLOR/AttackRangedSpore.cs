/*
 * A ranged normal attack whose pre-phase picks the Attack_2 animation while a special flag is set;
 * BuffSporeMachineGun sets the flag when its buff starts and clears it when the buff stops.
 */
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    public class AttackRangedSpore : RangedNormalAttack
    {
        protected bool m_bSpecialState;

        /// <summary>
        /// 改变特殊状态
        /// </summary>
        /// <param name="bSpecialState"></param>
        public void ChangeSpecialState(bool bSpecialState)
        {
            m_bSpecialState = bSpecialState;
        }

        public override void OnPhasePre()
        {
            // While the flag is set, the base pre-phase logic is skipped entirely and only the
            // animation state is chosen.
            if (m_bSpecialState)
            {
                m_State = EAnimType.Attack_2;
            }
            else
            {
                base.OnPhasePre();
                return;
            }
        }
        public override void OnSpellStart()
        {
            base.OnSpellStart();
        }
    }
}
