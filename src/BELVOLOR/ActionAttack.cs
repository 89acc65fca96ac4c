/*
 * Runs one normal attack as a behaviour-tree action node. OnEnter takes the owner's normal attack,
 * stores it in a per-node context and sets it to WaitHit. The first OnExecute call scales the
 * skill's timing points by attack speed and moves to PreSpell. Later calls advance a timer past
 * the effect cast point, the damage point (PostSpell) and the full duration (Pending), and return
 * success at Pending. OnExit undoes the per-attack setup whether the attack finished or was cut
 * off, and every phase change is reported through NotifySkillPhaseStateChange.
 */
using MMLib;
using MMLib.BehaviorTree;
using BT = MMLib.BehaviorTree;
/*
 * 执行攻击动作
 */

namespace BELVOLOR
{
	/// <summary>
	/// State kept by the node between OnEnter, OnExecute and OnExit. The three time points are in
	/// frame-delta units and already divided by the attack-speed rate.
	/// </summary>
	public class ContextActionAttack
	{
		public ESkillState eAttackState;
		public BaseSkill CurrentAttack;
		public int nAttackDamagePoint;
		public int nAbilityDuration; //普攻有前后摇之分
		public int nAbilityAttackTimer;
		public ESpellFxState eSpellFxState;
		public int nAbilityFxCastPoint;
	}

	public class ActionAttack : MMActionNode
	{
		protected override void OnEnter(BT.MMWorkingData wData)
		{
			base.OnEnter(wData);
			var data = wData as AIFrameWorkingData;
			var normalAttack = data.Owner.Skill.GetNormalAttack();
			var context = GetUserContextData<ContextActionAttack>(wData);
			context.CurrentAttack = normalAttack;
			context.eAttackState = ESkillState.WaitHit;
			context.eSpellFxState = ESpellFxState.PreSpell;
			normalAttack.OnWaitHit();
			data.Owner.SetTargets(data.TargetList);
			NotifySkillPhaseStateChange(data.Owner, ESkillState.Pending,
				context.eAttackState); //天赋攻击也要触发角色身上的技能释放阶段变更事件
		}

		protected override int OnExecute(BT.MMWorkingData wData)
		{
			var data = wData as AIFrameWorkingData;
			var context = GetUserContextData<ContextActionAttack>(wData);
			var deltaTime = data.nFrameDelta;

			// Setup runs on the first execute after OnEnter, not in OnEnter itself, so the start
			// time and attacking flag are stamped on the frame the node first actually runs.
			if (context.eAttackState == ESkillState.WaitHit)
			{
				//进入WaitHit才代表攻击行为真正开始，更新指针，以便于攻击输出
				data.nLastAttackTime = data.nFrameTime;
				data.bAttacking = true;
				//Update Skill Context Animation		

				context.CurrentAttack.SetTargets(data.TargetList);
				context.CurrentAttack.OnPhasePre();
				context.nAttackDamagePoint = context.CurrentAttack.CPTime;
				context.nAbilityDuration = context.CurrentAttack.Duration;
				context.nAbilityFxCastPoint = context.CurrentAttack.FxCPTime;

				// Ratio of base attack time to current attack time. With base 1000 and current 500
				// the rate is 2.0, so a damage point of 400 becomes 200 and both attack animations
				// play twice as fast. With current 2000 the rate is 0.5 and every point doubles.
				var animSpeedRate =
					MathUtility.Round2Float(1.0f * data.Owner.Attr.GetBaseAttackTime() /
					                        data.Owner.Attr.GetAttackTime());

				//修改动画播放速度，配合攻击速度
				context.nAttackDamagePoint = (int)(context.nAttackDamagePoint / animSpeedRate);
				context.nAbilityDuration = (int)(context.nAbilityDuration / animSpeedRate);
				context.nAbilityFxCastPoint = (int)(context.nAbilityFxCastPoint / animSpeedRate);

				// OnPhaseStart comes after the scaled points are read, and the skill's
				// ElapsedTimer is zeroed next so it starts in step with the node timer.
				context.CurrentAttack.OnPhaseStart();
				data.Owner.SetAnimationSpeed(EAnimType.Attack_1, animSpeedRate);
				data.Owner.SetAnimationSpeed(EAnimType.Attack_2, animSpeedRate);
				context.nAbilityAttackTimer = 0;
				context.CurrentAttack.ElapsedTimer = 0;

				context.eAttackState = ESkillState.PreSpell;
				NotifySkillPhaseStateChange(data.Owner, ESkillState.WaitHit, context.eAttackState);
				data.Owner.Attr.CurrentCharacterStatus = ECharacterStatus.AttackPre;
			}

			// The timer is advanced in the same call as the setup, so the first frame already
			// counts its delta. The three checks below are separate ifs, so one large delta can
			// pass the effect point, the damage point and the duration together and return success
			// in a single call.
			context.nAbilityAttackTimer += deltaTime;
			context.CurrentAttack.ElapsedTimer = context.nAbilityAttackTimer;
			// The effect cast point is tracked in its own state, apart from the damage phases, so
			// it can fire before or after the damage point.
			if (context.eSpellFxState == ESpellFxState.PreSpell && context.nAbilityAttackTimer >= context.nAbilityFxCastPoint)
			{
				context.eSpellFxState = ESpellFxState.Pending;
				context.CurrentAttack.OnSpellFxStart();
			}
			// The damage point is where OnSpellStart and OnSpellStartPost fire, once per attack,
			// because the state leaves PreSpell right away.
			if (context.eAttackState == ESkillState.PreSpell &&
			    context.nAbilityAttackTimer >= context.nAttackDamagePoint)
			{
				context.CurrentAttack.OnSpellStart();
				context.CurrentAttack.OnSpellStartPost();
				context.eAttackState = ESkillState.PostSpell;
				NotifySkillPhaseStateChange(data.Owner, ESkillState.PreSpell, context.eAttackState);
				data.Owner.Attr.CurrentCharacterStatus = ECharacterStatus.AttackPost;
			}
			if (context.eAttackState == ESkillState.PostSpell && context.nAbilityAttackTimer >= context.nAbilityDuration)
			{
				context.eAttackState = ESkillState.Pending;
				NotifySkillPhaseStateChange(data.Owner, ESkillState.PostSpell, context.eAttackState);
				data.Owner.Attr.CurrentCharacterStatus = ECharacterStatus.Idle;
			}
			if (context.eAttackState == ESkillState.Pending)
			{
				return MMTreeNode.kSuccess;
			}
			return MMTreeNode.kRunning;
		}

		protected override void OnExit(BT.MMWorkingData wData, int runningStatus)
		{
			base.OnExit(wData, runningStatus);
			var data = wData as AIFrameWorkingData;
			var context = GetUserContextData<ContextActionAttack>(wData);

			// Only a failing exit calls OnBreak. OnPhaseFinish runs on every exit.
			if (runningStatus == MMTreeNode.kFail)
			{
				//执行失败了
				context.CurrentAttack.OnBreak();
			}
			context.CurrentAttack.OnPhaseFinish();

			// An interrupted attack still reports a change from its current phase to Pending, so
			// listeners always see the sequence close.
			if (context.eAttackState != ESkillState.Pending)
			{
				//退出时如果攻击状态未完成，则强行设置Idle
				NotifySkillPhaseStateChange(data.Owner, context.eAttackState, ESkillState.Pending);
				context.eAttackState = ESkillState.Pending;
			}
			data.Owner.ResetAnimationSpeed(EAnimType.Attack_1);
			data.Owner.ResetAnimationSpeed(EAnimType.Attack_2);
			// The skill is removed from the AI's manual skills by its config id once the attack is
			// over or broken.
			data.Owner.AI.RemoveManualSkill(context.CurrentAttack.Config.SkillId);
			data.bAttacking = false;
			data.Owner.ClearTargets();
			data.Owner.Attr.CurrentCharacterStatus = ECharacterStatus.Idle;
		}

		/// <summary>
		/// Raises the owner's own skill event first, then the global ActorManager event. Both
		/// report the owner's normal attack, not context.CurrentAttack.
		/// </summary>
		protected void NotifySkillPhaseStateChange(Actor owner, ESkillState form, ESkillState to)
		{
			if (owner.Skill.OnSkillPhaseChangeEvent != null)
			{
				owner.Skill.OnSkillPhaseChangeEvent(owner.Skill.GetNormalAttack(), form, to);
			}
			if (ActorManager.Instance.OnSkillPhaseChangeEvent != null)
			{
				ActorManager.Instance.OnSkillPhaseChangeEvent(owner, owner.Skill.GetNormalAttack(), form, to);
			}
		}
	}
}
