/*
 * Area skill that damages and slows every unit found in its configured area, then heals the owner
 * by the damage those hits dealt. The link is the "SkillWindChop" flag. OnSpellStart tags its
 * DoHurt calls with it, and OnAttackTargetHandler reacts only to attack events carrying that flag,
 * returning the same nDamage to the owner as AddHPConst.
 */
using MMLib;

namespace BELVOLOR
{
    public class SkillWindChop : BaseSkill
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

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();

            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[1]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            // m_Targets is cleared and refilled on each cast, so the loop sees only this cast's
            // area results.
            ExtensionUtility.ClearAndClone(m_Targets, HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, Config.AreaData));
            foreach (var item in Targets)
            {
                HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, item, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill, "SkillWindChop");
                // The hit effect is started on the owner once per target.
                HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.HitEffectID);

                BuffStackData bs = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, item, this, Config.BuffArray[0]);
                // A flat value of 200 is set with no ratio here, followed by the attribute type
                // and lifetime.
                if (bs != null)
                {
                    // - [Config.ValueIntArray[0]=200] 增加减速数值
                    bs.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[0]);
                    // - [Config.ValueIntArray[1]=3] 属性值类型
                    bs.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                    // - [Config.ValueIntArray[2]=1] buffer持续时间
                    bs.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
                }
            }
        }

        protected void OnAttackTargetHandler(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
        {
            if (hurtBy == EHurtBy.Buff)
            {
                return;
            }

            // This string must match the flag passed in OnSpellStart, or no heal happens.
            if (msg.Flag != "SkillWindChop")
            {
                return;
            }

            // The heal carries no flag, so if it raises this event again the check above stops it
            // there.
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, m_Owner, nDamage, EHurtType.AddHPConst, EHurtBy.Skill);
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);
        }
    }
}
