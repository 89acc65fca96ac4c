/*
 * Base class for battle skills: it holds the configuration, owner, locked targets and a bitmask of
 * status flags, and offers virtual hooks that subclasses override. The hooks move
 * m_CurrentSkillState from Pending to PreSpell (OnPhaseStart), then to Channeling or PostSpell
 * (OnSpellStart, OnChannelFinish), and back to Pending (OnPhaseFinish). Cooldown is kept in two
 * counters: a key-frame one that decides when the skill is usable again, and a local one that only
 * feeds UI events through the message system. Attach must run before anything that uses m_Owner or
 * the cooldown event. AI helpers score the skill from configured weights and target health.
 */
using System;
using System.Collections.Generic;
using MMLib;
using UnityEngine;
using TrueSync;

namespace BELVOLOR
{

    public class BaseSkill
    {
        #region 变量
        public static bool Debug_OnSpellStart_Pause = false;

        /// <summary>
        /// Reused for every cast: SetTarget and SetTargets clear and refill it rather than
        /// replacing the list.
        /// </summary>
        protected List<Actor> m_Targets = new List<Actor>(10);
        /// <summary>
        /// Returned directly by FindTendencyTargetsPrePhase, so a caller holding the result sees it
        /// cleared and refilled by the next call.
        /// </summary>
        protected List<Actor> m_TendencyTargets = new List<Actor>(10);

        public ISkillInfo Config = null;
        /// <summary>
        /// Read-only alias of the public Config field.
        /// </summary>
        protected ISkillInfo m_Config { get { return Config; } }
        protected Actor m_Owner = null;
        protected float m_fDuration = 0;

        //技能各种状态
        protected uint m_nSkillStatus = (uint) ESkillStatus.None;
        /// <summary>
        /// Driven by the phase hooks; any value other than Pending counts as mid-cast for
        /// ForceStandWhenSpell and IgnoreCheckAreaWhenSpell.
        /// </summary>
        protected ESkillState m_CurrentSkillState = ESkillState.Pending;

        /// <summary> 服务器同步过来的技能CD </summary>
        protected int m_nSkillCDRemain = 0;

        /// <summary> 本地模拟的技能CD（用于UI显示） </summary>
        protected int m_nSkillCDRemainLocal = 0;

        //技能释放的位置
        protected TSVector3 m_TargetPosition = new TSVector3();

        //是否技能自己停止的依据
        protected bool m_bForceFinishByInternal = false;

        /// <summary>
        /// Created once in Attach and reused for every cooldown event, so the cooldown methods need
        /// Attach to have run first.
        /// </summary>
        protected SkillCooldownArgs m_SkillCooldownArgs;

        /// <summary>
        /// Created lazily by QuickShowDecalForDebug and kept for later calls.
        /// </summary>
        protected DecalView m_IndicatorDecal = null;

        /// <summary>
        /// 获取索敌结果列表
        /// </summary>
        protected List<Actor> m_PotentialTargetList = new List<Actor>();
        #endregion
        #region 访问器
        //正在播放特效的时间
        public int ElapsedTimer { get; set; }

	protected Actor Target
        {
            get { return m_Targets.GetUnitTarget(); }
        }
        protected List<Actor> Targets
        {
            get { return m_Targets; }
        }
        /// <summary>
        /// 获取技能CD剩余时间
        /// </summary>
        public int SkillCDRemain
        {
            get { return m_nSkillCDRemain; }
            // The setter changes only the key-frame counter; the local UI counter keeps its own
            // value.
            set{ m_nSkillCDRemain = value; }
        }
        public bool ForceFinishByInteral
        {
            // Reset to false at each OnPhaseStart.
            get { return m_bForceFinishByInternal; }
        }
        //持有者
        public Actor Owner
        {
            get { return m_Owner; }
        }
        //技能来源
        public ESkillSourceTag SourceTag { get; set; }

        //发射时间
        public virtual int Duration
        {
            get { return Config.Duration; }
        }
        //作用时间
        public virtual int CPTime
        {
            get { return Config.CPTime; }
        }
        //特效作用时间
        public virtual int FxCPTime
        {
            get { return Config.FxCPTime; }
        }
        #endregion

        #region 对外接口
        /// <summary>
        /// 单目标锁定施放
        /// </summary>
        public void SetTarget(Actor target)
        {
            m_Targets.Clear();
            // Replaces any earlier targets with this single one.
            m_Targets.Add(target);
        }
        /// <summary>
        /// 多目标锁定施放
        /// </summary>
        public void SetTargets(List<Actor> targetList)
        {
            m_Targets.Clear();
            // Copies the elements, so later edits to the caller's list do not change m_Targets.
            m_Targets.AddRange(targetList);
        }
        /// <summary>
        /// 获取技能的绑定目标
        /// </summary>
		public Actor GetTarget()
        {
            return Target;
        }
		/// <summary>
		/// 设置设置目标位置
		/// </summary>
		public void SetTargetPosition(TSVector3 targetPosition)
		{
			m_TargetPosition = targetPosition;
		}
		/// <summary>
		/// 技能是否可施放的判断
		/// </summary>
		/// <returns></returns>
		public virtual ESkillErrorCode IsSkillCanStart()
		{
		    // Checks run in this order and the first failure decides the code. A dead owner gives
		    // OtherReason even if the skill is also cooling down. Energy is checked only after
		    // every other test passes.
		    if (m_Owner.IsLogicDeath())
		        return ESkillErrorCode.OtherReason;
            if (!m_Owner.Attr.IsEnableAbility(EAbilityFlag.Skill))
                return ESkillErrorCode.OtherReason;
			if (IsEnableStatus(ESkillStatus.SkillInCD))
				return ESkillErrorCode.SkillInCD;
            // Subclass hook; the energy test that follows applies only to UseEnergy skills and
            // uses the buff-modified cost from GetSkillCost.
            if (!CastSpecialCondition())
                return ESkillErrorCode.OtherReason;
            //检查是否消能量施放技能能量是否足够
            if (Config.SkillBehavior.ContainsBit((int)ESkillBehavior.UseEnergy) &&
                !m_Owner.IsEnergyEnough(GetSkillCost()))
                return ESkillErrorCode.EnergyNoEnough;
			return ESkillErrorCode.Success;
		}

        protected virtual bool CastSpecialCondition()
        {
            return true;
        }
        public virtual void Attach(Actor owner)
        {
            m_Owner = owner;
            // Binds the owner and builds the single cooldown event object from the skill id and
            // the owner's hero and user ids.
            m_SkillCooldownArgs = new SkillCooldownArgs(Config.SkillId, m_Owner.nUserHeroId, m_Owner.strUserUId);
        }
        public virtual void Initialize()
        {
            //无任何操作
        }
		//技能开始释放之前,激活之前
		public virtual void OnPhasePre()
		{
		}
        /// <summary>
        /// 动画播放之前
        /// </summary>
        public virtual void OnWaitHit()
        {
            m_CurrentSkillState = ESkillState.WaitHit;
        }
        //技能真正开始释放(根据状况而定)
		public virtual void OnPhaseStart()
		{
            // The animation starts before the state and flags are reset, so an override of
            // PlayAnimation still sees the previous state.
            PlayAnimation();

			m_bForceFinishByInternal = false;
			m_CurrentSkillState = ESkillState.PreSpell;

			//技能开始的时候,清除技能施放状态
			DisableStatus(ESkillStatus.WaitSpell | ESkillStatus.StartSpell);
		}
        /// <summary>
        /// 播放动画
        /// </summary>
        protected virtual void PlayAnimation()
        {
            m_Owner.PlayAnimation(Config.AnimType, 0f);
        }
		/// <summary>
		/// 技能特效的开始
		/// </summary>
		public virtual void OnSpellFxStart()
		{
		}
		/// <summary>
		/// 技能真正开始作用
		/// </summary>
		public virtual void OnSpellStart()
		{
			// WaitSpell is swapped for StartSpell, and the cooldown starts here, when the skill
			// takes effect, not at phase start.
			DisableStatus(ESkillStatus.WaitSpell);
			EnableStatus(ESkillStatus.StartSpell);
			// Uses the parameterless overload, which also notifies the owner's skill component.
			BeginCooldown();

            //如果设置为持续性技能则进入引导状态
            if (Config.SkillBehavior.ContainsBit((int)(ESkillBehavior.Channeling)))
                m_CurrentSkillState = ESkillState.Channeling;
            else
            {
                // Non-channeling skills go straight to PostSpell; channeling ones stay in
                // Channeling until OnChannelFinish.
                m_CurrentSkillState = ESkillState.PostSpell;
            }
		}

		public void OnSpellStartPost()
		{
			// Non-virtual follow-up to OnSpellStart: StartSpell gives way to Spelling, and the
			// owner's skill component is told the cast state changed.
			DisableStatus(ESkillStatus.StartSpell);
			EnableStatus(ESkillStatus.Spelling);

            m_Owner.Skill.NotifySkillCastStateChanged(ESkillStatusSource.Skill, this);
        }

        /// <summary>
        /// 引导技能 可以用作一些需要每帧触发的效果实现
        /// </summary>
        public virtual void OnChanneling(int nFrameDelta)
        {
        }

        public virtual void OnChannelFinish()
        {
            // Ends channeling by moving to PostSpell; OnChannelBreak changes no state.
            m_CurrentSkillState = ESkillState.PostSpell;
        }

	    public virtual void OnChannelBreak()
	    {
	        
	    }

		public virtual void OnUpdate(int nUpdateDelta)
		{
            // Ticks only the local UI counter; overrides must call base or the UI countdown stops.
            OnLocalUpdateCD(nUpdateDelta);
		}

	    public virtual void OnKeyFrame(int nFrameDelta)
	    {
            // Ticks the key-frame counter that ends the cooldown; overrides must call base or the
            // skill stays in cooldown.
            OnKeyFrameUpdateCD(nFrameDelta);
		}
		/// <summary>
		/// 技能结束
		/// </summary>
		public virtual void OnPhaseFinish()
		{
			// Clears the three casting flags but not SkillInCD, so the cooldown keeps running
			// after the skill ends. Once back in Pending, both WhenSpell queries return false.
			DisableStatus(ESkillStatus.Spelling | ESkillStatus.WaitSpell | ESkillStatus.StartSpell);
            m_Owner.Skill.NotifySkillCastStateChanged(ESkillStatusSource.Skill, this);
			m_CurrentSkillState = ESkillState.Pending;
		}

        public virtual void OnDeactivate()
        {
            
        }

        public virtual void OnActivate()
        {
            
        }

        public virtual void OnOwnerDeath(bool bAttack)
        {
            // Unlike OnCleanup, this leaves the cooldown and status flags untouched and only runs
            // the subclass Cleanup.
            Cleanup(ECleanupReason.Death);
        }

        public virtual void OnOnwerReborn()
        {
            
        }

        public virtual void OnBreak()
        {
            // Same as the death path, but with the BeBreak reason.
            Cleanup(ECleanupReason.BeBreak);
        }

        public virtual void PrepareDeath(bool bAttack)
        {

        }
        /// <summary>
        /// 当前技能相关联的投射物在执行完毕之后回调(并且无子弹放在技能队列当中)
        /// </summary>
        /// <param name="projectile"></param>
        public virtual bool OnProjectileFinish(BaseProjectile projectile)
        {
            return true;
        }
        public virtual void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
        {
            // Forwards the hit to the owner's event when it has subscribers; subclasses call this
            // before their own hit logic.
            if (m_Owner.OnProjectileHitEvent != null)
            {
                m_Owner.OnProjectileHitEvent(projectile, target);
            }
        }
        /// <summary>
        /// Starts a cooldown of a given length on both counters, without the cast-state
        /// notification the parameterless overload sends. The event's CDTime still comes from
        /// GetSkillCooldwonTime, not from nSkillCD.
        /// </summary>
        public void BeginCooldown(int nSkillCD)
        {
            m_nSkillCDRemain = nSkillCD;
            m_nSkillCDRemainLocal = nSkillCD;

            EnableStatus(ESkillStatus.SkillInCD);
            NotifySkillCooldownEvent();
        }

	    public void BeginCooldown()
	    {
	        // The length is the buff-adjusted config CD, copied to the local counter so both count
	        // down from the same value.
	        m_nSkillCDRemain = GetSkillCooldwonTime();
            m_nSkillCDRemainLocal = m_nSkillCDRemain;

			EnableStatus(ESkillStatus.SkillInCD);
            NotifySkillCooldownEvent();

            m_Owner.Skill.NotifySkillCastStateChanged(ESkillStatusSource.Skill, this);
        }
	    public void EndCooldown()
	    {
	        // Zeroes both counters, clears SkillInCD and sends a final event with CDRemain 0.
	        m_nSkillCDRemain = 0;
            m_nSkillCDRemainLocal = 0;

            DisableStatus(ESkillStatus.SkillInCD);
            NotifySkillCooldownEvent();
        }

        /// <summary>
        /// Only this counter ends the cooldown. For example, remain 100 with deltas of 33 goes 67,
        /// 34, 1, then -32, and EndCooldown runs on that fourth frame.
        /// </summary>
        public void OnKeyFrameUpdateCD(int nFrameDelta)
	    {
            if (!IsEnableStatus(ESkillStatus.SkillInCD))
                return;
            m_nSkillCDRemain -= nFrameDelta;

			if (m_nSkillCDRemain <= 0)
                EndCooldown();
	    }

	    public void OnLocalUpdateCD(int nDeltaTime)
        {
            //如果技能在CD当中,进行递减,并通知与CD相关联者
            if (!IsEnableStatus(ESkillStatus.SkillInCD))
                return;
            // Once the local counter reaches zero no more events are sent, even while the
            // key-frame counter still keeps SkillInCD on.
            if (m_nSkillCDRemainLocal <= 0)
                return;
            m_nSkillCDRemainLocal -= nDeltaTime;

            // Clamped so the UI never sees a negative value: 50 remaining with a delta of 80
            // reports 0.
            if (m_nSkillCDRemainLocal < 0)
                m_nSkillCDRemainLocal = 0;
            NotifySkillCooldownEvent();
        }

        protected void NotifySkillCooldownEvent()
        {
            // The total is recomputed from buffs on every event, so the UI reflects cooldown
            // modifiers that change mid-cooldown.
            m_SkillCooldownArgs.CDTime = GetSkillCooldwonTime();
            m_SkillCooldownArgs.CDRemain = m_nSkillCDRemainLocal;
            HUSingleton<MMMessageSystem>.Instance.CastEvent(null, m_SkillCooldownArgs);
        }

        /// <summary>
        /// 获取技能CD
        /// </summary>
        /// <returns></returns>
        public int GetSkillCooldwonTime()
        {
            // The owner's buff component adjusts Config.CD, with the owner passed as both caster
            // and target.
            return m_Owner.Buff.OnModifySkillCooldown(m_Owner, m_Owner, Config.CD);
        }
        public int GetSkillCost()
        {
            // Skills without the UseEnergy flag cost nothing.
            if (!Config.SkillBehavior.ContainsBit((int)ESkillBehavior.UseEnergy))
                return 0;
            int iCost = m_Owner.Buff.OnModifySkillCost(m_Owner, m_Owner, Config.SkillCost);

            // The cost goes through two buff passes, and the second receives the result of the
            // first.
            return m_Owner.Buff.OnModifySkillCostFinal(m_Owner, m_Owner, iCost);
        }

        /// <summary>
        /// 获取预选目标（用作aoe中心）
        /// </summary>
        public virtual List<Actor> FindTendencyTargetsPrePhase()
        {
            m_TendencyTargets.Clear();

            //若技能为NormalAttack并且取目标方式是优先普攻目标
            if (Config.AreaData.SelectPriority == ESelectPriority.Attacking)
            {
                // With the Attacking priority, the normal attack's own search is used when one
                // exists; otherwise the area search below runs.
                NormalAttack normalAttack = m_Owner.Skill.GetNormalAttack();
                if (normalAttack != null)
                {
                    m_TendencyTargets.AddRange(normalAttack.FindTendencyTargetsPrePhase());
                    return m_TendencyTargets;
                }
            }

            //尝试在此范围内选择一个目标
            List<Actor> targetList = HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, Config.AreaData, EAreaType.Unlimited);
            // A null area result leaves the list empty.
            if (targetList != null)
            {
                m_TendencyTargets.ClearAndClone(targetList);
            }

            return m_TendencyTargets;
        }
        /// <summary>
        /// 技能可施法的条件
        /// </summary>
        /// <returns>Bool. </returns>
        public virtual bool PreconditionPrePhase()
        {
            return true;
        }
        /// <summary>
        /// NPC模拟玩家,判断技能是否可以施放时,进行的AI选择逻辑
        /// </summary>
        /// <returns>最终选定施法的目标.</returns>
        /// <param name="tendencyTarget">可选范围之内的可索敌单位.</param>
        public virtual List<Actor> FindPotentialTargetsForAI(List<Actor> tendencyTarget)
        {
            // The default null makes CalculateSkillWeight fall back to scoring the tendency
            // targets.
            return null;
        }

        public virtual int CalculateSkillWeight(List<Actor> tendencyTargets)
        {
            // For example, BaseWeight 10 plus two targets whose health statuses map to 5 and 20 in
            // their weight tables gives 35.
            int iSkillWeight = Config.AIData != null ? Config.AIData.BaseWeight : 0;

            //计算索敌结果的权值，如有单位，优先由该单位决定；若无，则仍使用此次aoe锁定范围索敌结果计算权值（相当于此技能必定能命中至少一人，故基础价值为aoe范围）
            List<Actor> targetList = this.FindPotentialTargetsForAI(tendencyTargets);
            // An empty non-null list still counts as a result and adds 0, without falling back to
            // tendencyTargets.
            if (targetList != null)
            {
                iSkillWeight += this.CalculateWeightInternal(targetList);
            }
            else if (tendencyTargets != null)
            {
                iSkillWeight += this.CalculateWeightInternal(tendencyTargets);
            }

            return iSkillWeight;
        }

        private int CalculateWeightInternal(List<Actor> targets)
        {
            if (targets == null || targets.Count <= 0)
                return 0;

            int iWeight = 0;
            foreach (Actor target in targets)
            {
                // A target in the owner's camp reads the ally table; any other camp reads the
                // enemy table.
                if(target.CampType == this.Owner.CampType)
                {
                    iWeight += this.GetAllyHealthStatus(target);//累计队友所在的血量状态所带来的价值
                }
                else
                {
                    iWeight += this.GetEnemyHealthStatus(target);//累计敌人所在的血量状态所带来的价值
                }
                
                if(Config.AIData != null && Config.AIData.SkillImpactType.ContainsBit((int)ESkillImpactType.Control))
                {
                    // For control skills, each enemy currently holding a CurrentSkill adds the
                    // CASTING weight; allies never do.
                    if(target.Skill.CurrentSkill != null && target.CampType != this.Owner.CampType)//Hunter当前动作状态只关心读条行为
                    {
                        iWeight += this.GetEnemyActionStatusWeight(ActorActionStatus.CASTING);
                    }
                }
            }

            return iWeight;
        }

        /// <summary>
        /// 获取敌人动作状态权值
        /// </summary>
        /// <returns>The enemy action status weight.</returns>
        /// <param name="status">Status.</param>
        public int GetEnemyActionStatusWeight(ActorActionStatus status)
        {
            if(Config.AIData != null && Config.AIData.EnemyAASWeight != null)
            {
                // Indexed by the status enum's value, so the table needs an entry for every
                // status.
                return Config.AIData.EnemyAASWeight[(int)status];
            }
            return 0;
        }
        /// <summary>
        /// 获取敌人当前血量状态所代表的价值
        /// </summary>
        /// <param name="enemy">Enemy.</param>
        public int GetEnemyHealthStatus(Actor enemy)
        {
            if(Config.AIData == null)
            {
                return 0;
            }
            if(Config.AIData.EnemyAHSWeight == null)
            {
                return 0;
            }
            ActorHealthStatus ahs = this.GetActorHealthStatus(enemy);
            return Config.AIData.EnemyAHSWeight[(int)ahs];
        }
        /// <summary>
        /// 获取友军当前血量状态所代表的价值
        /// </summary>
        /// <returns>The ally health status.</returns>
        /// <param name="member">Member.</param>
        public int GetAllyHealthStatus(Actor member)
        {
            if(Config.AIData == null)
            {
                return 0;
            }
            if(Config.AIData.AllyAHSWeight == null)
            {
                return 0;
            }
            ActorHealthStatus ahs = this.GetActorHealthStatus(member);
            return Config.AIData.AllyAHSWeight[(int)ahs];
        }
        /// <summary>
        /// 计算某个Actor当前血量状态
        /// </summary>
        /// <param name="target">Target.</param>
        public ActorHealthStatus GetActorHealthStatus(Actor target)
        {
            int iCurrentHP = target.Attr.HP;
            int iMaxHp = target.Attr.MaxHP;

            // Float ratio: 70 of 100 HP is HEALTHY, 35 of 100 is WOUNDED, and 29 of 100 is
            // BADLY_WOUNDED.
            float fHpRatio = (float)iCurrentHP / (float)iMaxHp;
            if(fHpRatio >= 0.7f)// 血量大于等于70% 则认为Actor 血量状态为HealthY
            {
                return ActorHealthStatus.HEALTHY;
            }
            if(fHpRatio >= 0.3f)// 血量大于等于30% 且 小于 70% 则认为Actor 血量状态为WOUNDED
            {
                return ActorHealthStatus.WOUNDED;
            }
            return ActorHealthStatus.BADLY_WOUNDED; //血量小于30% 则认为Actor 血量状态为BADLY_WOUNDED
        }

        public int GetLeastCastWeight()
        {
            if(Config.AIData == null)
            {
                return 0;
            }
            return Config.AIData.LeastCastWeight;
        }

        public virtual bool ShouldRemoveBuffAutoWhenDeath()
        {
            return true;
        }
        /// <summary>
        /// 技能描述
        /// </summary>
        public virtual string Description()
        {
            return string.Empty;
        }
        /// <summary>
        /// 技能圈圈中心
        /// </summary>
        public virtual TSVector3 GetDecalCenter()
        {
            return m_Owner.Position;
        }
        /// <summary>
        /// 杀节点(正常状态与非正常状态)
        /// </summary>
        /// <param name="reason"></param>
		public void OnCleanup(ECleanupReason reason)
		{
			// Unlike OnOwnerDeath and OnBreak, this also ends the cooldown, resetting both
			// counters and notifying, before the subclass Cleanup. Spelling and StartSpell are
			// left as they are.
			DisableStatus(ESkillStatus.WaitSpell);
			EndCooldown();

			Cleanup(reason);
		}
        /// <summary>
        /// 是否启用某种技能状态
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
		public bool IsEnableStatus(ESkillStatus status)
		{
		    // True when any of the given bits is set, so a combined mask does not require all of
		    // them.
		    return (m_nSkillStatus & (uint) status) != 0;
		}
        /// <summary>
        /// 开启某种状态
        /// </summary>
        /// <param name="status"></param>
        public void EnableStatus(ESkillStatus status)
		{
		    m_nSkillStatus |= (uint) status;
		}
        /// <summary>
        /// 关闭某种状态
        /// </summary>
		public void DisableStatus(ESkillStatus status)
		{
		    // Clears only the given bits and leaves the others as they are.
		    m_nSkillStatus &= ~(uint) status;
		}
        /// <summary>
        /// 当前技能是否支持技能释放过程中的转向
        /// </summary>
        /// <returns>The skill control transform.</returns>
        public virtual bool IsSkillControlTransform()
        {
            return false;
        }
        /// <summary>
        /// 释放技能之前的朝向确定
        /// </summary>
        /// <returns>The approach target.</returns>
        /// <param name="TendencyTargets">Tendency targets.</param>
        public virtual Actor ChooseApproachTarget(List<Actor> TendencyTargets)
        {
            // By default the target is chosen through the DistanceLow priority.
            return HUSingleton<SelectFliterFactory>.Instance.Sort(m_Owner, TendencyTargets, ESelectPriority.DistanceLow);
        }

        public bool ForceStandWhenSpell()
        {
            bool bResult = false;
            // Outside Pending the virtual decides; while Pending the result is always false.
            if (m_CurrentSkillState != ESkillState.Pending)
            {
                bResult = ForceStandWhenSpellInternal();     
            }
            return bResult;
        }

        protected virtual bool ForceStandWhenSpellInternal()
        {
            return true;
        }

        public bool IgnoreCheckAreaWhenSpell()
        {
            bool bResult = false;
            if (m_CurrentSkillState != ESkillState.Pending)
            {
                // Same Pending guard as ForceStandWhenSpell.
                bResult = IgnoreCheckArea();
            }
            return bResult;
        }

        protected virtual bool IgnoreCheckArea()
        {
            return true;
        }

        protected virtual void Cleanup(ECleanupReason reason)
        {
		}

        public virtual void OnBuffEvent(EBuffEvent buffEvent, object sender, object userData)
        {
            
        }

        protected void QuickShowDecalForDebug()
        {
            if (m_IndicatorDecal == null)
            {
                m_IndicatorDecal = HUSingleton<DecalManager>.Instance.Create();
            }
            // Re-initialized from config on every call, centred on GetDecalCenter with the owner's
            // radius and facing.
            m_IndicatorDecal.Initialize(Config.ShowDecal, GetDecalCenter().ToVector(), Owner.Attr.Radius, Owner.ForwardAngle.AsFloat(), Config.AreaData);
            m_IndicatorDecal.SetVisible(true);
        }

	    public virtual void PreloadResource()
	    {
	        //无任何操作
	    }

	    protected bool IgnoreImpactByDamageBehaviour(HurtEventMsg msg)
	    {
	        // Damage flagged DummmyAttack is reported as ignorable; subclasses check this before
	        // reacting to hits.
	        if (msg.DamageBehabiour.Contains(EDamageBehaviour.DummmyAttack))
	            return true;
	        return false;
	    }

        #endregion
    }
}
