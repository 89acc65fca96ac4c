/*
 * Multi-sword skill that sends one projectile per configured projectile entry, spread across
 * targets sorted by angle. Each projectile keeps its launch rotation. Each hit deals skill damage,
 * plays a hit effect and adds an armor debuff. SpawnSword is public, and SkillSwordSpirit also
 * calls it to launch an extra sword.
 */
using MMLib;

namespace BELVOLOR
{
	/// <summary>
	/// 技能-飞剑术
	/// </summary>
	public class SkillSwordArashi : BaseSkill
	{
		/// <summary>
		/// 阶段开始
		/// </summary>
		public override void OnPhaseStart()
		{
			base.OnPhaseStart();
			HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
		}

		public override void OnSpellStart()
		{
			base.OnSpellStart();
			// Sorting by angle keeps the round-robin assignment below in angular order.
			HUSingleton<SelectFliterFactory>.Instance.Sort(m_Owner, ref m_Targets, ESelectPriority.AngleLow);

			int count = Config.ProjectileArray.Length;
			int targetCount = m_Targets.Count;
			int arrayIndex = 0;
			for (int i = 0; i < count; i++)
			{
				// Round-robin over targets: 5 projectile entries and 2 targets give target indices
				// 0, 1, 0, 1, 0.
				arrayIndex = i % targetCount;
				SpawnSword(m_Targets[arrayIndex], i);
			}
		}

		/// <summary>
		/// nProjectileIndex selects the entry in Config.ProjectileArray, so callers must pass an
		/// index inside that array.
		/// </summary>
		public void SpawnSword(Actor target, int nProjectileIndex)
		{
			var projectile = HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, target, base.Config.ProjectileArray[nProjectileIndex], this);
			if (projectile != null)
			{
				// bKeepCPRotation is set to 1 on every sword that was created. A null projectile
				// is skipped.
				projectile.SetExtraParam(EProjectileIntParam.bKeepCPRotation, 1);
			}
		}

		/// <summary>
		/// 处理抛射物击中单位
		/// </summary>
		public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
		{
			base.OnProjectileHitUnit(projectile, target);
			// 飞剑术伤害
			HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill);
			HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.HitEffectID);
			// 添加护甲Debuff
			BuffStackData data = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
			if (data != null)
			{
				// Flat value ValueIntArray[0] on the attribute ValueIntArray[1], lasting
				// ValueIntArray[2].
				data.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[0]);
				data.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
				data.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
			}
		}
	}
}
