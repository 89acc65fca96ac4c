/*
 * At map start, gives every actor in the owner's area one buff with a flat attribute change, a
 * ratio and a lifetime, read in that order from config. The public handler is subscribed on
 * activation and unsubscribed on deactivation, and it acts only on map start.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 技能消耗调整（场外驻守）
    /// </summary>
    public class FortressModifySkillCost : BaseSkill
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
            if (msg != EGamplayMsg.OnMapStart)
            {
                return;
            }

            var actors = ActorManager.Instance.FindActorsByArea(m_Owner, Config.AreaData);
            for (int i = 0; i < actors.Count; i++)
            {
                var stackdata = BuffManager.Instance.AddBuffBySkill(m_Owner, actors[i], this, Config.BuffArray[0]);
                if (stackdata != null)
                {
                    // The flat value is used unscaled, while the next value is a percent: 15
                    // becomes 0.15.
                    stackdata.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[0]);
                    stackdata.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[1] * 0.01f);
                    stackdata.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
                }
            }
        }
    }
}
