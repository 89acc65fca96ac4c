/*
 * Single-target hit: plays a sound and an effect, deals skill damage to Target, then may put a
 * buff on it.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class SkillFrostbite : BaseSkill
    {

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, Target, Config.EffectArray[0]);
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, Target, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill);

            // Chance roll: with ValueIntArray[0] at 30, only rolls below 30 apply the buff.
            if (RandomMaker.FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[0])
            {
                BuffStackData buffData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, Target, this, Config.BuffArray[0]);
                if (buffData != null)
                {
                    // Replaces the buff's lifetime with ValueIntArray[1].
                    buffData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
                }
            }
        }
    }

}
