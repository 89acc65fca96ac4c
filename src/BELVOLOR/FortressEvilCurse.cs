/*
 * At map start, gives every actor in the owner's area one buff. The buff carries the skill's hurt
 * type, a hurt percent, an extra value of 1 and a marker to ignore its lifetime. Activation and
 * deactivation add and remove the handler on the world message event.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 中毒目标总是受到斩杀（场外驻守）
    /// </summary>
    public class FortressEvilCurse : BaseSkill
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
                    // The hurt type enum is stored as its int value.
                    stackdata.SetExtraParam(EStackIntParam.nHurtTypeValue, (int)Config.HurtType);
                    // Kept as a whole percent, not scaled by 0.01 like the ratios elsewhere.
                    stackdata.SetExtraParam(EStackIntParam.nHurtPercent, Config.ValueIntArray[0]);
                    stackdata.SetExtraParam(EStackIntParam.nExtraValue1, 1);
                    stackdata.SetExtraParam(EStackIntParam.nIgnoreLifeTime, 1);//无视存活时间
                    // Zero lifetime pairs with the ignore-lifetime flag above.
                    stackdata.SetExtraParam(EStackIntParam.nLifeTime, 0);
                }
            }
        }
    }
}
