/*
 * While active, the skill listens to world gameplay messages and to global attack events. At game
 * start it gives every actor in the configured area BuffArray[0] as a ratio-only attribute buff.
 * After that, whenever an attacker friendly to the owner hurts a target, a percent roll may add
 * BuffArray[1] to that target and heal the attacker by a share of the damage.
 */
namespace BELVOLOR
{
    using MMLib;

    /// <summary>
    /// 嗜血之神
    /// 开场为范围内单位增加属性，友方攻击时按机率附加效果并回复生命值
    /// </summary>
    public class SkillBloodthirstyGod : BaseSkill
    {
        public override void OnActivate() 
        {
            base.OnActivate();
            // OnDeactivate removes these same two handlers. The pair must stay matched, or the
            // skill keeps reacting after it is deactivated.
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent += GameplayMsgHandler;
            HUSingleton<DamageManager>.Instance.OnGlobalAttackEvent += this.OnAttackTargetHandler;
        }

        public override void OnDeactivate() 
        {
            base.OnDeactivate();
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
            HUSingleton<DamageManager>.Instance.OnGlobalAttackEvent -= this.OnAttackTargetHandler;
        }

        public void GameplayMsgHandler(EGamplayMsg msg)
        {
            if (msg != EGamplayMsg.Enter_GS_GameStart)
            {
                return;
            }

            foreach (var target in HUSingleton<ActorManager>.Instance.FindActorsByArea(this.m_Owner, this.Config.AreaData))
            {
                var buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, target, this, this.Config.BuffArray[0]);
                if (buffStackData != null)
                {
                    // Flat value 0 and ratio ValueIntArray[0] percent, so 15 gives 0.15 applied to
                    // the attribute type held in ValueIntArray[1].
                    buffStackData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                    buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, this.Config.ValueIntArray[0] * 0.01f);
                    buffStackData.SetExtraParam(EStackIntParam.nAttrTypeValue, this.Config.ValueIntArray[1]);
                    buffStackData.SetExtraParam(EStackIntParam.nLifeTime, 0);
                }
            }
        }

        protected void OnAttackTargetHandler(int nDamage, HurtEventMsg msg)
        {
            // A dead owner grants neither the buff nor the heal.
            if (this.m_Owner.IsLogicDeath())
            {
                return;
            }

            if (this.IgnoreImpactByDamageBehaviour(msg))
            {
                return;
            }

            // ValueIntArray[2] acts as a percent chance against the 0 to 100 roll. Attacks by
            // non-friendly casters are ignored.
            if (this.m_Owner.IsFriend(msg.Caster) && RandomMaker.FrameRandomer.FastRand(0, 100) < this.Config.ValueIntArray[2])
            {
                BuffStackData buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, msg.Target, this, this.Config.BuffArray[1]);
                if (buffStackData != null)
                {
                    buffStackData.SetExtraParam(EStackIntParam.nLifeTime, this.Config.ValueIntArray[3]);
                }

                // Example: 400 damage and ValueIntArray[4] of 10 gives round(40) = 40. A small hit
                // can round to 0, and then the heal and its effect are skipped.
                int hpValueModify = MathUtility.RoundToInt(nDamage * this.Config.ValueIntArray[4] * 0.01f);
                if (hpValueModify > 0)
                {
                    // The heal goes to the attacker, not to the target that was hit.
                    HUSingleton<DamageManager>.Instance.DoHurt(this.m_Owner, msg.Caster, hpValueModify, EHurtType.AddHPConst, EHurtBy.Skill, EDamageBehaviour.Passive);
                    HUSingleton<EffectManager>.Instance.StartEffect(this.m_Owner, msg.Caster, this.Config.HitEffectID);
                }
            }
        }

        public override void OnPhaseStart()
        {
            base.OnPhaseStart();
            HUSingleton<AudioManager>.Instance.Play(this.Config.SoundArray[0]);
        }

    } 
}
