/*
 * At map start, starts a frame timer. When it fires, each actor in the owner's area gets three
 * buffs from BuffArray[0], [1] and [2], all sharing one lifetime from ValueIntArray[4]. The second
 * buff carries a flat attribute change and its attribute type, and the third carries a damage
 * ratio. Cleanup cancels the pending timer, and the message handler is attached only between
 * activation and deactivation.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 狂信（场外驻守）
    /// </summary>
    public class FortressFanaticFlag : BaseSkill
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

            // ValueIntArray[0] feeds only the timer; indices 1 to 4 are read later in DoImpact.
            FrameTimerManager.Instance.Invoke(Config.ValueIntArray[0], DoImpact);
        }

        private void DoImpact(object userData)
        {
            var actors = ActorManager.Instance.FindActorsByArea(m_Owner, Config.AreaData);
            for (int i = 0; i < actors.Count; i++)
            {
                // Read once per actor, and all three buffs below use it.
                int lifetime = Config.ValueIntArray[4];

                //攻击力降低
                var stackdata = BuffManager.Instance.AddBuffBySkill(m_Owner, actors[i], this, Config.BuffArray[0]);
                // A null return skips only this buff's parameters; the next two buffs are still
                // added.
                if (stackdata != null)
                {
                    stackdata.SetExtraParam(EStackIntParam.nLifeTime, lifetime);
                }

                //防御力降低
                stackdata = BuffManager.Instance.AddBuffBySkill(m_Owner, actors[i], this, Config.BuffArray[1]);
                if (stackdata != null)
                {
                    stackdata.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[1]);
                    // The ratio is forced to 0 so only the flat ValueIntArray[1] applies, to the
                    // attribute picked by ValueIntArray[2].
                    stackdata.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0.0f);
                    stackdata.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[2]);
                    stackdata.SetExtraParam(EStackIntParam.nLifeTime, lifetime);
                }

                //承受伤害增加
                stackdata = BuffManager.Instance.AddBuffBySkill(m_Owner, actors[i], this, Config.BuffArray[2]);
                if (stackdata != null)
                {
                    // Config 25 becomes 0.25.
                    stackdata.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[3] * 0.01f);
                    stackdata.SetExtraParam(EStackIntParam.nLifeTime, lifetime);
                }
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);
            // Stops a scheduled DoImpact from firing after cleanup.
            FrameTimerManager.Instance.CancelInvoke(DoImpact);
        }
    }
}
