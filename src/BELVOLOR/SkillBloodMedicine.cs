/*
 * Plays a self effect and a sound at the cast callback, then buffs each target by camp when the
 * spell starts. Same-camp targets get a heal-modify buff and an attribute-ratio buff, and other
 * targets get a different heal-modify buff. Every buff lasts ValueIntArray[4], and the percentages
 * in ValueIntArray are divided by 100.
 */
using MMLib;

namespace BELVOLOR {

    //鲜血药剂
    public class SkillBloodMedicine : BaseSkill {
        //施法回调
        public override void OnSpellFxStart() {
            base.OnSpellFxStart();

            //施法特效
            HUSingleton<EffectManager>.Instance.StartEffect(this.m_Owner, this.m_Owner, this.Config.EffectArray[0], false);

            //施法音效
            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        //技能开始施放
        public override void OnSpellStart() {
            base.OnSpellStart();

            for (int i = 0; i < this.Targets.Count; i++) {
                Actor cur = this.Targets[i];
                // Camp is compared with the owner's, so the owner itself, if it is among Targets,
                // takes the ally branch.
                if (cur.CampType == this.m_Owner.CampType) //同阵营
                {
                    //回复Buff
                    BuffStackData stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, cur,
                    this, this.Config.BuffArray[0]);
                    if (stackData != null) {
                        // Config percentages become ratios here: a value of 20 is stored as 0.2.
                        stackData.SetExtraParam(EStackFloatParam.fHealModifyRatio, this.Config.ValueIntArray[0] * 0.01f);
                        stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[4]);
                    }

                    //攻击Buff
                    stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, cur,
                    this, this.Config.BuffArray[1]);
                    if (stackData != null) {
                        // The flat part is zeroed, so only the ratio from ValueIntArray[1] changes
                        // the attribute chosen by ValueIntArray[2].
                        stackData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                        stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, this.Config.ValueIntArray[1] * 0.01f);
                        stackData.SetExtraParam(EStackIntParam.nAttrTypeValue, this.Config.ValueIntArray[2]);
                        stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[4]);
                    }
                }
                else //异阵营
                {
                    //BUFF
                    BuffStackData stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, cur,
                        this, Config.BuffArray[2]);
                    if (stackData != null) {
                        // ValueIntArray[3] sets the other camp's heal ratio; for example, 50 gives
                        // 0.5.
                        stackData.SetExtraParam(EStackFloatParam.fHealModifyRatio, Config.ValueIntArray[3] * 0.01f);
                        stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[4]);
                    }
                }
            }
        }
    }
}
