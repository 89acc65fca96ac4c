/*
 * Passive that puts a timed attribute buff on its owner from two triggers. The first is a chance
 * roll whenever the owner takes damage not caused by a buff. The second is a sure add each time
 * the owner enters a phase of SkillCrackedEarth. Both paths go through AddFrozenArmorBuff, so they
 * produce identical stacks. Subscriptions are added in OnActivate and removed in OnDeactivate.
 */
using MMLib;

namespace BELVOLOR
{
    // 冰霜护甲
    public class SkillFrozenArmor : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();

            m_Owner.OnHurtDamageEvent += OnHurtDamageHandler;
            HUSingleton<ActorManager>.Instance.OnEnterSkillPhaseEvent += OnEnterSkillPhase;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();

            m_Owner.OnHurtDamageEvent -= OnHurtDamageHandler;
            HUSingleton<ActorManager>.Instance.OnEnterSkillPhaseEvent -= OnEnterSkillPhase;
        }

        /// <summary>
        /// 角色受到伤害的回调
        /// </summary>
		protected void OnHurtDamageHandler(int nDamage, EHurtBy hurtBy, Actor attacker, HurtEventMsg msg)
        {
            // Skipping buff damage keeps buff ticks from rolling for the armour.
            if (hurtBy == EHurtBy.Buff)
            {
                return;
            }

			if (IgnoreImpactByDamageBehaviour(msg))
			{
				return;
			}

            // - [Config.ValueIntArray[0]=50] 概率
            if (RandomMaker.FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[0])
            {
                AddFrozenArmorBuff();
            }
        }

        /// <summary>
        /// 角色进入技能阶段的回调
        /// </summary>
        private void OnEnterSkillPhase(Actor actor, BaseSkill skill)
        {
            // The phase event is global, so other actors' skill phases are filtered out here.
            if (actor != m_Owner)
            {
                return;
            }

            // The type test also matches subclasses of SkillCrackedEarth.
            if (!(skill is SkillCrackedEarth))
            {
                return;
            }

            AddFrozenArmorBuff();
        }

        private void AddFrozenArmorBuff()
        {
            // - [Config.BuffArray[0]=5530001] 冰霜护甲-buff
            BuffStackData buff = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
            // The ratio below is 10 times 0.01, which is 0.1. The flat value is zeroed, so the
            // change is purely proportional. Each call adds a new buff.
            if (buff != null)
            {
                // - [Config.ValueIntArray[1]=10] 攻击力增加百分比
                buff.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[1] * 0.01f);
                buff.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                // - [Config.ValueIntArray[2]=0] 属性值类型
                buff.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[2]);
                // - [Config.ValueIntArray[3]=10] buffer持续时间
                buff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[3]);
            }
        }
    }
}
