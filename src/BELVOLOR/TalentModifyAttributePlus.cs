/*
 * Adds a flat attribute buff to every actor in the configured area when the world raises
 * GameReady. The handler is subscribed on activate and removed on deactivate. Only a talent active
 * at that message applies its buff, and each GameReady applies it again.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 技能修改属性加成
    /// </summary>
    public class TalentModifyAttributePlus : SkillPetTalentTemplate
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

            // A ValueIntArray[0] of 1 or more adds; 0 or less subtracts.
            bool bAdd = Config.ValueIntArray[0] >= 1;
            var actors = ActorManager.Instance.FindActorsByArea(m_Owner,this.Config.AreaData);
            foreach (Actor actor in actors)
            {
                //添加属性修改
                BuffStackData stackData = BuffManager.Instance.AddBuffBySkill(m_Owner, actor, this, this.Config.BuffArray[0]);
                if (stackData != null)
                {
                    // Flat value only: an ExtraValue of 250 with a subtracting config gives -250
                    // on the attribute ValueIntArray[1].
                    stackData.SetExtraParam(EStackIntParam.nAttrModifyValue, bAdd?ExtraValue:-ExtraValue);
                    stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0f);
                    stackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                    stackData.SetExtraParam(EStackIntParam.nLifeTime, 0);
                }
            }
        }
    }
}
