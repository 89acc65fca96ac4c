/*
 * Skill that makes the owner vanish, teleport behind its target and strike. OnSpellStart hides the
 * owner, makes it unattackable and control-immune, caches the target and starts a state machine.
 * OnKeyFrame then moves it through SpellStart, BlinkStart, BlinkFinish, Attack and Hit on timers,
 * ending back at Pending. Cleanup resets visibility, abilities, state and the priority target.
 * Subclasses set the timers in InitParams and add behaviour through OnAttackPre, OnBlinkFinish and
 * OnHit.
 */
using FrameSync;
using MMLib;
namespace BELVOLOR
{
  public class SkillTemplatePounce : BaseSkill
  {
    protected int m_nBlinkHandleTimer;
    protected TrueSync.TSVector3 m_BlinkPosition;
    protected int m_nTimeBlinkPre;
    protected int m_nTimeBlinkPost;
    protected int m_nTimeAttackPoint;
    /// <summary>
    /// True while the owner's BeAttack ability is disabled and ControllImmune is on. This ensures
    /// each change is applied and undone only once.
    /// </summary>
    protected bool m_bHasChangeAbility;
    private SkillTemplatePounce.EState m_State;
    protected Actor m_TargetCache;

    public override void OnSpellFxStart()
    {
      base.OnSpellFxStart();
      HUSingleton<EffectManager>.Instance.StartEffect(this.m_Owner, this.m_Owner, this.Config.EffectArray[0], false);
      if (this.Config.SoundArray == null || this.Config.SoundArray.Length == 0)
        return;
      HUSingleton<AudioManager>.Instance.Play(this.Config.SoundArray[0]);
    }

    public override bool IsSkillControlTransform()
    {
      return true;
    }

    public override void OnSpellStart()
    {
      base.OnSpellStart();
      if (!this.m_bHasChangeAbility)
      {
        this.m_Owner.Attr.DisableAbility(EAbilityFlag.BeAttack);
        this.m_Owner.Attr.EnableBuffStatus(EBuffStatus.ControllImmune);
        this.m_bHasChangeAbility = true;
      }
      this.m_Owner.SetVisible(false);
      this.InitParams();
      this.m_State = SkillTemplatePounce.EState.SpellStart;
      this.m_TargetCache = this.Target;
      this.m_Owner.Skill.SetPriorityTarget(this.m_TargetCache);
    }

    /// <summary>
    /// Leaves the three timers unchanged; they start at zero.
    /// </summary>
    protected virtual void InitParams()
    {
    }

    protected virtual TrueSync.TSVector3 CalculateBlinkPosition(Actor target)
    {
      // Places the owner behind the target along the target's back direction, at the sum of both
      // radii so the two bodies just touch.
      return target.Position + target.Rotation * TrueSync.TSVector3.back * (TrueSync.FP) (this.m_Owner.Attr.Radius + target.Attr.Radius);
    }

    protected virtual TrueSync.TSQuaternion CalculateBlinkRotation(Actor target)
    {
      return target.Rotation;
    }

    /// <summary>
    /// States are checked with separate ifs, not else-if, so one call can pass through several
    /// states. With all timers at zero and a delta of 1, a single frame blinks, reappears, plays
    /// the animation and hits.
    /// </summary>
    public override void OnKeyFrame(int nFrameDelta)
    {
      base.OnKeyFrame(nFrameDelta);
      if (this.m_State == SkillTemplatePounce.EState.Pending)
        return;
      if (this.m_State == SkillTemplatePounce.EState.SpellStart)
      {
        this.m_nBlinkHandleTimer += nFrameDelta;
        // Strictly greater: with m_nTimeBlinkPre at 5 and deltas of 1, the blink happens on the
        // sixth frame.
        if (this.m_nBlinkHandleTimer > this.m_nTimeBlinkPre)
        {
          this.m_BlinkPosition = this.CalculateBlinkPosition(this.m_TargetCache);
          this.m_Owner.Rotation = this.CalculateBlinkRotation(this.m_TargetCache);
          this.m_Owner.Position = this.m_BlinkPosition;
          this.m_nBlinkHandleTimer = 0;
          this.m_State = SkillTemplatePounce.EState.BlinkStart;
          // The timer was just reset, so BlinkStart below starts counting with this same frame's
          // delta.
          HUSingleton<EffectManager>.Instance.StartEffect(this.m_Owner, this.m_BlinkPosition, this.Config.EffectArray[0]);
        }
      }
      if (this.m_State == SkillTemplatePounce.EState.BlinkStart)
      {
        this.m_nBlinkHandleTimer += nFrameDelta;
        if (this.m_nBlinkHandleTimer > this.m_nTimeBlinkPost)
        {
          this.m_Owner.SetVisible(true);
          this.m_nBlinkHandleTimer = 0;
          this.m_State = SkillTemplatePounce.EState.BlinkFinish;
          if (this.m_bHasChangeAbility)
          {
            this.m_Owner.Attr.EnableAbility(EAbilityFlag.BeAttack);
            this.m_Owner.Attr.DisableBuffStatus(EBuffStatus.ControllImmune);
            this.m_bHasChangeAbility = false;
          }
        }
      }
      if (this.m_State == SkillTemplatePounce.EState.BlinkFinish)
      {
        this.OnBlinkFinish();
        this.m_State = SkillTemplatePounce.EState.Attack;
        this.m_nBlinkHandleTimer = 0;
        this.m_Owner.Skill.SetPriorityTarget(this.m_TargetCache);
        this.OnAttackPre(this.m_TargetCache);
      }
      if (this.m_State == SkillTemplatePounce.EState.Attack)
      {
        this.m_nBlinkHandleTimer += nFrameDelta;
        if (this.m_nBlinkHandleTimer >= this.m_nTimeAttackPoint)
          this.m_State = SkillTemplatePounce.EState.Hit;
      }
      // OnHit runs once per cast. Pending then ignores further key frames until the next
      // OnSpellStart.
      if (this.m_State != SkillTemplatePounce.EState.Hit)
        return;
      this.OnHit();
      this.m_State = SkillTemplatePounce.EState.Pending;
      this.m_Owner.AI.IsSkillOrder = false;
    }

    protected virtual void OnAttackPre(Actor target)
    {
    }

    protected virtual void OnBlinkFinish()
    {
      this.m_Owner.PlayAnimation(this.Config.AnimType, 0.0f);
    }

    protected virtual void OnHit()
    {
    }

    private void Reset()
    {
      // Same restore as at the end of BlinkStart, for casts that are cleaned up before reaching
      // it.
      this.m_Owner.SetVisible(true);
      if (this.m_bHasChangeAbility)
      {
        this.m_Owner.Attr.EnableAbility(EAbilityFlag.BeAttack);
        this.m_Owner.Attr.DisableBuffStatus(EBuffStatus.ControllImmune);
        this.m_bHasChangeAbility = false;
      }
      this.m_State = SkillTemplatePounce.EState.Pending;
      this.m_nBlinkHandleTimer = 0;
      this.m_Owner.Skill.ResetPriorityTarget();
    }

    protected override void Cleanup(ECleanupReason reason)
    {
      base.Cleanup(reason);
      this.Reset();
    }
    private enum EState
    {
      Pending,
      SpellStart,
      BlinkStart,
      BlinkFinish,
      Attack,
      Hit,
    }
  }
}
