/*
 * Two-stage skill. On cast it marks every hero on both teams: allies get BuffArray[0] and enemies
 * get BuffArray[1]. It then schedules BrokenAllDream. When that runs, it force-stops those marks
 * on every matching actor and deals damage scaled by the number of stacks removed. It damages
 * allies by ValueIntArray[3] per stack and enemies by ValueIntArray[2] per stack, with enemy hits
 * able to crit. Cleanup cancels the pending call on death, settlement or cancel.
 */
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    public class SkillDreamBroken : BaseSkill
    {
        public override void OnSpellStart()
        {
            base.OnSpellStart();

            // FP.MaxValue as range covers the whole map. Only heroes are marked here.
            var all_actors = HUSingleton<ActorManager>.Instance.FindActorsByRange( //
                m_Owner, m_Owner.Position, FP.MaxValue, //
                EUnitTargetTeam.Both, EUnitTargetType.Hero, //
                true, ESelectFliter.Ignore_BeAttack_Enemy);
            for (int i = 0, imax = all_actors.Count; i < imax; ++i)
            {
                var target = all_actors[i];
                // The friend check picks which of the two mark buffs a unit gets. The same check
                // in BrokenAllDream picks which buff to remove.
                int buff_id = m_Owner.IsFriend(target) ? Config.BuffArray[0] : Config.BuffArray[1];
                var mark_buff = HUSingleton<BuffManager>.Instance.AddBuffBySkill( //
                    m_Owner, target, this, buff_id);
                if (mark_buff != null)
                {
                    // Mark lifetime comes from ValueIntArray[1]. It is independent of the
                    // detonation delay, so marks that expire first yield no stacks later.
                    mark_buff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
                }
            }

            //Delay invoka All dream
            int invoka_time = Config.ValueFloatArray[0].RoundToInt();
            // The delay is ValueFloatArray[0] rounded to an integer. No user data is passed,
            // because the callback searches for targets again itself.
            HUSingleton<FrameTimerManager>.Instance.Invoke(invoka_time, BrokenAllDream, null, null, 0);

            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        /// <summary>
        /// Runs once per cast from the frame timer, using each actor's position and allegiance at
        /// that moment, not at cast time.
        /// </summary>
        protected void BrokenAllDream(object userData)
        {
            // This search covers all unit types, but only actors holding the matching mark return
            // stacks, so unmarked units are passed over.
            var all_actors = HUSingleton<ActorManager>.Instance.FindActorsByRange( //
                m_Owner, m_Owner.Position, FP.MaxValue, //
                EUnitTargetTeam.Both, EUnitTargetType.All, //
                true, ESelectFliter.Ignore_BeAttack_Enemy);
            for (int i = 0, imax = all_actors.Count; i < imax; ++i)
            {
                var target = all_actors[i];
                int buff_id = m_Owner.IsFriend(target) ? Config.BuffArray[0] : Config.BuffArray[1];
                // Returns how many stacks were removed. A unit with zero stacks gets no effect and
                // no damage.
                int stack_num = target.Buff.ForceStopBuffStackData(buff_id, m_Owner);
                if (stack_num > 0)
                {
                    HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.EffectArray[1]);
                    if (m_Owner.IsFriend(target))
                    {
                        // Example: 3 stacks with ValueIntArray[3] = 40 gives 120.
                        int damage = stack_num * Config.ValueIntArray[3];
                        // Ally damage is limited to magic or physical. Any hurt type other than
                        // magic becomes physical.
                        EHurtType hurt_type = (Config.HurtType == EHurtType.MagicDamage) ? EHurtType.MagicDamage : EHurtType.PhysicalDamage;
                        HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, damage, hurt_type, EHurtBy.Skill, "None");
                        HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.EffectArray[0]);
                    }
                    else
                    {
                        // Only enemy hits roll crit. They use Config.HurtType unchanged, with
                        // ValueIntArray[2] per stack.
                        EHurtBy hurt_by = HUSingleton<DamageManager>.Instance.IsHitCrit(m_Owner, target) ? EHurtBy.AttackCrit : EHurtBy.Skill;
                        int damage = stack_num * Config.ValueIntArray[2];
                        HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, damage, Config.HurtType, hurt_by, "None");
                        HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.HitEffectID);
                    }
                }
            }
        }

        /// <summary>
        /// Other cleanup reasons leave the scheduled BrokenAllDream in place, so the detonation
        /// still fires.
        /// </summary>
        protected override void Cleanup(ECleanupReason reason)
        {
            switch (reason)
            {
                case ECleanupReason.Death:
                case ECleanupReason.Settlement:
                case ECleanupReason.Cancel:
                    {
                        HUSingleton<FrameTimerManager>.Instance.CancelInvoke(BrokenAllDream);
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
