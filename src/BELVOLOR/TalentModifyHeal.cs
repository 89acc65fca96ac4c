/*
 * While the talent is active, each GameReady adds a healing-modify buff to every actor in the
 * configured area. The handler is hooked in OnActivate and unhooked in OnDeactivate.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 被动技能修改治疗
    /// </summary>
    public class TalentModifyHeal : SkillPetTalentTemplate
    {
        public override void OnActivate()
        {
            base.OnActivate();

            WorldManager.Instance.OnGameplayMsgEvent += GameplayMsgHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            WorldManager.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
        }

        protected void GameplayMsgHandler(EGamplayMsg msg)
        {
            if (msg != EGamplayMsg.GameReady) return;

            var actors = ActorManager.Instance.FindActorsByArea(m_Owner, this.Config.AreaData);
            foreach (Actor actor in actors)
            {
                //添加治疗修改
                BuffStackData stackData = BuffManager.Instance.AddBuffBySkill(m_Owner, actor, this, this.Config.BuffArray[0]);
                if (stackData != null)
                {
                    // ExtraRatio is used as computed, with no sign switch. For example,
                    // ExtraParams 50 + 25 × 2 gives 100, so the ratio is 0.1.
                    stackData.SetExtraParam(EStackFloatParam.fHealModifyRatio, ExtraRatio);
                    stackData.SetExtraParam(EStackIntParam.nLifeTime, 0);
                }
            }
        }
    }
}
