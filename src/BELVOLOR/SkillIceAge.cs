/*
 * Channelled cold wind centred on the caster. Spell start attaches an effect to the owner and
 * starts a repeating timer that runs DoColdWind with no initial delay. Each tick deals pure damage
 * to every actor in the configured area and adds a slowing buff. FinishColdWind stops the effect
 * when the timer ends.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 冰霜时代（幻智大招）
    /// 
    /// ** 流程1：1.施放->开始释放冷气
    /// ** （每秒对范围M（曼哈顿距离）内敌方单位造成X%施法者攻击的魔法伤害，
    /// ** 持续Y次，取消时（流程2：正常结束后，继续维持服冷状态，服冷持续时间Z秒）
    /// **（给区域内敌人附加服冷状态，服冷减少A点速度（点），持续B秒）
    /// 
    /// </summary>
    public class SkillIceAge : BaseSkill
    {
        public override void OnSpellStart()
        {
            base.OnSpellStart();
            BaseEffect fx = HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);     // 特效在挂在在自身身上
            HUSingleton<FrameTimerManager>.Instance.InvokeTime(0, Config.ValueIntArray[0], Config.ValueIntArray[1], DoColdWind, fx,  FinishColdWind);
        }

        private void DoColdWind(object userData)
        {
            var units = HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, Config.AreaData);
            foreach (var target in units)
            {
                // 掉血
                int nHurt = MathUtility.RoundToInt(Config.SkillHurtPercent * 0.01f * m_Owner.Attr.MagicAttack);
                HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, nHurt, Config.HurtType, EHurtBy.Skill, EDamageBehaviour.PureDamage);
                HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.HitEffectID);
                // 服冷
                BuffStackData stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
                if (stackData != null)
                {
                    // The stored value is negated so the buff lowers the attribute type given by
                    // ValueIntArray[3].
                    stackData.SetExtraParam(EStackIntParam.nAttrModifyValue, - Config.ValueIntArray[2]);
                    stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0);
                    stackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[3]);
                    stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[4]);
                }
            }
        }

        private void FinishColdWind(object userData)
        {
            // The effect arrives as timer data; if it is missing, the end callback does nothing.
            var fx = userData as BaseEffect;
            if (fx == null)
            {
                return;
            }
            fx.OnStopEffect();
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);
            // A BeBreak cleanup keeps the ticks running.
            if (reason != ECleanupReason.BeBreak)
            {
                HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoColdWind);
            }
        }
    }
}
