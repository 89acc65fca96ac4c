/*
 * Passive that changes the owner's toughness against four control statuses while active. It
 * listens globally for control statuses applied to enemies. When a living enemy gains Stunned,
 * Rooted, Frozen or Feared, it makes SkillSwordArashi (if that is the owner's manual skill) launch
 * an extra sword at that enemy. It then adds a flat self-buff that grows when enough enemies are
 * alive.
 */
using MMLib;

namespace BELVOLOR
{
	/// <summary>
	/// 技能-剑灵-永久无视加速
	/// </summary>
	public class SkillSwordSpirit : BaseSkill
	{
		/// <summary>
		/// 技能激活
		/// </summary>
		public override void OnActivate()
		{
			base.OnActivate();

			// ValueIntArray[0] is a percentage, so 30 gives 0.3 toughness on each of the four
			// statuses.
			float fPercent = Config.ValueIntArray[0] * 0.01f;
			m_Owner.Attr.SetBuffToughness(EBuffStatus.Silenced, 0, fPercent);
			m_Owner.Attr.SetBuffToughness(EBuffStatus.Stunned, 0, fPercent);
			m_Owner.Attr.SetBuffToughness(EBuffStatus.Frozen, 0, fPercent);
			m_Owner.Attr.SetBuffToughness(EBuffStatus.Rooted, 0, fPercent);

			// This is a global event for all actors, so the handler must filter by camp and life.
			HUSingleton<ActorManager>.Instance.OnEnableBuffStatusEvent += OnEnableBuffStatusHandler;
		}

		/// <summary>
		/// 技能注销
		/// </summary>
		public override void OnDeactivate()
		{
			base.OnDeactivate();
			// Subtracts the same amount OnActivate added, so activate and deactivate must pair to
			// return toughness to its base.
			float fPercent = -Config.ValueIntArray[0] * 0.01f;
			m_Owner.Attr.SetBuffToughness(EBuffStatus.Silenced, 0, fPercent);
			m_Owner.Attr.SetBuffToughness(EBuffStatus.Stunned, 0, fPercent);
			m_Owner.Attr.SetBuffToughness(EBuffStatus.Frozen, 0, fPercent);
			m_Owner.Attr.SetBuffToughness(EBuffStatus.Rooted, 0, fPercent);

			HUSingleton<ActorManager>.Instance.OnEnableBuffStatusEvent -= OnEnableBuffStatusHandler;
		}

		private void OnEnableBuffStatusHandler(Actor target, EBuffStatus buffStatus)
		{
			if (m_Owner.IsLogicDeath())
			{
				// 自己死亡时不处理
				return;
			}
			if (m_Owner.CampType == target.CampType)
			{
				// 友方不处理
				return;
			}
			if (target.IsLogicDeath())
			{
				// 目标已经死亡时不处理
				return;
			}
			// The status is tested against this combined mask with ContainsBit. Silenced, one of
			// the toughness statuses, is not part of the mask.
			EBuffStatus filter = EBuffStatus.Stunned | EBuffStatus.Rooted | EBuffStatus.Frozen |
				EBuffStatus.Feared;
			if (!ExtensionUtility.ContainsBit((int)buffStatus, (int)(filter)))
			{
				return;
			}

			// The sword is spawned only when the manual skill is exactly this type; otherwise only
			// the buff below applies.
			SkillSwordArashi skill = m_Owner.Skill.ManualSkill as SkillSwordArashi;
			if (skill != null)
			{
				// Uses projectile entry 3, so SkillSwordArashi's ProjectileArray must have at
				// least four entries.
				skill.SpawnSword(target, 3);
			}
			// 自己获得增益效果
			int nModifyValue = Config.ValueIntArray[1];
			BaseTeam enemyTeam = HUSingleton<TeamManager>.Instance.GetEnemyTeam(m_Owner);
			if (enemyTeam != null)
			{
				// Bonus when the enemy team has at least ValueIntArray[4] living members. For
				// example, with values 10, 3 and 5 and four enemies alive, the buff value is 15.
				if (enemyTeam.AliveMemberCount >= Config.ValueIntArray[4])
				{
					nModifyValue += Config.ValueIntArray[5];
				}
			}
			BuffStackData data = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
			if (data != null)
			{
				// Flat value on attribute ValueIntArray[2] for ValueIntArray[3]. No ratio is set
				// here.
				data.SetExtraParam(EStackIntParam.nAttrModifyValue, nModifyValue);
				data.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[2]);
				data.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[3]);
			}
		}
	}
}
