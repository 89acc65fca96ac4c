/*
 * At map start, gives every actor in the owner's area one buff holding an attribute ratio and a
 * lifetime from config. The public handler is attached to the world message event on activation
 * and detached on deactivation, and it acts only on map start.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 技能冷却前摇后摇调整（场外驻守）
    /// </summary>
    public class FortressModifySkillCooldown : BaseSkill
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
                    // Config 20 becomes 0.2; only the ratio is set here, not a flat value.
                    stackdata.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[0] * 0.01f);
                    stackdata.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
                }
            }
        }
    }
}
