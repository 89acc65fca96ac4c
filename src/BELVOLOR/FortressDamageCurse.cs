/*
 * At map start, splits the actors in the owner's area by side. Enemies get the first configured
 * buff and friends get the second, each with its own damage ratio and set to ignore its lifetime.
 * Actors that are neither enemy nor friend get nothing. The handler lives on the world message
 * event between activation and deactivation.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 敌人带诅咒、友军带剑印（场外驻守）
    /// </summary>
    public class FortressDamageCurse : BaseSkill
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
                // Enemy is checked first, so an actor that passed both checks would get only the
                // enemy buff.
                if (m_Owner.IsEnemy(actors[i]))
                {
                    var stackdata = BuffManager.Instance.AddBuffBySkill(m_Owner, actors[i], this, Config.BuffArray[0]);
                    if (stackdata != null)
                    {
                        // Index 0 of BuffArray and ValueIntArray pairs with enemies and index 1
                        // with friends; a config value of 10 becomes 0.1.
                        stackdata.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[0] * 0.01f);
                        stackdata.SetExtraParam(EStackIntParam.nIgnoreLifeTime, 1);//无视存活时间
                        // Lifetime is 0 because the flag above makes the buff ignore it.
                        stackdata.SetExtraParam(EStackIntParam.nLifeTime, 0);
                    }
                }
                else if (m_Owner.IsFriend(actors[i]))
                {
                    var stackdata = BuffManager.Instance.AddBuffBySkill(m_Owner, actors[i], this, Config.BuffArray[1]);
                    if (stackdata != null)
                    {
                        stackdata.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[1] * 0.01f);
                        stackdata.SetExtraParam(EStackIntParam.nIgnoreLifeTime, 1);//无视存活时间
                        stackdata.SetExtraParam(EStackIntParam.nLifeTime, 0);
                    }
                }
            }
        }
    }
}
