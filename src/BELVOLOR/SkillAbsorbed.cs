/*
 * Grants the owner a self buff each time it attacks a living target and, on a random roll, also
 * buffs that target. The self buff is tied to the current target. OnActivate subscribes to the
 * owner's attack event and to the global actor death event, and OnDeactivate unsubscribes both.
 * When the owner switches to a different target, or the tracked target dies, ReleaseBuff removes
 * the buff recorded in m_LastBuff. OnOwnerDeath only drops both references and removes nothing.
 */
using MMLib;
namespace BELVOLOR
{
    public class SkillAbsorbed : BaseSkill
    {
        /// <summary>
        /// The actor the self buff is currently tied to; a change of target triggers ReleaseBuff.
        /// </summary>
        protected Actor m_LastTarget = null;
        /// <summary>
        /// The SourceBuff of the most recently added self buff, which is the one ReleaseBuff
        /// removes.
        /// </summary>
        protected BaseBuff m_LastBuff = null;

        public override void OnActivate()
        {
            base.OnActivate();
            Owner.OnAttackTargetEvent += OnAttackTarget;
            HUSingleton<ActorManager>.Instance.OnActorDeathEvent += HandlerOnActorDeathEvent;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            Owner.OnAttackTargetEvent -= OnAttackTarget;
            HUSingleton<ActorManager>.Instance.OnActorDeathEvent -= HandlerOnActorDeathEvent;
        }

        protected void OnAttackTarget(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
        {
			if (IgnoreImpactByDamageBehaviour(msg))
			{
				return;
			}
            // 死亡单位不触发
            if (target.IsLogicDeath())
            {
                return;
            }

            // Switching from target A to target B removes A's buff first. The first target seen,
            // when this field is still null, releases nothing.
            if (m_LastTarget != target)
            {
                if (m_LastTarget != null)
                {
                    ReleaseBuff();
                }
                m_LastTarget = target;
            }

            // Added on every qualifying hit, including repeated hits on the same target, and
            // m_LastBuff is overwritten each time.
            var buff = HUSingleton<BuffManager>.Instance.AddBuffBySkill(Owner, Owner, this, Config.BuffArray[0]);
            if (buff != null)
            {
                m_LastBuff = buff.SourceBuff;
                buff.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0);
                buff.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[0]);
                buff.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                buff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
            }

            // A roll from FastRand(0, 100) below ValueIntArray[3] puts the second buff on the
            // target, with its lifetime taken from ValueIntArray[4].
            var random = RandomMaker.FrameRandomer.FastRand(0, 100);
            if (random < Config.ValueIntArray[3])
            {
                buff = HUSingleton<BuffManager>.Instance.AddBuffBySkill(Owner, target, this, Config.BuffArray[1]);
                if (buff != null)
                {
                    buff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[4]);
                }
            }
        }

        protected void ReleaseBuff()
        {
            if (m_LastBuff == null)
            {
                return;
            }

            // If the buff now has a different owner, only the reference is dropped, so a buff held
            // by another actor is not removed.
            if (m_LastBuff.Owner != Owner)
            {
                m_LastBuff = null;
                return;
            }
            m_LastBuff.OnRemoveBuff();
            m_LastBuff = null;
        }

        public override void OnOwnerDeath(bool bAttack)
        {
            base.OnOwnerDeath(bAttack);
            m_LastBuff = null;
            m_LastTarget = null;
        }

        protected void HandlerOnActorDeathEvent(Actor actor)
        {
            // The owner's own death is left to OnOwnerDeath.
            if (actor == Owner)
            {
                return;
            }
            if (m_LastTarget !=null && m_LastTarget == actor)
            {
                ReleaseBuff();
                m_LastTarget = null;
            }
        }
    }

}
