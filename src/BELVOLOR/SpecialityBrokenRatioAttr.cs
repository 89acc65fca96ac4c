/*
 * Adds a self buff at battle start and, on each critical attack by the owner, puts an
 * attribute-reduction buff on the target. The self buff lowers attribute type config value 1 by
 * config value 0 percent, with a lifetime of 0. The target debuff lowers type config value 3 by
 * config value 2 percent for config value 4. Both handlers are subscribed in OnActivate and
 * removed in OnDeactivate.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 自身物理或魔法暴击后削弱目标x%的某项属性（物理/魔法/速度/命中/闪避）
    /// </summary>
    public class SpecialityBrokenRatioAttr : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            m_Owner.OnAttackTargetEvent += OnAttackTargetHandler;
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent += GameplayMsgHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Owner.OnAttackTargetEvent -= OnAttackTargetHandler;
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
        }

        protected void GameplayMsgHandler(EGamplayMsg msg)
        {
            switch (msg)
            {
                case EGamplayMsg.BattleStart:
                    {
                        BuffStackData buffData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner,
                            this, Config.BuffArray[0]);
                        if (buffData != null)
                        {
                            buffData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                            // 这个在BuffEffectAttrRatio中固定为加成，所以这里传入负数
                            buffData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, -Config.ValueIntArray[0] * 0.01f);
                            buffData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                            buffData.SetExtraParam(EStackIntParam.nLifeTime, 0);
                        }
                        break;
                    }
                default:
                    break;
            }
        }

        protected void OnAttackTargetHandler(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
        {
            // Hits that IgnoreImpactByDamageBehaviour rejects for this message apply nothing.
            if (IgnoreImpactByDamageBehaviour(msg))
            {
                return;
            }
            
            // 只有真正的物理暴击和魔法暴击才会起作用
            if (hurtBy == EHurtBy.AttackCrit)
            {
                // The debuff is applied on each critical hit, with the owner as caster and the
                // attacked actor as target.
                BuffStackData buffData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[1]);
                if (buffData != null)
                {
                    // This is negated like the self buff, so a config value of 10 gives -0.1.
                    buffData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, -Config.ValueIntArray[2] * 0.01f);
                    buffData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                    buffData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[3]);
                    buffData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[4]);
                }
            }
        }
    }
}
