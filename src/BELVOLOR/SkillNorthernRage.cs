/*
 * Low-health trigger. It listens to every actor's HP changes through ActorManager. When the
 * owner's HP drops under a percent threshold while the skill is not in cooldown, it calls
 * OnSpellStart directly. That call adds three buffs to the owner, all with one shared lifetime.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class SkillNorthernRage : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            HUSingleton<ActorManager>.Instance.OnChangeHPEvent += OnChangeHP;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            HUSingleton<ActorManager>.Instance.OnChangeHPEvent -= OnChangeHP;
        }

        protected void OnChangeHP(Actor actor)
        {
            // The event covers all actors, so changes to anyone but the owner are dropped first.
            if (actor != m_Owner)
            {
                return;
            }
            if (actor.IsLogicDeath())
            {
                return;
            }
            if (IsEnableStatus(ESkillStatus.SkillInCD))
            {
                return;
            }
            // The float cast avoids integer division: HP 300 of MaxHP 1000 gives 30, which fires
            // when the threshold is 35.
            if (actor.Attr.HP / (float)actor.Attr.MaxHP * 100 < Config.ValueIntArray[0])
            {
                OnSpellStart();
            }
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            // One lifetime, ValueIntArray[4], is shared by all three buffs.
            int nLifeTime = Config.ValueIntArray[4];

            BuffStackData buffData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
            if (buffData != null)
            {
                buffData.SetExtraParam(EStackIntParam.nLifeTime, nLifeTime);
            }

            buffData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[1]);
            if (buffData != null)
            {
                // Percent to ratio: a ValueIntArray[1] of 20 becomes 0.2.
                buffData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[1] * 0.01f);
                buffData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                buffData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[2]);
                buffData.SetExtraParam(EStackIntParam.nLifeTime, nLifeTime);
            }

            buffData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[2]);
            if (buffData != null)
            {
                buffData.SetExtraParam(EStackIntParam.nHurtPercent, Config.ValueIntArray[3]);
                // The enum is stored through an int slot, as the effect ID is in nExtraValue1
                // below.
                buffData.SetExtraParam(EStackIntParam.nHurtTypeValue, (int)Config.HurtType);
                buffData.SetExtraParam(EStackIntParam.nLifeTime, nLifeTime);
                buffData.SetExtraParam(EStackIntParam.nExtraValue1, Config.EffectArray[0]);
            }
        }
    }

}
