/*
 * At map start, gives only the enemies in the owner's area a damage-ratio buff with a configured
 * lifetime, so friends and neutral actors are skipped. The handler is attached to the world
 * message event on activation and removed on deactivation, so it runs only while active.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 所有敌人造成的伤害修改（场外驻守）
    /// </summary>
    public class FortressDoomBugle : BaseSkill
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
                if (m_Owner.IsEnemy(actors[i]))
                {
                    var stackdata = BuffManager.Instance.AddBuffBySkill(m_Owner, actors[i], this, Config.BuffArray[0]);
                    if (stackdata != null)
                    {
                        // The sign comes straight from config: -20 gives a ratio of -0.2.
                        stackdata.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[0] * 0.01f);
                        stackdata.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
                    }
                }
            }
        }
    }
}
