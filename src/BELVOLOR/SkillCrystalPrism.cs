/*
 * Self-buff skill that plays a sound at phase start and an effect at the cast callback. On spell
 * start it puts three buffs on the owner: two damage-ratio buffs and one flat attribute buff.
 */
using MMLib;

namespace BELVOLOR {
    //晶棱镜
    public class SkillCrystalPrism : BaseSkill {

        //技能阶段前摇开始
        public override void OnPhaseStart() {
            base.OnPhaseStart();
            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        //施法回调
        public override void OnSpellFxStart() {
            base.OnSpellFxStart();

            //施法特效
            HUSingleton<EffectManager>.Instance.StartEffect(this.m_Owner, this.m_Owner, this.Config.EffectArray[0], false);
        }

        //技能开始施放
        public override void OnSpellStart() {
            base.OnSpellStart();

            // Read once and shared, so all three buffs get the same lifetime value.
            int kLifeTime = Config.ValueIntArray[2];
            BuffStackData stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, this.m_Owner, this, Config.BuffArray[0]);
            if (stackData != null) {
                // Ratios come from percents: a ValueIntArray[0] of 30 stores 0.3, and
                // ValueIntArray[1] works the same way for the second buff.
                stackData.SetExtraParam(EStackFloatParam.fDamageModifyRatio, this.Config.ValueIntArray[0] * 0.01f);
                stackData.SetExtraParam(EStackIntParam.nLifeTime, kLifeTime);
            }
            stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, this.m_Owner, this, Config.BuffArray[1]);
            if (stackData != null) {
                stackData.SetExtraParam(EStackFloatParam.fDamageModifyRatio, this.Config.ValueIntArray[1] * 0.01f);
                stackData.SetExtraParam(EStackIntParam.nLifeTime, kLifeTime);
            }
            stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, this.m_Owner, this, Config.BuffArray[2]);
            if (stackData != null) {
                stackData.SetExtraParam(EStackIntParam.nAttrModifyValue, this.Config.ValueIntArray[3]);
                // The ratio is zeroed, so only the flat ValueIntArray[3] applies to the attribute
                // selected by ValueIntArray[4].
                stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0f);
                stackData.SetExtraParam(EStackIntParam.nAttrTypeValue, this.Config.ValueIntArray[4]);
                stackData.SetExtraParam(EStackIntParam.nLifeTime, kLifeTime);
            }
        }
    }
}
