/*
 * Adds the configured buff to each actor found in the skill's area. Each buff gets a damage ratio,
 * an attack ratio, a lifetime and a flag that depends on the owner's team.
 */
using System.Collections.Generic;

namespace BELVOLOR
{
    public class SkillGiftOfGods : BaseSkill
    {
        public override void OnSpellStart()
        {
            base.OnSpellStart();
            List<Actor> actorList = MMLib.HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, Config.AreaData);
            // The flag is 1 only when the owner's team has no member of the actor type in
            // ValueIntArray[2]. BuffGiftOfGods reads this flag to decide whether to apply its
            // attack bonus.
            int nExtraValue3 = m_Owner.Team.HasSpecificMember((EActorType)Config.ValueIntArray[2], true) ? 0 : 1;
            foreach (Actor actor in actorList)
            {
                BuffStackData stackData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, actor, this, Config.BuffArray[0]);
                if (stackData != null)
                {
                    // ValueIntArray[0] and ValueIntArray[3] are percents, so 30 becomes 0.3.
                    stackData.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[0] * 0.01f);
                    stackData.SetExtraParam(EStackIntParam.nExtraValue3, nExtraValue3);
                    stackData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                    stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[3] * 0.01f);
                    stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
                }
            }
        }
    }
}
