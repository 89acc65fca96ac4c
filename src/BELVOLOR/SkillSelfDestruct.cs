/*
 * Fires only after the owner's death. OnOwnerDeath starts a timer, OnKeyFrame adds frame deltas,
 * and once the elapsed time exceeds CPTime the skill plays a sound and an effect and applies one
 * hurt to every actor in its area. Both cast checks require the owner to be logically dead, owner
 * buffs are not removed automatically on death, and a rebirth clears the pending timer.
 */
using System.Collections.Generic;
using MMLib;

namespace BELVOLOR
{
    public class SkillSelfDestruct : BaseSkill
    {
        /// <summary>
        /// True from death until the blast fires or the owner is reborn.
        /// </summary>
        protected bool m_bSpellStart;
        protected int m_nElapsedTimer;

        protected override bool CastSpecialCondition()
        {
            return m_Owner.IsLogicDeath();
        }

        public override bool PreconditionPrePhase()
        {
            return m_Owner.IsLogicDeath();
        }

        public override void OnOwnerDeath(bool bAttack)
        {
            base.OnOwnerDeath(bAttack);
            m_bSpellStart = true;
            m_nElapsedTimer = 0;
        }

        public override bool ShouldRemoveBuffAutoWhenDeath()
        {
            return false;
        }

        public override void OnOnwerReborn()
        {
            base.OnOnwerReborn();
            m_bSpellStart = false;
            m_nElapsedTimer = 0;
        }

        public override void OnKeyFrame(int nFrameDelta)
        {
            base.OnKeyFrame(nFrameDelta);
            if (m_bSpellStart)
            {
                m_nElapsedTimer += nFrameDelta;
                // The check is strictly greater: with CPTime 30 and deltas of 10, the totals 10,
                // 20 and 30 wait and the blast fires at 40, on the fourth key frame.
                if (m_nElapsedTimer > Config.CPTime)
                {
                    OnSelfDestructStart();
                    // Cleared after firing, so each death produces one blast.
                    m_bSpellStart = false;
                }
            }
        }

        protected void OnSelfDestructStart()
        {
            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0], false);
            // The area is resolved from the dead owner and Config.AreaData; each actor found takes
            // one hurt and no buff.
            List<Actor> units = HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, Config.AreaData);
            int nCount = units.Count;
            for (int i = 0; i < nCount; ++i)
            {
                HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, units[i], Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill);
            }
        }
    }
}
