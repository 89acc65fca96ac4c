/*
 * While active, answers each GameReady message by adding a damage-modify buff to every actor in
 * the configured area. OnDeactivate removes the handler that OnActivate added.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 技能修改伤害
    /// </summary>
    public class TalentModifyDamage : SkillPetTalentTemplate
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
                //添加伤害修改
                BuffStackData stackData = BuffManager.Instance.AddBuffBySkill(m_Owner, actor, this, this.Config.BuffArray[0]);
                if (stackData != null)
                {
                    // ExtraRatio is used as computed, with no sign switch, so a negative ratio can
                    // only come from ExtraParams.
                    stackData.SetExtraParam(EStackFloatParam.fDamageModifyRatio, ExtraRatio);
                    stackData.SetExtraParam(EStackIntParam.nLifeTime, 0);
                }
            }
        }
    }
}
