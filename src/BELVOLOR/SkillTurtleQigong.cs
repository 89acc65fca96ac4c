/*
 * Charged area blast. A charge effect starts with the spell effects. When channelling finishes, a
 * damage effect starts and DoDamage is scheduled after ValueFloatArray[0], rounded. DoDamage hurts
 * each actor in the configured area, plays a hit effect and adds a buff lasting ValueIntArray[0].
 */
using System.Collections.Generic;
using UnityEngine;
using MMLib;
using TrueSync;
namespace BELVOLOR
{
	public class SkillTurtleQigong : BaseSkill
	{
		/// <summary>
		/// RemoveFx uses these handles to stop both effects during Cleanup.
		/// </summary>
		protected BaseEffect m_ChargeFx;
		protected BaseEffect m_DamageFx;

		//阶段开始
		public override void OnSpellFxStart()
		{
			base.OnSpellFxStart();
			m_ChargeFx = HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);
		}

		//释放该技能
		public override void OnChannelFinish()
		{
			base.OnChannelFinish();
			m_DamageFx = HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[1]);
			HUSingleton<FrameTimerManager>.Instance.Invoke(MathUtility.RoundToInt(Config.ValueFloatArray[0]), DoDamage);
		}

		private void DoDamage(object userData)
		{
			// The area is evaluated when the timer fires, so actors count where they stand then,
			// not where they stood when channelling ended.
			List<Actor> hurtedLists = HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, Config.AreaData);
			for (int i = 0; i < hurtedLists.Count; ++i)
			{
				Actor enemy = hurtedLists[i];
				HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, enemy, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill);
				HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, enemy, Config.HitEffectID);
				//症状buff
				BuffStackData data = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, enemy, this, Config.BuffArray[0]);
				if (data != null)
				{
					data.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[0]);
				}
			}
		}

		protected override void Cleanup(ECleanupReason reason)
		{
			base.Cleanup(reason);
			// Cancelling the pending DoDamage keeps the blast from landing after cleanup, whatever
			// the reason.
			HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoDamage);
			RemoveFx();
		}

		private void RemoveFx()
		{
			//cleanup resource
			if (m_ChargeFx != null)
			{
				HUSingleton<EffectManager>.Instance.RemoveEffect(m_ChargeFx, m_Owner);
				m_ChargeFx = null;
			}
			if (m_DamageFx != null)
			{
				HUSingleton<EffectManager>.Instance.RemoveEffect(m_DamageFx, m_Owner);
				m_DamageFx = null;
			}
		}
	}
}
