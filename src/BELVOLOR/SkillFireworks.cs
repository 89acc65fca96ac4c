/*
 * Active skill that plays a sound at phase start and an effect on the owner at the fx step, then
 * at spell start puts the fire buff on each target. Each stack gets the hurt type, damage percent,
 * radius, hit effect id and lifetime, the keys BuffFireworks reads for its periodic area damage.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 火花缠绕
    /// </summary>
    public class SkillFireworks : BaseSkill
    {
        public override void OnPhaseStart()
        {
            base.OnPhaseStart();
            _ = HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            _ = HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            foreach (var item in Targets)
            {
                var buff = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, item, this, Config.BuffArray[0]);
                // A null buff means nothing was applied, so no params are written.
                if (buff != null)
                {
                    buff.SetExtraParam(EStackIntParam.nHurtTypeValue, (int)Config.HurtType);
                    buff.SetExtraParam(EStackIntParam.nHurtPercent, Config.SkillHurtPercent);
                    buff.SetExtraParam(EStackFloatParam.fExtraValue1, Config.ValueFloatArray[0]);
                    buff.SetExtraParam(EStackIntParam.nExtraValue1, Config.HitEffectID);
                    buff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[0]);
                }
            }
        }
    }
}
