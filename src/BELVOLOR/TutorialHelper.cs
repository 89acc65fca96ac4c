/*
 * Drives the skill-operation tutorial in stage 1. When the first host team member's manual skill
 * is able to start, it pauses the frame-sync simulation and casts a tutorial event. It unpauses
 * once PassSkillOperationTeach reports that same actor and skill id. State goes Pending, Trigger,
 * Pass; once passed, the teaching does not repeat until Terminate resets it to Pending.
 */
using FrameSync;
using MMLib;

namespace BELVOLOR
{
  public class TutorialHelper : HUSingleton<TutorialHelper>
  {
    protected TutorialHelper.EState m_SkilOperationTeachState;
    protected Actor m_TriggerActor;
    protected int m_nTriggerSkillID;

    public bool IsTeachStage()
    {
      return User.Me.CurStageId == 1;
    }

    public void TriggerSkillOperationTeach()
    {
      if (!this.IsTeachStage() || this.m_SkilOperationTeachState == TutorialHelper.EState.Trigger || this.m_SkilOperationTeachState == TutorialHelper.EState.Pass)
        return;
      BaseTeam hostTeam = HUSingleton<TeamManager>.Instance.HostTeam;
      if (hostTeam == null)
        return;
      Actor actor = (Actor) null;
      for (int index = 0; index < hostTeam.Members.Count; ++index)
      {
        if (hostTeam.Members[index] != null)
        {
          actor = hostTeam.Members[index];
          break;
        }
      }
      // Only the first non-null member is checked. If that member cannot be operated or its skill
      // cannot start, nothing changes and a later call can try again.
      if (actor == null || actor.Skill.IgnoreOperation || actor.Skill.LockedByDecision)
        return;
      BaseSkill manualSkill = actor.Skill.ManualSkill;
      if (manualSkill == null || manualSkill.IsSkillCanStart() != ESkillErrorCode.Success)
        return;
      this.m_SkilOperationTeachState = TutorialHelper.EState.Trigger;
      this.m_nTriggerSkillID = manualSkill.Config.SkillId;
      this.m_TriggerActor = actor;
      HUSingleton<FrameSyncManager>.Instance.IsPaused = true;
      HUSingleton<MMMessageSystem>.Instance.CastEvent(10, "Tutorial");
    }

    public void PassSkillOperationTeach(Actor caster, int nSkillID)
    {
      // Any other caster or skill id leaves the game paused.
      if (!this.IsTeachStage() || this.m_SkilOperationTeachState != TutorialHelper.EState.Trigger || caster != this.m_TriggerActor || this.m_nTriggerSkillID != nSkillID)
        return;
      HUSingleton<FrameSyncManager>.Instance.IsPaused = false;
      this.m_SkilOperationTeachState = TutorialHelper.EState.Pass;
    }

    public void Terminate()
    {
      this.RefreshSkillOperationTeach();
    }

    protected void RefreshSkillOperationTeach()
    {
      // Outside stage 1 the state is kept as it is.
      if (!this.IsTeachStage())
        return;
      this.m_SkilOperationTeachState = TutorialHelper.EState.Pending;
    }

    public enum EState
    {
      Pending,
      Trigger,
      Pass,
    }
  }
}
