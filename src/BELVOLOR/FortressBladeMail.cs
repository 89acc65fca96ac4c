/*
 * At map start, gives a damage-ratio buff with a configured lifetime to the actors in the owner's
 * area whose type is Knight or Warrior. Every other actor is skipped. The handler is attached to
 * the world message event on activation and detached on deactivation.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 近战英雄受击减伤提升（场外驻守）
    /// </summary>
    public class FortressBladeMail : BaseSkill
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
                // Only these two actor types qualify; letting another type in means extending this
                // condition.
                if (actors[i].Attr.ActorType == EActorType.Knight ||
                    actors[i].Attr.ActorType == EActorType.Warrior)
                {
                    var stackdata = BuffManager.Instance.AddBuffBySkill(m_Owner, actors[i], this, Config.BuffArray[0]);
                    if (stackdata != null)
                    {
                        // Config percent becomes a ratio: 20 gives 0.2.
                        stackdata.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[0] * 0.01f);
                        stackdata.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
                    }
                }
            }
        }
    }
}
