/*
 * Passive tied to normal attacks. When a NormalAttack leaves PreSpell, a chance roll schedules a
 * delayed strong shot through the owner's SkillStrongArrow. A second roll may schedule another
 * shot at an actor found in Config.AreaData. Cleanup cancels any shots still waiting.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class SkillPassiveVengeanceShot : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            //挂接技能阶段变化事件
            m_Owner.Skill.OnSkillPhaseChangeEvent += SkillPhaseChangeHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Owner.Skill.OnSkillPhaseChangeEvent -= SkillPhaseChangeHandler;
        }
 
        protected void SkillPhaseChangeHandler(BaseSkill skill, ESkillState from, ESkillState to)
        {
            // Only a NormalAttack leaving PreSpell counts; other skills and transitions are
            // ignored.
            if (skill is NormalAttack)
            {
                if (from == ESkillState.PreSpell)
                {
                    if (RandomMaker.FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[0])
                    {
                        // The target is read now and passed as userData, so the shot goes to
                        // whoever is targeted at this moment.
                        HUSingleton<FrameTimerManager>.Instance.Invoke(MathUtility.RoundToInt(Config.ValueFloatArray[0]), DoStrongShoot, skill.GetTarget());

                        //判断是否溅射伤害
                        if (RandomMaker.FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[1])
                        {
                            // This second roll happens only after the first one passes;
                            // otherTarget may be null, and DoStrongShoot ignores a null target.
                            Actor otherTarget = HUSingleton<ActorManager>.Instance.FindActorByArea(m_Owner, Config.AreaData);
                            HUSingleton<FrameTimerManager>.Instance.Invoke(MathUtility.RoundToInt(Config.ValueFloatArray[1]), DoStrongShoot, otherTarget);
                        }
                    }
                }
            }
        }

        protected void DoStrongShoot(object userData)
        {
            // Does nothing unless the manual skill is a SkillStrongArrow and userData is an Actor.
            SkillStrongArrow skill = m_Owner.Skill.ManualSkill as SkillStrongArrow;
            Actor target = userData as Actor;
            if (skill != null && target != null)
            {
                skill.TriggerStrongShoot(target);
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);
            //清理掉没有执行的定时器
            HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoStrongShoot);
        }
    }

}
