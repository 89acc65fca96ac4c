/*
 * Links an enemy target to the ally with the lowest HP percent. At phase start the ally is chosen
 * and the sound is started. At spell time the line and marker effects start, and BuffArray[0] goes
 * onto the enemy carrying the damage amount, hurt type, ally instance id and lifetime. Each tick
 * of that buff deals damage flagged Damage_BuffLifeSiphon, and the owner's attack handler turns
 * the same amount into healing on the ally. The effects stop when either end dies, when the owner
 * dies while being its own ally, or on any cleanup other than a break.
 */
namespace BELVOLOR
{
    using TrueSync;
    using MMLib;

    /// <summary>
    /// 生命虹吸
    /// 对一名敌人释放，在其身上添加虹吸伤害的DEBUFF，将造成的伤害转化为生命值移交给指定友方单位
    /// </summary>
    public class SkillLifeSiphon : BaseSkill
    {
        /// <summary>
        /// Channel returned by Play in OnPhaseStart. -1 means there is nothing to stop.
        /// </summary>
        protected int m_nSEChannel = -1;

        protected BaseEffect m_LineEffect;

        protected BaseEffect m_PPEffect1;

        protected BaseEffect m_PPEffect2;

        /// <summary>
        /// Chosen once per cast and reused by the attack handler for healing. The code guards it
        /// against null, and null turns the heal off.
        /// </summary>
        protected Actor m_FriendTarget;

        public override void OnActivate() 
        {
            base.OnActivate();
            HUSingleton<ActorManager>.Instance.OnActorDeathEvent += this.ActorDeathHandler;
            this.m_Owner.OnAttackTargetEvent += this.OnAttackTargetHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            HUSingleton<ActorManager>.Instance.OnActorDeathEvent -= this.ActorDeathHandler;
            this.m_Owner.OnAttackTargetEvent -= this.OnAttackTargetHandler;
        }

        public override void OnPhaseStart()
        {
            base.OnPhaseStart();
            // The owner itself can be chosen as the ally, and OnOwnerDeath handles that case.
            this.m_FriendTarget = HUSingleton<ActorManager>.Instance.FindActorByPriority(this.m_Owner, ESelectPriority.HPPercentLow, EUnitTargetTeam.Friendly, EUnitTargetType.All, true, ESelectFliter.Ignore_BeAttack_Enemy);
            this.m_nSEChannel = HUSingleton<AudioManager>.Instance.Play(this.Config.SoundArray[0]);
        }

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            HUSingleton<EffectManager>.Instance.StartEffect(this.m_Owner, this.m_Owner, this.Config.EffectArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            // The line runs from the ally to the enemy. Both PP effects use EffectArray[2], one on
            // each end.
            this.m_LineEffect = HUSingleton<EffectManager>.Instance.StartEffect(this.m_FriendTarget, this.Target, this.Config.EffectArray[1]);
            this.m_PPEffect1 = HUSingleton<EffectManager>.Instance.StartEffect(this.m_FriendTarget, this.m_FriendTarget, this.Config.EffectArray[2]);
            this.m_PPEffect2 = HUSingleton<EffectManager>.Instance.StartEffect(this.m_FriendTarget, this.Target, this.Config.EffectArray[2]);
            var buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, this.Target, this, this.Config.BuffArray[0]);
            if (buffStackData != null)
            {
                int hpValueModify = this.Config.ValueIntArray[0];
                int lifeTime = this.Config.ValueIntArray[1];

                buffStackData.SetExtraParam(EStackIntParam.nHurtPercent, hpValueModify);
                buffStackData.SetExtraParam(EStackIntParam.nHurtTypeValue, (int)this.Config.HurtType);
                if (this.m_FriendTarget != null)
                {
                    // The ally id is stored only when an ally exists. Otherwise the buff carries
                    // no ally id.
                    buffStackData.SetExtraParam(EStackIntParam.nExtraValue1, m_FriendTarget.nInstanceID);
                }
                buffStackData.SetExtraParam(EStackIntParam.nLifeTime, lifeTime);
            }
        }

        public void ActorDeathHandler(Actor actor) 
        {
            // Deaths of other actors leave the effects running.
            if (ReferenceEquals(actor, this.Target) || ReferenceEquals(actor, this.m_FriendTarget))
            {
                this.RemoveEffect();
            }
        }

        public override void OnOwnerDeath(bool bAttack)
        {
            base.OnOwnerDeath(bAttack);
            if (ReferenceEquals(m_FriendTarget, this.m_Owner))
            {
                this.RemoveEffect();
            }
        }

        protected void RemoveEffect()
        {
            if (this.m_LineEffect != null)
            {
                this.m_LineEffect.OnStopEffect();
                this.m_LineEffect = null;
            }

            if (this.m_PPEffect1 != null)
            {
                this.m_PPEffect1.OnStopEffect();
                this.m_PPEffect1 = null;
            }

            if (this.m_PPEffect2 != null)
            {
                this.m_PPEffect2.OnStopEffect();
                this.m_PPEffect2 = null;
            }
        }

        protected void OnAttackTargetHandler(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
        {
            // hurtBy Buff together with the flag string picks out the siphon buff's ticks from the
            // owner's other damage. The heal uses the same nDamage, one for one.
            if (hurtBy == EHurtBy.Buff && msg.Flag == "Damage_BuffLifeSiphon" && this.m_FriendTarget != null)
            {
                // 加血效果
                HUSingleton<DamageManager>.Instance.DoHurt(this.m_Owner, this.m_FriendTarget, nDamage, EHurtType.AddHPConst, hurtBy);
                HUSingleton<EffectManager>.Instance.StartEffect(this.m_Owner, this.m_FriendTarget, this.Config.EffectArray[3]);
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            // On a break the visual effects are kept. The sound is stopped whatever the reason.
            if (reason != ECleanupReason.BeBreak)
            {
                this.RemoveEffect();
            }

            if (this.m_nSEChannel >= 0)
            {
                HUSingleton<AudioManager>.Instance.Stop(this.m_nSEChannel, this.Config.SoundArray[0]);
                this.m_nSEChannel = -1;
            }
        }
    } 
}
