/*
 * Base for skills that fire once per actor when that actor's HP drops to a configured percentage
 * of its max. It watches HP changes of all actors, lets subclasses filter them through
 * ShouldDelectionHPChange and react in OnTriggerEvent. It forgets who has triggered when a battle
 * starts loading.
 */
using FrameSync;
using MMLib;
using System;
using System.Collections.Generic;
namespace BELVOLOR
{
  public class SkillTemplateTriggerLowHP : BaseSkill
  {
    /// <summary>
    /// Holds the actors that have already triggered. A second drop does nothing until Cleanup
    /// clears the set.
    /// </summary>
    protected HashSet<Actor> m_TriggerActorList = new HashSet<Actor>();

    public override void OnActivate()
    {
      base.OnActivate();
      HUSingleton<ActorManager>.Instance.OnChangeHPEvent += new Action<Actor>(this.ChangeHPHandler);
      HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent += new Action<EGamplayMsg>(this.GameplayMsgHandler);
    }

    public override void OnDeactivate()
    {
      base.OnDeactivate();
      HUSingleton<ActorManager>.Instance.OnChangeHPEvent -= new Action<Actor>(this.ChangeHPHandler);
      HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent -= new Action<EGamplayMsg>(this.GameplayMsgHandler);
    }

    protected virtual bool ShouldDelectionHPChange(Actor actor)
    {
      return true;
    }

    protected void ChangeHPHandler(Actor actor)
    {
      if (!this.ShouldDelectionHPChange(actor) || this.m_Owner.IsLogicDeath() || this.m_TriggerActorList.Contains(actor))
        return;
      // Threshold in HP: MaxHP 1000 with 30 gives 300, and HP of exactly 300 still triggers.
      int num = MathUtility.RoundToInt((float) actor.Attr.MaxHP * (float) this.Config.ValueIntArray[0] * 0.01f);
      if (actor.Attr.HP > num)
        return;
      this.m_TriggerActorList.Add(actor);
      this.OnTriggerEvent(actor);
    }

    protected virtual void OnTriggerEvent(Actor actor)
    {
    }

    protected override void Cleanup(ECleanupReason reason)
    {
      this.m_TriggerActorList.Clear();
    }

    public void GameplayMsgHandler(EGamplayMsg msg)
    {
      if (msg != EGamplayMsg.LoadStartBattle)
        return;
      this.Cleanup(ECleanupReason.TeleportPre);
    }
  }
}
