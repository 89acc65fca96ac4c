/*
 * On GameReady, gives every actor in the configured area a ratio attribute buff sized by the
 * talent level. The subscription lasts from OnActivate to OnDeactivate, so the buff is applied
 * only while the talent is active, once per GameReady.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 技能修改属性比例
    /// </summary>
    public class TalentModifyAttributeRatio : SkillPetTalentTemplate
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

            // Sign switch: a ValueIntArray[0] of 1 or more keeps the ratio positive; otherwise it
            // is negated.
            bool bAdd = Config.ValueIntArray[0] >= 1;
            var actors = ActorManager.Instance.FindActorsByArea(m_Owner, this.Config.AreaData);
            foreach (Actor actor in actors)
            {
                //添加属性修改
                BuffStackData stackData = BuffManager.Instance.AddBuffBySkill(m_Owner, actor, this, this.Config.BuffArray[0]);
                if (stackData != null)
                {
                    stackData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                    // Ratio only: for example, an ExtraRatio of 0.25 with a subtracting config
                    // gives -0.25 on the attribute ValueIntArray[1]. The flat part is set to zero.
                    stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, bAdd ? ExtraRatio : -ExtraRatio);
                    stackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                    stackData.SetExtraParam(EStackIntParam.nLifeTime, 0);
                }
            }
        }
    }
}
