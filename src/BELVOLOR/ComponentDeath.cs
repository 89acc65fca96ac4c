/*
 * 死亡组件
 */

using System.Text;
using MMLib;
using UnityEngine;

namespace BELVOLOR {
  /// <summary>
  /// Moves an actor through the states Pending, Animation, Ablation and Death as key frames pass,
  /// and through Reborn back to Pending; the timer restarts at 0 on each change of state.
  /// </summary>
  public class ComponentDeath : BaseComponent
  {
    /*
     * 状态
     */

    private bool m_bIsDeath = false;

    public EDeathState State { get; protected set; }
    public bool IsFakeDeath { get; set; }
    public bool ShouldForcePersist { get; set; }

    public bool IsDeath
    {
      get { return m_bIsDeath; }
      protected set { m_bIsDeath = value; }
    }
    /// <summary>
    /// Sum of frame deltas since the last change of state, compared against DeathTime, AblationTime
    /// or RebornTime from the owner's Attr.
    /// </summary>
    protected int m_nElapsedTimer;

    public ComponentDeath(Actor owner) : base(owner)
    {
      State = EDeathState.Pending;
    }

    public override void OnKeyFrame(int nFrameDelta)
    {
      base.OnKeyFrame(nFrameDelta);

      // The checks below are separate ifs, not else-ifs, so Ablation is also checked on the frame
      // Animation ends; it sees a timer of 0 and only passes if AblationTime is 0 or less.
      m_nElapsedTimer += nFrameDelta;

      if (State == EDeathState.Animation)
      {
        if (m_nElapsedTimer >= m_Owner.Attr.DeathTime)
        {
          State = EDeathState.Ablation;
          GridNavUtility.ReleaseBlock(m_Owner);
          this.m_nElapsedTimer = 0;
        }
      }

      if (State == EDeathState.Ablation)
      {
        if (m_nElapsedTimer >= m_Owner.Attr.AblationTime)
        {
          // This removal is the counterpart of the one at death start, which runs only when
          // ShouldRemoveBuffAutoWhenDeath is true, so the buffs are cleared exactly once on either
          // path.
          if (!m_Owner.Skill.ShouldRemoveBuffAutoWhenDeath())
          {
            //删除所有buff
            m_Owner.Buff.RemoveAllBuff();
          }
          // Heroes and force-persisted actors stay in Ablation with the timer still rising, so the
          // buff check above runs again on every key frame until they are reborn.
          if (!(m_Owner is Hero) && !ShouldForcePersist)
          {
            State = EDeathState.Death;
            this.ActorDeath();
          }
        }
      }

      if (State == EDeathState.Reborn)
      {
        if (m_nElapsedTimer >= m_Owner.Attr.RebornTime)
        {
          // Finishes a timed reborn by restoring the flags and the AI that OnReborn left off.
          this.IsFakeDeath = false;
          this.m_bIsDeath = false;
          this.m_Owner.AI.EnableAI = true;
          m_Owner.PlayAnimation(EAnimType.Idle);
          State = EDeathState.Pending;
        }
      }
    }

    public void StartDeath(Actor attacker = null, bool bForceVisible = true)
    {
      // PrepareDeath runs on every call, even when the actor is already dead and nothing else
      // follows.
      this.PrepareDeath(true);

      // A fake death is entered again on every call, because only the real-death branch checks
      // IsDeath.
      if (this.IsFakeDeath)
      {
        this.OnStartFakeDeathInternal(attacker, bForceVisible);
      }
      else
      {
        if (!this.IsDeath)
        {
          this.OnStartDeathInternal(attacker, bForceVisible);
        }
      }
    }

    protected void PrepareDeath(bool bAttack)
    {
      m_Owner.Skill.PrepareDeath(bAttack);
    }

    /// <summary>
    /// Plays the death sequence without setting IsDeath, crediting a kill or assist, or informing
    /// ActorManager, and it ignores bForceVisible.
    /// </summary>
    protected void OnStartFakeDeathInternal(Actor attacker, bool bForceVisible)
    {
      // 给对象播放死亡动画 判断死亡流程
      if (attacker != null && !m_Owner.ShouldBeModifier())
      {
        return;
      }

      State = EDeathState.Animation;
      this.m_nElapsedTimer = 0;

      m_Owner.SetVisible(true);
      m_Owner.View.HideStatusBar();

      m_Owner.Attr.UpdateCurrentHP(0);
      this.m_Owner.PlayAnimation(EAnimType.Dead);

      if (this.m_Owner.Skill.ShouldRemoveBuffAutoWhenDeath())
      {
        this.m_Owner.Buff.RemoveAllBuff();
      }

      this.m_Owner.Skill.NotifySkillCastStateChanged(ESkillStatusSource.Death, null);

      //请求关闭特效
      this.m_Owner.CleanupChild(EInvokedType.Invoked);
      //将退出继承于召唤类的列表里
      var mPet = m_Owner as Invoked;
      if (mPet != null && mPet.Invoker != null)
      {
        mPet.Invoker.NotifyMasterChildDeath(mPet);
      }

      CloseupManager.Instance.RemoveCloseup(m_Owner);
    }

    protected void OnStartDeathInternal(Actor attacker, bool bForceVisible)
    {
      // 给对象播放死亡动画 判断死亡流程
      if (attacker != null && !m_Owner.ShouldBeModifier())
      {
        return;
      }

      // Set before the callbacks below, so a StartDeath call made during them finds IsDeath true
      // and does nothing.
      m_bIsDeath = true;
      State = EDeathState.Animation;

      this.m_nElapsedTimer = 0;

      if (bForceVisible)
      {
        m_Owner.SetVisible(true);
      }

      m_Owner.View.HideStatusBar();

      m_Owner.Attr.UpdateCurrentHP(0);

      // The killer is credited before the victim's own handler runs; the assist pass that follows
      // leaves the killer out.
      if (attacker != null)
      {
        attacker.OnKillEnemy(m_Owner);
      }
      m_Owner.OnKilledByEnemy(attacker);
      this.OnAssistKilledByEnemy(attacker);

      this.m_Owner.PlayAnimation(EAnimType.Dead);

      this.m_Owner.Buff.OnOwnerDeath();

      if (this.m_Owner.Skill.ShouldRemoveBuffAutoWhenDeath())
      {
        this.m_Owner.Buff.RemoveAllBuff();
      }

      this.m_Owner.Skill.OnOwnerDeath(true);

      ActorManager.Instance.OnActorDeath(attacker, m_Owner);

      this.m_Owner.Skill.NotifySkillCastStateChanged(ESkillStatusSource.Death, null);

      //请求关闭特效
      this.m_Owner.CleanupChild(EInvokedType.Invoked);
      //将退出继承于召唤类的列表里
      var mPet = m_Owner as Invoked;
      if (mPet != null && mPet.Invoker != null)
      {
        mPet.Invoker.NotifyMasterChildDeath(mPet);
      }

      CloseupManager.Instance.RemoveCloseup(m_Owner);
    }

    /// <summary>
    /// Hands the owner to ActorManager's death list; this happens on Ablation timeout or from
    /// DeathImmediate.
    /// </summary>
    public void ActorDeath()
    {
      ActorManager.Instance.AddDeathList(m_Owner);
    }

    /// <summary>
    /// Begins the Reborn state with HP restored and AI disabled; OnKeyFrame completes it once
    /// RebornTime frames have passed.
    /// </summary>
    public void OnReborn(bool bUseFx)
    {
      m_Owner.SetVisible(true);
      m_Owner.PlayAnimation(EAnimType.Reborn);
      State = EDeathState.Reborn;
      this.m_nElapsedTimer = 0;

      m_Owner.View.ShowStatusBar();

      // 回复血量
      m_Owner.Attr.RecoveryMaxHP();

      if (bUseFx)
      {
        EffectManager.Instance.StartEffect(m_Owner, m_Owner, 21003);
      }

      m_Owner.AI.EnableAI = false;
      this.m_Owner.Skill.NotifySkillCastStateChanged(ESkillStatusSource.Death, null);
    }

    /// <summary>
    /// Runs OnReborn and then completes it at once, so the actor reaches Pending with AI enabled
    /// without waiting for RebornTime.
    /// </summary>
    public void RebornImmediate(bool bUseFx = true)
    {
      this.OnReborn(bUseFx);
      this.IsFakeDeath = false;
      this.IsDeath = false;
      this.m_Owner.AI.EnableAI = true;
      m_Owner.PlayAnimation(EAnimType.Idle);
      State = EDeathState.Pending;
    }

    /// <summary>
    /// Skips the timed states: within this one call, State goes to Animation and then to Death, and
    /// the grid block is released here instead of in OnKeyFrame.
    /// </summary>
    public void DeathImmediate()
    {
      if (!this.IsDeath)
      {
        this.IsDeath = true;
        this.IsFakeDeath = false;
        State = EDeathState.Animation;
        this.m_nElapsedTimer = 0;

        m_Owner.SetVisible(true);
        m_Owner.Attr.UpdateCurrentHP(0);
        m_Owner.PlayAnimation(EAnimType.Dead);
        m_Owner.View.HideStatusBar();
        m_Owner.Skill.OnOwnerDeath(false);
        GridNavUtility.ReleaseBlock(m_Owner);

        State = EDeathState.Death;
        //请求关闭特效
        this.m_Owner.CleanupChild(EInvokedType.All);
        //将退出继承于召唤类的列表里
        var mPet = m_Owner as Invoked;
        if (mPet != null && mPet.Invoker != null)
        {
          mPet.Invoker.NotifyMasterChildDeath(mPet);
        }
      }
      // The buff removal, closeup removal and AddDeathList call run even if the actor was already
      // dead.
      m_Owner.Buff.RemoveAllBuff();

      CloseupManager.Instance.RemoveCloseup(m_Owner);
      this.ActorDeath();
    }

    public void PreloadResource()
    {
      EffectManager.Instance.PreloadResource(21003);
    }

    public override void ReportData(StringBuilder stringBuilder)
    {
      stringBuilder.AppendLine("Death: " + m_bIsDeath + ", Fake: " + this.IsFakeDeath);
    }

    /// <summary>
    /// Calls OnAssistKillEnemy on each actor found from the owner's assist list, except the real
    /// killer; nothing happens when there is no attacker.
    /// </summary>
    protected void OnAssistKilledByEnemy(Actor realAttacker)
    {
      if (realAttacker == null)
      {
        return;
      }
      var monsterIDList = m_Owner.CalculateAssistAttacker();
      var monsters = ActorManager.Instance.FindActorsById(monsterIDList);
      foreach (var monster in monsters)
      {
        if (monster != realAttacker)
        {
          monster.OnAssistKillEnemy(m_Owner);
        }
      }
    }
  }
}
