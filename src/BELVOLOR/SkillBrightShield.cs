/*
 * A skill that costs its caster health. On cast it damages its owner by a percentage of current
 * HP, ignoring shields, then adds a buff to the owner. The buff's extra parameters carry the HP
 * paid, an attribute ratio and type, an effect id and a lifetime of 0. When the skill receives
 * BuffLifeTimeOver, it damages every actor found in its area and adds a second buff to each one.
 */
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    /// <summary>
    /// 光明护罩：扣除当前生命值一定比例的生命，获得护罩与属性加成，护罩持续结束时对周围敌方单位造成伤害并施加状态。
    /// </summary>
    public class SkillBrightShield : BaseSkill
    {
        public override void OnSpellStart()
        {
            base.OnSpellStart();
            // The cost is a percent of current HP, rounded: HP 800 with ValueIntArray[0]=20 gives
            // 160.
            int nRealDamage = MathUtility.RoundToInt(m_Owner.Attr.HP * Config.ValueIntArray[0] * 0.01f);
            // A zero cost skips the self-damage, but the buff is still added.
            if (nRealDamage > 0)
            {
                HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, m_Owner, nRealDamage, Config.HurtType, 
                    EHurtBy.Skill, EDamageBehaviour.BuffInner | EDamageBehaviour.IgnoreShield);
            }

            var buffData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
            if (buffData != null)
            {
                // The HP just paid is passed into the buff as nDamageValue.
                buffData.SetExtraParam(EStackIntParam.nDamageValue, nRealDamage);
                buffData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                // A percent is converted to a ratio: 30 becomes 0.3. The flat part is set to 0.
                buffData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[1] * 0.01f);
                buffData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[2]);
                buffData.SetExtraParam(EStackIntParam.nExtraValue1, Config.EffectArray[0]);
                buffData.SetExtraParam(EStackIntParam.nLifeTime, 0);
            }
        }

        public override void OnBuffEvent(EBuffEvent buffEvent, object sender, object userData)
        {
            base.OnBuffEvent(buffEvent, sender, userData);
            // Only the lifetime-over event is handled; sender and userData are not inspected.
            if(buffEvent != EBuffEvent.BuffLifeTimeOver)
            {
                return;
            }

            System.Collections.Generic.List<Actor> aTargets = HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, Config.AreaData);
            foreach(var target in aTargets)
            {
                HUSingleton<DamageManager>.Instance.
                   DoHurt(m_Owner, target, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill,
                   "None", EDamageBehaviour.None);
                var buffData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[1]);
                if (buffData != null)
                {
                    // Each target's second buff lasts for ValueIntArray[3].
                    buffData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[3]);
                }
            }
        }
    }
}
