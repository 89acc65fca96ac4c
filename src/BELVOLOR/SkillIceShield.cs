/*
 * Gives each chosen target a shield buff whose damage value scales with the owner's MagicAttack.
 * It reacts to OnHitUnit buff events by rolling a chance to put a second buff on the actor passed
 * as userData.
 */
using MMLib;
using RandomMaker;

namespace BELVOLOR
{
    public class SkillIceShield : BaseSkill
    {
        public override void OnSpellStart()
        {
            base.OnSpellStart();
            foreach (var target in Targets)
            {
                BuffStackData buff = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
                if (buff != null)
                {
                    // MagicAttack 400 with ValueIntArray[0]=50 gives 200, rounded to an integer.
                    int damageValue = MathUtility.RoundToInt(m_Owner.Attr.MagicAttack * Config.ValueIntArray[0] * 0.01f);
                    buff.SetExtraParam(EStackIntParam.nDamageValue, damageValue);
                    // The effect id is handed to the buff through a generic extra slot.
                    buff.SetExtraParam(EStackIntParam.nExtraValue1, Config.EffectArray[0]);
                    buff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
                }
            }
        }

        public override void OnPhaseStart()
        {
            base.OnPhaseStart();
            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        public override void OnBuffEvent(EBuffEvent buffEvent, object sender, object userData)
        {
            base.OnBuffEvent(buffEvent, sender, userData);
            switch (buffEvent)
            {
                case EBuffEvent.OnHitUnit:
                    // The as-cast skips any payload that is not an Actor instead of throwing.
                    Actor target = userData as Actor;
                    // ValueIntArray[2] is the percent chance and ValueIntArray[3] the lifetime of
                    // BuffArray[1].
                    if (target != null && FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[2])
                    {
                        BuffStackData hitBuff = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[1]);
                        if (hitBuff != null)
                            hitBuff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[3]);
                    }

                    break;
            }
        }
    }
}
