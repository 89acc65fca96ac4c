/*
 * Projectile attack whose target area can be widened. In plus mode it uses an area template
 * fetched by ID; otherwise it uses the configured area. SkillPsychicMastery switches the mode
 * through TriggerPlusImpact and TriggerNormalImpact, and the mode persists across casts until
 * switched back.
 */
using System.Collections.Generic;
using UnityEngine;
using TrueSync;
using MMLib;

namespace BELVOLOR
{
	/*技能名称:心灵掌摔*/
	public class SkillTotem : BaseSkill
	{
		protected bool m_bPlusMode = false;
		protected GeometryAreaInfoTemplate m_PlusArea = null;

		//释放该技能(特效)
		public override void OnSpellFxStart()
		{
			//1. default fx
			base.OnSpellFxStart();
		}

		//释放该技能
		public override void OnSpellStart()
		{
			base.OnSpellStart();

			// Fires one projectile per actor found in the current area.
			List<Actor> targets = CalculateTargets();
			if (targets == null)
				return;

			foreach (Actor actor in targets)
			{
				HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, actor, Config.ProjectileArray[0], this);
			}
		}

		public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
		{
			base.OnProjectileHitUnit(projectile, target);
			HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill);
			HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.HitEffectID);
		}

		private List<Actor> CalculateTargets()
		{
			GeometryAreaInfoTemplate geomAreaInfo = m_bPlusMode ? m_PlusArea : Config.AreaData;
			List<Actor> targets = HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, geomAreaInfo);
			return targets;
		}

		public void TriggerNormalImpact()
		{
			m_bPlusMode = false;
		}

		public void TriggerPlusImpact(int nPlusAreaId)
		{
			m_bPlusMode = true;
			// The template is looked up once when plus mode starts and reused for every later cast
			// in that mode.
			m_PlusArea = HUSingleton<GeometryAreaDataProvider>.Instance.GetInfoTemplate(nPlusAreaId);
		}
	}
}
