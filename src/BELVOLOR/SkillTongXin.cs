/*
 * Passive that raises the owner's armor and physical-attack ratio by the number of living enemies
 * times ValueIntArray[0] %. RefreshAliveMember recounts and reapplies the bonus on activation, on
 * owner rebirth, and when a non-invoked enemy is born or dies while the owner lives.
 * CleanLastModify removes the bonus on owner death, deactivation and cleanup. m_fModifyRatio holds
 * the ratio currently applied, so each change subtracts exactly what was added before.
 */
using MMLib;
using System.Collections.Generic;
using UnityEngine;

namespace BELVOLOR
{
	/// <summary>
	/// 技能-同心术
	/// </summary>
	public class SkillTongXin : BaseSkill
	{
		protected List<Actor> m_FriendList = new List<Actor>();
		protected float m_fIncreaseValue;
		/// <summary>
		/// Zero means no bonus is applied, so CleanLastModify does nothing in that state.
		/// </summary>
		protected float m_fModifyRatio;

		/// <summary>
		/// 技能激活
		/// </summary>
		public override void OnActivate()
		{
			base.OnActivate();
			HUSingleton<ActorManager>.Instance.OnActorBornEvent += OnActorBornHandler;
			HUSingleton<ActorManager>.Instance.OnActorDeathEvent += OnActorDeathHandler;
			// Applies the bonus right away, without waiting for a birth or death event.
			RefreshAliveMember();
		}

		/// <summary>
		/// 技能注销
		/// </summary>
		public override void OnDeactivate()
		{
			base.OnDeactivate();
			HUSingleton<ActorManager>.Instance.OnActorBornEvent -= OnActorBornHandler;
			HUSingleton<ActorManager>.Instance.OnActorDeathEvent -= OnActorDeathHandler;
			CleanLastModify();
		}

		protected void OnActorBornHandler(Actor actor)
		{
			if (m_Owner.IsLogicDeath())
			{
				// 自己死亡时不处理
				return;
			}
			// Invoked units are not counted, so their births and deaths never trigger a recount.
			if (actor.UnitTargetType == EUnitTargetType.Invoked)
			{
				// 召唤出来的马不处理
				return;
			}
			// Only enemy births and deaths trigger a recount.
			if (actor.CampType == m_Owner.CampType)
			{
				// 友方不处理
				return;
			}
			RefreshAliveMember();
		}

		protected void OnActorDeathHandler(Actor actor)
		{
			if (m_Owner.IsLogicDeath())
			{
				// 自己死亡时不处理
				return;
			}
			if (actor.UnitTargetType == EUnitTargetType.Invoked)
			{
				// 召唤出来的马不处理
				return;
			}
			if (actor.CampType == m_Owner.CampType)
			{
				// 友方不处理
				return;
			}
			RefreshAliveMember();
		}

		/// <summary>
		/// 自己重生
		/// </summary>
		public override void OnOnwerReborn()
		{
			base.OnOnwerReborn();
			// Enemy changes while dead were skipped and the bonus was removed at death, so rebirth
			// recounts from scratch.
			RefreshAliveMember();
		}

		/// <summary>
		/// 自己死亡
		/// </summary>
		public override void OnOwnerDeath(bool bAttack)
		{
			base.OnOwnerDeath(bAttack);
			CleanLastModify();
		}

		protected void RefreshAliveMember()
		{
			BaseTeam enemyTeam = HUSingleton<TeamManager>.Instance.GetEnemyTeam(m_Owner);
			// Without an enemy team, the current bonus stays as it is.
			if (enemyTeam == null) return;

			int aliveCount = 0;
			float fIncreaseValue = 0f;
			List<Actor> enemyMemers = enemyTeam.Members;
			for (int i = 0; i < enemyMemers.Count; i++)
			{
				// Null slots and logically dead members are not counted.
				if (enemyMemers[i] != null && !enemyMemers[i].IsLogicDeath())
				{
					aliveCount++;
				}
			}
			// For example, 3 alive at 5 gives 0.15. The value is rounded with Round2Float before
			// the comparison below.
			fIncreaseValue = MathUtility.Round2Float(aliveCount * Config.ValueIntArray[0] * 0.01f);
			// When the count changes, the old ratio is removed first. Going from 0.15 to 0.10
			// subtracts 0.15 and then adds 0.10.
			if (fIncreaseValue != m_fModifyRatio)
			{
				CleanLastModify();
				m_Owner.Attr.SetAttribute(AttriType.护甲, 0, fIncreaseValue);
				m_Owner.Attr.SetAttribute(AttriType.物理攻击, 0, fIncreaseValue);
				m_fModifyRatio = fIncreaseValue;
			}
		}

		protected void CleanLastModify()
		{
			// Subtracts the stored ratio from both attributes and zeroes it, so a second call has
			// no effect.
			if (m_fModifyRatio != 0)
			{
				m_Owner.Attr.SetAttribute(AttriType.护甲, 0, -m_fModifyRatio);
				m_Owner.Attr.SetAttribute(AttriType.物理攻击, 0, -m_fModifyRatio);
				m_fModifyRatio = 0;
			}
		}

		/// <summary>
		/// 清理统计数据
		/// </summary>
		protected override void Cleanup(ECleanupReason reason)
		{
			// Removes any applied bonus when the skill is cleaned up.
			CleanLastModify();
		}
	}
}
