/*
 * Active skill that acts on the whole team of its current Target. The fx phase plays an effect and
 * a sound at the team's mean position. The spell phase adds a configured buff to every living
 * member, with the negated ValueIntArray[0] as the AttriType.法术护盾 change and ValueIntArray[1] as
 * the lifetime. m_EnemyTeam caches the team between the two phases, and the spell phase clears it.
 */
using TrueSync;

namespace BELVOLOR
{
	public class SkillAuroraGlory : BaseSkill
	{
		private BaseTeam m_EnemyTeam = null;

		public override void OnSpellFxStart()
		{
			base.OnSpellFxStart();

			SeekNearsetEnemyTeam();
			if (m_EnemyTeam == null)
				return;

			UTransform meanInfo = m_EnemyTeam.GetMeanInfo();
			if (meanInfo != null)
			{
				EffectManager.Instance.StartEffect(m_Owner,
												   meanInfo.position,
												   Config.EffectArray[0]);

				AudioManager.Instance.Play(Config.SoundArray[0]);
			}
			else
			{
				// With no mean position, this sets the base class's force-finish flag and plays
				// nothing.
				m_bForceFinishByInternal = true;
			}
		}

		public override void OnSpellStart()
		{
			base.OnSpellStart();

			SeekNearsetEnemyTeam();
			if (m_EnemyTeam == null)
				return;

			for (int i = m_EnemyTeam.Members.Count - 1; i >= 0; i--)
			{
				Actor member = m_EnemyTeam.Members[i];
				if (member != null && !member.IsLogicDeath())
				{
					BuffStackData buffStackData = BuffManager.Instance.AddBuffBySkill(m_Owner, member, this, Config.BuffArray[0]);
					if (buffStackData != null)
					{
						buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0);
						// The config value is negated here, so a positive ValueIntArray[0] becomes
						// a negative modify value.
						buffStackData.SetExtraParam(EStackIntParam.nAttrModifyValue, -Config.ValueIntArray[0]);
						buffStackData.SetExtraParam(EStackIntParam.nAttrTypeValue, (int)AttriType.法术护盾);
						buffStackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
					}
				}
			}

			m_EnemyTeam = null;
		}

		protected void SeekNearsetEnemyTeam()
		{
			// An already cached team is kept, so a Target change between the fx and spell phases
			// does not switch teams until OnSpellStart clears the cache.
			if (m_EnemyTeam == null)
				m_EnemyTeam = Target.Team;
		}
	}
}
