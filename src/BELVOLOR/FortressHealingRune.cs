/*
 * A skill that acts when the world starts. It finds every actor in its configured area around the
 * owner and gives each one the configured buff. That buff carries a heal-modify ratio and is
 * flagged to ignore its lifetime. OnActivate subscribes to the world's gameplay messages and
 * OnDeactivate unsubscribes; messages other than WorldStarted are ignored.
 */
using MMLib;

namespace BELVOLOR
{
    public class FortressHealingRune : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent += GameplayMsgHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
        }

        protected void GameplayMsgHandler(EGamplayMsg msg)
        {
            if (msg != EGamplayMsg.WorldStarted)
                return;

            var actorManager = HUSingleton<ActorManager>.Instance;
            // ToArray takes a snapshot of the area query before any buff is applied.
            Actor[] actors = actorManager.FindActorsByArea(m_Owner, Config.AreaData).ToArray();
            foreach (var actor in actors)
            {
                var stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, actor, this, Config.BuffArray[0]);

                // A null stack skips only this actor; the rest of the loop still runs.
                if (stackData == null)
                    continue;

                // ValueIntArray[0] is a percent: a value of 25 becomes a ratio of 0.25.
                stackData.SetExtraParam(EStackFloatParam.fHealModifyRatio, Config.ValueIntArray[0] * 0.01f);
                stackData.SetExtraParam(EStackIntParam.nIgnoreLifeTime, 1);
                stackData.SetExtraParam(EStackIntParam.nLifeTime, 0);
            }
        }
    }
}
