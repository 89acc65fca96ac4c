/*
 * Targeted curse. At spell-fx time it plays an effect on every target and then the sound. At spell
 * time it damages each target and, on a percent roll against ValueIntArray[0], adds BuffArray[0]
 * lasting ValueIntArray[1].
 */
namespace BELVOLOR
{
    using MMLib;

    /// <summary>
    /// 沉默诅咒
    /// 禁止英雄技能与普通攻击
    /// </summary>
    public class SkillCurseOfSilent : BaseSkill
    {
        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();

            foreach (var target in this.Targets)
            {
                HUSingleton<EffectManager>.Instance.StartEffect(this.m_Owner, target, this.Config.EffectArray[0]);
            }

            HUSingleton<AudioManager>.Instance.Play(this.Config.SoundArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            foreach (var target in this.Targets)
            {
                HUSingleton<DamageManager>.Instance.DoHurt(this.m_Owner, target, this.Config.SkillHurtPercent, this.Config.HurtType, EHurtBy.Skill);
                // Each target rolls on its own, so some targets may take the damage without the
                // debuff.
                if (RandomMaker.FrameRandomer.FastRand(0, 100) < this.Config.ValueIntArray[0])
                {
                    var buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, target, this, this.Config.BuffArray[0]);
                    if (buffStackData != null)
                    {
                        buffStackData.SetExtraParam(EStackIntParam.nLifeTime, this.Config.ValueIntArray[1]);
                    }
                }
            }
        }
    } 
}
