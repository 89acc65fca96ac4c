/*
 * On GameReady, applies a signed ratio buff on the attribute ValueIntArray[1] to every actor in
 * the configured area. This happens only while the talent is subscribed, between OnActivate and
 * OnDeactivate.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 技能修改韧性
    /// </summary>
    public class TalentModifyToughness : SkillPetTalentTemplate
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

            // A ValueIntArray[0] of 1 or more raises the attribute; anything lower lowers it by
            // the same ratio.
            bool bAdd = Config.ValueIntArray[0] >= 1;
            var actors = ActorManager.Instance.FindActorsByArea(m_Owner, this.Config.AreaData);
            foreach (Actor actor in actors)
            {
                //添加属性修改
                BuffStackData stackData = BuffManager.Instance.AddBuffBySkill(m_Owner, actor, this, this.Config.BuffArray[0]);
                if (stackData != null)
                {
                    stackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                    // nAttrModifyValue is not set here; only the signed ratio is given, for
                    // example ±0.25.
                    stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, bAdd?ExtraRatio:-ExtraRatio);
                    stackData.SetExtraParam(EStackIntParam.nLifeTime, 0);
                }
            }
        }
    }
}
