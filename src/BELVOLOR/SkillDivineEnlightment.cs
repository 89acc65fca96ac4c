/*
 * Active skill that plays a sound when its phase starts and shows an effect on the Target. It then
 * adds a buff with fAttrModifyRatio set to ValueIntArray[0] percent (for example, 20 becomes 0.2)
 * and lifetime ValueIntArray[1]. The sound channel is kept so Cleanup can stop it.
 */
using TrueSync;

namespace BELVOLOR
{
	public class SkillDivineEnlightment : BaseSkill
	{
		protected int	m_nSEChannel;

		public override void OnPhaseStart()
		{
			base.OnPhaseStart();
			m_nSEChannel = AudioManager.Instance.Play(Config.SoundArray[0]);
		}

		public override void OnSpellFxStart()
		{
			base.OnSpellFxStart();
			EffectManager.Instance.StartEffect(m_Owner, Target, Config.EffectArray[0], false);
		}

		public override void OnSpellStart()
		{
			base.OnSpellStart();
			BuffStackData buffStackData = BuffManager.Instance.AddBuffBySkill(m_Owner, Target, this, Config.BuffArray[0]);
			if (buffStackData != null)
			{
				buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[0] * 0.01f);
				buffStackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
			}
		}
		
		protected override void Cleanup(ECleanupReason reason)
		{
			// Resetting the channel to -1 makes a later Cleanup skip the stop.
			if (m_nSEChannel >= 0)
			{
				AudioManager.Instance.Stop(m_nSEChannel, Config.SoundArray[0]);
				m_nSEChannel = -1;
			}
		}
	}
}
