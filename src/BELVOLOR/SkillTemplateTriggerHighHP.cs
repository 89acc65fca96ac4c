/*
 * Tracks when an actor's HP crosses a percentage of its max HP. OnTriggerEvent fires when the
 * actor is first at or above the line, and OnTriggerBelowHighHP fires the first time it falls
 * under it afterwards. HP changes come from the actor manager, and the owner is re-checked at
 * battle start; subclasses narrow which actors count with ShouldDelectionHPChange. Both sets are
 * only emptied in Cleanup, so each hook fires at most once per actor until then.
 */
using System.Collections.Generic;
using MMLib;

namespace BELVOLOR
{
    public class SkillTemplateTriggerHighHP : BaseSkill
    {
        protected HashSet<Actor> m_TriggerActorList = new HashSet<Actor>();
        protected HashSet<Actor> m_BelowHighHPActors = new HashSet<Actor>();

        public override void OnActivate()
        {
            base.OnActivate();
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent += GameplayMsgHandler;
            HUSingleton<ActorManager>.Instance.OnChangeHPEvent += ChangeHPHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
            HUSingleton<ActorManager>.Instance.OnChangeHPEvent -= ChangeHPHandler;
        }

        protected virtual bool ShouldDelectionHPChange(Actor actor)
        {
            return true;
        }

        protected void GameplayMsgHandler(EGamplayMsg msg)
        {
            switch (msg)
            {
                case EGamplayMsg.BattleStart:
                    {
                        ChangeHPHandler(m_Owner);
                        break;
                    }
                default:
                    break;
            }
        }

        protected void ChangeHPHandler(Actor actor)
        {
            if (!ShouldDelectionHPChange(actor))
            {
                return;
            }
            // Nothing is evaluated while the owner itself is logically dead.
            if (m_Owner.IsLogicDeath())
            {
                return;
            }
            // The threshold is config value 0 as a percent of max HP, rounded, so max HP 1000 with
            // a value of 80 gives 800.
            int highHP = MathUtility.RoundToInt(actor.Attr.MaxHP * Config.ValueIntArray[0] * 0.01f);
            // 血量已经低于过一定的界限，需要再次存活过来才能再触发
            if (m_TriggerActorList.Contains(actor))
            {
                if (!m_BelowHighHPActors.Contains(actor))
                {
                    if (actor.Attr.HP < highHP)
                    {
                        m_BelowHighHPActors.Add(actor);
                        OnTriggerBelowHighHP(actor);
                    }
                }
            }
            else
            {
                if (actor.Attr.HP >= highHP)
                {
                    m_TriggerActorList.Add(actor);
                    OnTriggerEvent(actor);
                }
            }
        }

        protected virtual void OnTriggerEvent(Actor actor)
        { }

        protected virtual void OnTriggerBelowHighHP(Actor actor)
        { }

        protected override void Cleanup(ECleanupReason reason)
        {
            m_TriggerActorList.Clear();
            m_BelowHighHPActors.Clear();
        }
    }
}
