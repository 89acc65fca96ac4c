/*
 * When the map starts, gives each actor in the owner's configured area one buff whose attribute
 * change is purely proportional and time-limited. OnActivate and OnDeactivate add and remove the
 * handler on the world message event, so the effect fires only while the skill is active.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 中毒属性改变（场外驻守）
    /// </summary>
    public class FortressAttackPotion : BaseSkill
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
                    stackdata.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                    // The flat change above is zeroed so only this ratio counts; a config value of
                    // 30 becomes 0.3.
                    stackdata.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[0] * 0.01f);
                    stackdata.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
                }
            }
        }
    }
}
