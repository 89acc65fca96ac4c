/*
 * A passive skill with two triggers. It listens to HP changes of every actor and keeps only the
 * owner's HP losses while the owner is alive. It adds up the HP lost and grants an attribute buff
 * each time the total reaches a percentage of max HP, carrying the remainder forward. On the
 * owner's critical hits it plays an effect on the target and adds a damage-over-time buff scaled
 * by physical attack. Cleanup resets the running total.
 */
using MMLib;
using TrueSync;
namespace BELVOLOR
{
    /// <summary>
    /// 上帝右手：累计损失一定比例的最大生命值时获得属性加成；暴击时对目标附加持续的物理伤害。
    /// </summary>
    public class SkillRightHandOfGod : BaseSkill
    {
        /// <summary>
        /// The HP lost that has not yet been turned into a buff. Only one threshold is subtracted
        /// per change, so a hit worth several thresholds grants one buff and carries the rest
        /// forward.
        /// </summary>
        protected int m_nLoseHPCounter = 0;
        public override void OnActivate()
        {
            base.OnActivate();
            // The event is global, so the handler filters for the owner.
            HUSingleton<ActorManager>.Instance.OnChangeHPEvent += ChangeHPHandler;
            m_Owner.OnAttackTargetEvent += OnAttackTargetHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            HUSingleton<ActorManager>.Instance.OnChangeHPEvent -= ChangeHPHandler;
            m_Owner.OnAttackTargetEvent -= OnAttackTargetHandler;
        }

        protected void ChangeHPHandler(Actor actor)
        {
            if(m_Owner != actor)
            {
                return;
            }

            if (m_Owner.IsLogicDeath())
            {
                return;
            }

            //过滤掉回复造成的影响
            if (m_Owner.Attr.HP >= m_Owner.Attr.LastHP)
            {
                return;
            }

            // MaxHP 1000 with ValueIntArray[0]=10 gives a threshold of 100. Losing 70 and then 50
            // makes the total 120, which grants a buff and leaves 20.
            int nHurtThreshold = MathUtility.RoundToInt(actor.Attr.MaxHP * Config.ValueIntArray[0] * 0.01f);
            m_nLoseHPCounter += (m_Owner.Attr.LastHP - m_Owner.Attr.HP);

            if (m_nLoseHPCounter < nHurtThreshold)
            {
                return;
            }
            m_nLoseHPCounter -= nHurtThreshold;

            var buffData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
            if (buffData != null)
            {
                buffData.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[1]);
                buffData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0);
                buffData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[2]);
                buffData.SetExtraParam(EStackIntParam.nLifeTime, 0);
            }
        }

        protected void OnAttackTargetHandler(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
        {
            if (IgnoreImpactByDamageBehaviour(msg))
            {
                return;
            }

            // Only skill crits and attack crits trigger the buff.
            if(hurtBy != EHurtBy.SkillCrit && hurtBy != EHurtBy.AttackCrit)
            {
                return;
            }

            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.EffectArray[0], false);

            var buffData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[1]);
            if (buffData != null)
            {
                // PhysicAttack 200 with ValueIntArray[3]=50 gives 100, which is stored as
                // nHurtPercent.
                int nValue = MathUtility.RoundToInt(m_Owner.Attr.PhysicAttack * Config.ValueIntArray[3] * 0.01f);
                buffData.SetExtraParam(EStackIntParam.nHurtTypeValue, (int)Config.HurtType);
                buffData.SetExtraParam(EStackIntParam.nHurtPercent, nValue);
                buffData.SetExtraParam(EStackIntParam.nDamageBehaviour, (int)EDamageBehaviour.BuffInner);
                buffData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[4]);
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            // The running total is reset so that progress does not carry over past a cleanup.
            m_nLoseHPCounter = 0;
        }
    }
}
