/*
 * On GameReady, adds a buff to every actor in the configured area whose attribute ratio is the
 * talent's ExtraRatio. It acts only between OnActivate and OnDeactivate.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 技能修改冷却时间
    /// </summary>
    public class TalentModifySkillCooldown : SkillPetTalentTemplate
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

        public void GameplayMsgHandler(EGamplayMsg msg)
        {
            if (msg != EGamplayMsg.GameReady) return;

            var actors = ActorManager.Instance.FindActorsByArea(m_Owner, this.Config.AreaData);
            foreach (Actor actor in actors)
            {
                //添加属性修改
                BuffStackData stackData = BuffManager.Instance.AddBuffBySkill(m_Owner, actor, this, this.Config.BuffArray[0]);
                if (stackData != null)
                {
                    // Only the ratio and lifetime are set; no attribute type is given here, and
                    // the ratio is never negated.
                    stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, ExtraRatio);
                    stackData.SetExtraParam(EStackIntParam.nLifeTime, 0);
                }
            }
        }
    }
}
