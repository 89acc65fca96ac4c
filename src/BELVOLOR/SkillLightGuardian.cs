/*
 * Single-target shield. It plays a sound at phase start and an effect at the cast callback, then
 * on spell start shields Target and strongly dispels its debuffs.
 */
using MMLib;

namespace BELVOLOR {
    //圣光守护
    public class SkillLightGuardian : BaseSkill {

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

            //护盾Buff
            BuffStackData stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, this.Target,
                this, Config.BuffArray[0]);
            if (stackData != null) {
                // Shield size is ValueIntArray[0] percent of the owner's magic attack, rounded:
                // 200 magic attack at 150 gives 300.
                int damageValue = MathUtility.RoundToInt(m_Owner.Attr.MagicAttack * Config.ValueIntArray[0] * 0.01f);
                stackData.SetExtraParam(EStackIntParam.nDamageValue, damageValue); //护盾血量(直接赋值)
                // Passes the shield effect id for the buff to show.
                stackData.SetExtraParam(EStackIntParam.nExtraValue1, Config.EffectArray[1]); //护盾特效
                stackData.SetExtraParam(EStackIntParam.nLifeTime, this.Config.ValueIntArray[1]);
            }

            //净化减益效果
            this.Target.Buff.StrongDispelBuffByStatus(EBuffStatus.Debuff);
        }
    }
}
