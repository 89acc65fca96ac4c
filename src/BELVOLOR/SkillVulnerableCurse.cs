/*
 * Single-target curse. Phase start plays the sound and spell-fx start shows an effect on the
 * owner. Spell start puts two buffs on the target: BuffArray[0] carries a damage ratio and
 * BuffArray[1] a heal ratio, both lasting ValueIntArray[2].
 */
namespace BELVOLOR
{
    using TrueSync;
    using MMLib;

    /// <summary>
    /// 脆弱诅咒
    /// 减少目标回复效果与增加目标受到伤害
    /// </summary>
    public class SkillVulnerableCurse : BaseSkill
    {
        public override void OnPhaseStart()
        {
            base.OnPhaseStart();
            HUSingleton<AudioManager>.Instance.Play(this.Config.SoundArray[0]);
        }

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            HUSingleton<EffectManager>.Instance.StartEffect(this.m_Owner, this.m_Owner, this.Config.EffectArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            var buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, this.Target, this, this.Config.BuffArray[0]);
            if (buffStackData != null)
            {
                // Percent config becomes a ratio, so 20 gives 0.2. The heal modifier below uses
                // the same scaling.
                buffStackData.SetExtraParam(EStackFloatParam.fDamageModifyRatio, this.Config.ValueIntArray[0] * 0.01f);
                buffStackData.SetExtraParam(EStackIntParam.nLifeTime, this.Config.ValueIntArray[2]);
            }

            // The second buff is added whether or not the first one was applied.
            buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, this.Target, this, this.Config.BuffArray[1]);
            if (buffStackData != null)
            {
                buffStackData.SetExtraParam(EStackFloatParam.fHealModifyRatio, this.Config.ValueIntArray[1] * 0.01f);
                buffStackData.SetExtraParam(EStackIntParam.nLifeTime, this.Config.ValueIntArray[2]);
            }
        }
    } 
}
