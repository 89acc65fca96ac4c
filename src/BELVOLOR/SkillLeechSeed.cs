/*
 * On spell start, puts a BuffArray[0] buff on Target with the skill's hurt percent, hurt type and
 * a lifetime of ValueIntArray[0]. While active, it watches the owner's attack events for buff
 * damage tagged with BuffLeechSeed.BUFF_DAMAGE_FLAG. For each such hit, it launches a projectile
 * from the damaged actor to the friendly hero with the lowest HP percent, or to the living owner
 * if none is found. The projectile carries the damage amount, and on hit applies it to its target
 * as an AddHPConst hurt.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 寄生种子
    /// </summary>
    public class SkillLeechSeed : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            m_Owner.OnAttackTargetEvent += OnAttackTargetHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Owner.OnAttackTargetEvent -= OnAttackTargetHandler;
        }

        public override void OnPhaseStart()
        {
            base.OnPhaseStart();

            MMLib.HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            MMLib.HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, Target, Config.HitEffectID, false);

            BuffStackData buffData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, Target, this, Config.BuffArray[0]);
            if (buffData != null)
            {
                // 同 Buff 相同逻辑， 由于 技能释放的施法点 每帧 的 伤害 会 顺序在这里算， 而非 buff 挂载在 技能 执行体上， 所以多了一帧的延迟，
                buffData.SetExtraParam(EStackIntParam.nHurtPercent, Config.SkillHurtPercent);
                buffData.SetExtraParam(EStackIntParam.nHurtTypeValue, (int)Config.HurtType);
                buffData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[0]);
            }
        }

        protected void OnAttackTargetHandler(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
        {
            // Only buff damage carrying the seed's flag string qualifies, and BuffLeechSeed tags
            // its ticks with the same constant.
            if (hurtBy == EHurtBy.Buff && msg.Flag == BuffLeechSeed.BUFF_DAMAGE_FLAG)
            {
                Actor nextAttackTarget = MMLib.HUSingleton<ActorManager>.Instance.FindActorByPriority(m_Owner, 
                    ESelectPriority.HPPercentLow, 
                    EUnitTargetTeam.Friendly, 
                    EUnitTargetType.Hero,
                    false,
                    ESelectFliter.Ignore_BeAttack_Enemy);

                // Falls back to the owner only while it is not logically dead; otherwise no
                // projectile is created.
                if (nextAttackTarget == null && m_Owner.IsLogicDeath() == false)
                {
                    nextAttackTarget = m_Owner;
                }

                if (nextAttackTarget != null)
                {
                    BaseProjectile projectile = MMLib.HUSingleton<ProjectileManager>.Instance.CreateProjectile( target, nextAttackTarget, Config.ProjectileArray[0], this);
                    // nDamage is the amount the seed tick dealt, so a tick of 40 leads to a
                    // 40-point AddHPConst hurt when the projectile lands.
                    projectile.SetExtraParam(EProjectileIntParam.nDamageValue, nDamage);
                }
            }
        }



        public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
        {
            base.OnProjectileHitUnit(projectile, target);

            int damageValue = projectile.GetExtraParam(EProjectileIntParam.nDamageValue);
            MMLib.HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, damageValue, EHurtType.AddHPConst);

            MMLib.HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.EffectArray[0], false);
        }
    }
}
