/*
 * At map start, gives every actor in the owner's area one buff that names an attribute type and a
 * ratio from config, set to ignore its lifetime. The public handler is attached to the world
 * message event on activation and detached on deactivation.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 改变韧性（场外驻守）
    /// </summary>
    public class FortressModifyToughness : BaseSkill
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
                    // ValueIntArray[0] selects the attribute as a raw int, and ValueIntArray[1] is
                    // its percent, so 30 becomes 0.3.
                    stackdata.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[0]);
                    stackdata.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[1] * 0.01f);
                    stackdata.SetExtraParam(EStackIntParam.nIgnoreLifeTime, 1);	//无视存活时间
                    // Lifetime is 0 since the flag above makes the buff ignore it.
                    stackdata.SetExtraParam(EStackIntParam.nLifeTime, 0);
                }
            }
        }
    }
}
