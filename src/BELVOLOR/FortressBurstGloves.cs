/*
 * At map start, gives every actor in the owner's area a buff holding two ratios from config, with
 * the second stored negated, and marks the buff to ignore its lifetime. The handler is tied to the
 * world message event only between activation and deactivation.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 攻击或生命恢复后，伤害增加（场外驻守）
    /// </summary>
    public class FortressBurstGloves : BaseSkill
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
                    stackdata.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[0] * 0.01f);
                    // The sign flip happens here, so config holds a positive number: 15 is stored
                    // as -0.15.
                    stackdata.SetExtraParam(EStackFloatParam.fExtraValue1, -Config.ValueIntArray[1] * 0.01f);
                    stackdata.SetExtraParam(EStackIntParam.nIgnoreLifeTime, 1);	//无视存活时间
                    // Lifetime is set to 0 while the flag above tells the buff to ignore it.
                    stackdata.SetExtraParam(EStackIntParam.nLifeTime, 0);
                }
            }
        }
    }
}
