/*
 * Passive proc on the owner's attacks. While active it listens to attack events. On a normal or
 * critical attack that isn't ignored for its damage behaviour, it rolls against ValueIntArray[0]
 * and then picks one outcome at random. The outcomes are: a damage-ratio buff on the owner,
 * freeze, silence, knockback, a flat attribute reduction, or a ratio armour reduction on the
 * target. Each branch reads its own config slots.
 */
using MMLib;

namespace BELVOLOR
{
    //技能-精致料理
    public class SkillExquisiteCuisine : BaseSkill
	{
        /// <summary>
        /// Lists the outcomes; Max is only the bound passed to the random roll.
        /// </summary>
        enum ERadomImpact
        {
            BuffSuckBlood,
            BuffFrozen,
            BuffSlience,
            DragKnock,
            BuffModifyHitValue,
            BuffModifyArmour,

            Max,
        }

        public override void OnActivate()
        {
            base.OnActivate();
            // Paired with the removal in OnDeactivate so the handler is attached only while
            // active.
            m_Owner.OnAttackTargetEvent += OnAttackTargetHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Owner.OnAttackTargetEvent -= OnAttackTargetHandler;
        }

        protected void OnAttackTargetHandler(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
        {
            if (IgnoreImpactByDamageBehaviour(msg))
            {
                return;
            }
            if (hurtBy == EHurtBy.Attack || hurtBy == EHurtBy.AttackCrit)
            {
                // The proc triggers when the roll is below ValueIntArray[0].
                if (RandomMaker.FrameRandomer.FastRand(0, 100) < this.Config.ValueIntArray[0])
                {
                    // A value outside the six outcomes reaches the default branch, which does
                    // nothing.
                    ERadomImpact radomImpact = (ERadomImpact)RandomMaker.FrameRandomer.FastRand(0, (int)ERadomImpact.Max);
                    HandleRandomImpact(radomImpact, target);
                }
            }
        }

        private void HandleRandomImpact(ERadomImpact impact,Actor target)
        {
            switch(impact)
            {
                case ERadomImpact.BuffSuckBlood:
                    {
                        // This outcome buffs the owner, not the target: the damage ratio comes
                        // from ValueIntArray[1] as a percentage, and the lifetime from
                        // ValueIntArray[2].
                        BuffStackData stackData1 = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, this.Config.BuffArray[0]);
                        if (stackData1 != null)
                        {
                            stackData1.SetExtraParam(EStackFloatParam.fDamageModifyRatio, this.Config.ValueIntArray[1] * 0.01f);
                            stackData1.SetExtraParam(EStackIntParam.nLifeTime, this.Config.ValueIntArray[2]);
                        }
                    }
                    break;
                case ERadomImpact.BuffFrozen:
                    {
                        BuffStackData stackData2 = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, this.Config.BuffArray[1]);
                        if (stackData2 != null)
                        {
                            stackData2.SetExtraParam(EStackIntParam.nLifeTime, this.Config.ValueIntArray[3]);
                        }
                        break;
                    }
                case ERadomImpact.BuffSlience:
                    BuffStackData stackData3 = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, this.Config.BuffArray[2]);
                    if (stackData3 != null)
                    {
                        stackData3.SetExtraParam(EStackIntParam.nLifeTime, this.Config.ValueIntArray[4]);
                    }
                    break;
                case ERadomImpact.DragKnock:
                    {
                        // Points from the owner to the target, so the target is pushed away by
                        // ValueFloatArray[0].
                        TrueSync.TSVector3 direction = (target.Position - m_Owner.Position).normalized;
                        TrueSync.TSVector3 destPos = target.Position + direction * this.Config.ValueFloatArray[0];
                        // The destination passes through GetStraightPath before the drag, which
                        // takes ValueFloatArray[1] as its time and zero height.
                        destPos = GridNavUtility.GetStraightPath(target.Position, destPos);
                        target.Drag.StartDrag(destPos, this.Config.ValueFloatArray[1], this.Config.ValueFloatArray[0], 0f, EDragType.Knockback);
                        break;
                    }
                case ERadomImpact.BuffModifyHitValue:
                    {
                        BuffStackData stackData1 = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, this.Config.BuffArray[3]);
                        if (stackData1 != null)
                        {
                            // Flat reduction: the negated ValueIntArray[5] is applied to attribute
                            // type ValueIntArray[6], with the ratio zeroed.
                            stackData1.SetExtraParam(EStackIntParam.nAttrModifyValue, -this.Config.ValueIntArray[5]);
                            stackData1.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0);
                            stackData1.SetExtraParam(EStackIntParam.nAttrTypeValue, this.Config.ValueIntArray[6]);
                            stackData1.SetExtraParam(EStackIntParam.nLifeTime, this.Config.ValueIntArray[7]);
                        }
                        break;
                    }
                case ERadomImpact.BuffModifyArmour:
                    {
                        BuffStackData stackData1 = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, this.Config.BuffArray[4]);
                        if (stackData1 != null)
                        {
                            stackData1.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                            // The negation applies before scaling, so ValueIntArray[8] = 30 gives
                            // a ratio of -0.3, with the flat value zeroed.
                            stackData1.SetExtraParam(EStackFloatParam.fAttrModifyRatio, -this.Config.ValueIntArray[8] * 0.01f);
                            stackData1.SetExtraParam(EStackIntParam.nAttrTypeValue, this.Config.ValueIntArray[9]);
                            stackData1.SetExtraParam(EStackIntParam.nLifeTime, this.Config.ValueIntArray[10]);
                        }
                        break;
                    }
                default:
                    break;
            }
        }
    }
}
