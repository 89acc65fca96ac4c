/*
 * Passive skill that stacks a self buff on each of its owner's attacks, except hits dealt by
 * buffs. When that buff, applied by this owner, reaches ValueIntArray[3] stacks, the skill plays
 * an effect. After a timer delay it deals skill damage to the owner, tagged SkillGodOfWar_Heal.
 * ApplyDamageHandler catches the damage event carrying that tag and deals the same amount as pure
 * magic damage to every actor in the configured area. The impact fires once until a BeginPlay
 * gameplay message clears m_bTriggerOnce.
 */
using System.Collections.Generic;
using TrueSync;

namespace BELVOLOR
{
	public class SkillGodOfWar : BaseSkill
	{
		/// <summary>
		/// This flag is set when the stack threshold is met. It blocks further impacts until the
		/// next BeginPlay message.
		/// </summary>
		protected bool m_bTriggerOnce = false;
		public override void OnActivate()
		{
			base.OnActivate();
			m_Owner.OnAttackTargetEvent += OnAttackTargetHandler;
			ActorManager.Instance.OnStartBuffEvent += OnStartBuffHandler;
			WorldManager.Instance.OnGameplayMsgEvent += GameplayMsgHandler;
			DamageManager.Instance.OnApplyDamageEvent += ApplyDamageHandler;
		}

		public override void OnDeactivate()
		{
			base.OnDeactivate();
			m_Owner.OnAttackTargetEvent -= OnAttackTargetHandler;
			ActorManager.Instance.OnStartBuffEvent -= OnStartBuffHandler;
			WorldManager.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
			DamageManager.Instance.OnApplyDamageEvent -= ApplyDamageHandler;
		}

		protected void OnAttackTargetHandler(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
		{
			if (IgnoreImpactByDamageBehaviour(msg))
				return;

			// Hits dealt by buffs are excluded, so damage from buffs never adds stacks.
			if (hurtBy != EHurtBy.Buff)
			{
				BuffStackData buffStackData = BuffManager.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
				if (buffStackData != null)
				{
					// ValueIntArray[0] is a percent turned into a ratio, ValueIntArray[1] picks
					// the attribute type, and ValueIntArray[2] is the lifetime.
					buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[0] * 0.01f);
					buffStackData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
					buffStackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
					buffStackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
				}
			}
		}

		protected void GameplayMsgHandler(EGamplayMsg msg)
		{
			switch (msg)
			{
				case EGamplayMsg.BeginPlay:
					m_bTriggerOnce = false;
					break;
			}
		}

		protected void OnStartBuffHandler(Actor actor, BaseBuff buff, BuffStackData stackData)
		{
			if (m_bTriggerOnce)
				return;

			if (m_Owner.IsLogicDeath())
				return;

			if (buff == null || stackData == null)
				return;

			// Only Config.BuffArray[0] stacks applied by this owner count; copies applied by other
			// actors are ignored.
			if (stackData.Source != m_Owner)
				return;

			if (buff.Config.ID != Config.BuffArray[0])
				return;

			// Example: with ValueIntArray[3] of 5, a StackCount of 5 or more triggers the impact.
			if (buff.StackCount >= Config.ValueIntArray[3])
			{
				m_bTriggerOnce = true;
				TriggerImpact();
			}
		}

		private void TriggerImpact()
		{
			EffectManager.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0], false);

			// The delay is ValueFloatArray[0] rounded to an int before being passed to the timer.
			FrameTimerManager.Instance.Invoke(MathUtility.RoundToInt(Config.ValueFloatArray[0]),
											  ApplyDamage);
		}

		private void ApplyDamage(object userData)
		{
			DamageManager.Instance.DoHurt(m_Owner, m_Owner,
										  Config.SkillHurtPercent,
										  Config.HurtType,
										  EHurtBy.Skill,
										  "SkillGodOfWar_Heal",
										  EDamageBehaviour.None);

			EffectManager.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[1], false);
		}

		protected void ApplyDamageHandler(int nDamage, HurtEventMsg msg)
		{
			// The flag must match the string passed in ApplyDamage exactly, or the area damage
			// never happens.
			if (msg.Flag != "SkillGodOfWar_Heal")
				return;

			if (msg.Caster != m_Owner)
				return;

			List<Actor> enemies = ActorManager.Instance.FindActorsByArea(m_Owner, Config.AreaData);

			foreach (var enemy in enemies)
			{
				// nDamage is the amount reported by the tagged event, and each actor returned by
				// the area search takes it as pure magic damage.
				DamageManager.Instance.DoHurt(m_Owner, enemy, nDamage,
											  EHurtType.MagicDamage,
											  EHurtBy.Skill,
											  EDamageBehaviour.PureDamage);

				EffectManager.Instance.StartEffect(m_Owner, enemy, Config.HitEffectID, false);
			}
		}

		protected override void Cleanup(ECleanupReason reason)
		{
			// For BeBreak the pending delayed damage stays scheduled; any other reason cancels it.
			if (reason == ECleanupReason.BeBreak)
				return;
			FrameTimerManager.Instance.CancelInvoke(ApplyDamage);
		}
	}
}
