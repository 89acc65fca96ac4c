/*
 * Channels a zone fixed where the owner stood at phase start, and keeps a buff on each actor the
 * area query returns while it stays inside. Each channel tick adds the buff to newcomers and drops
 * it from actors that died, left, or whose buff stopped operating. It also sends Enter and Exit
 * character messages, which SkillPsychicMastery counts. CleanupRes ends the effect and all tracked
 * buffs at phase start, at channel end and on cleanup.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TrueSync;
using MMLib;
namespace BELVOLOR
{
	/*技能名称:光之幻影*/
	public class SkillIllusionOfLight : BaseSkill
	{
		/// <summary>
		/// Maps each actor buffed by this zone to the removable buff instance to end when it
		/// leaves. An actor is tracked only if AddBuffBySkill returned such an instance.
		/// </summary>
		protected Dictionary<Actor, BaseBuff> m_ProtectedActorDict = new Dictionary<Actor, BaseBuff>();
		protected BaseEffect m_CastEffect;
		protected TSVector3 m_EclipseCenter;
		protected int m_nSEChannel = -1;

		public override void OnPhaseStart()
		{
			base.OnPhaseStart();
			// Captured once per phase, so the zone does not follow the owner while channelling;
			// GetDecalCenter returns the same point.
			m_EclipseCenter = Owner.Position;
			CleanupRes();
            //sound
            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
		}

		public override void OnSpellStart()
		{
			base.OnSpellStart();
			m_CastEffect = HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_EclipseCenter, Config.EffectArray[0]);
		}

		public override void OnChanneling(int nFrameDelta)
		{
			base.OnChanneling(nFrameDelta);
			//set status
			List<Actor> units = HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, m_EclipseCenter, Config.AreaData);
			int unitCount = units.Count;
			for (int i = 0; i < unitCount; ++i)
			{
				Actor target = units[i];
				// Tracked actors are skipped, so each gets one buff and one Enter message per
				// stay.
				if (m_ProtectedActorDict.ContainsKey(target))
					continue;
				BaseBuff newRemovableBuff = null;
				//set buff
				BuffStackData stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0], out newRemovableBuff);
				if (stackData != null)
				{
					stackData.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[0]);
					stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0);
					stackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
					stackData.SetExtraParam(EStackIntParam.nLifeTime, 0);
				}
				// Without a removable buff the actor stays untracked and is retried on the next
				// tick.
				if (newRemovableBuff == null)
					continue;
				m_ProtectedActorDict.Add(target, newRemovableBuff);
				HUSingleton<ActorManager>.Instance.NotifyCharacterMsg(m_Owner, target, ECharacterMessage.IllusionOfLightEnter);
			}
			//collect the cached targets that died, left the area or whose buff stopped working
			Dictionary<Actor, BaseBuff> removedDict = new Dictionary<Actor, BaseBuff>();
			foreach (KeyValuePair<Actor, BaseBuff> pair in m_ProtectedActorDict)
			{
				Actor target = pair.Key;
				BaseBuff additionalBuff = pair.Value;
				if (removedDict.ContainsKey(target))
					continue;
				// Actors added this tick are in units, so they are not dropped in the same tick.
				if (target.Death.IsDeath || !units.Contains(target))
					removedDict.Add(target, additionalBuff);
				else if (additionalBuff != null && additionalBuff.OperatingStatus == EBuffOperatingStatus.None)
					removedDict.Add(target, additionalBuff);
			}
			// Removal is done from the separate removedDict because removing from
			// m_ProtectedActorDict while enumerating it would throw.
			foreach (KeyValuePair<Actor, BaseBuff> pair in removedDict)
			{
				//remove a buff 
				BaseBuff additionalBuff = pair.Value;
				if (additionalBuff != null)
				{
					additionalBuff.OnRemoveBuff();
				}
				Actor target = pair.Key;
				if (target != null)
				{
					HUSingleton<ActorManager>.Instance.NotifyCharacterMsg(m_Owner, target, ECharacterMessage.IllusionOfLightExit);
				}
				m_ProtectedActorDict.Remove(target);
			}
		}

		public override void OnChannelFinish()
		{
			base.OnChannelFinish();
			CleanupRes();
		}

		public override TSVector3 GetDecalCenter()
		{
			return m_EclipseCenter;
		}

		protected override void Cleanup(ECleanupReason reason)
		{
			CleanupRes();
		}

		private void CleanupRes()
		{
			if (m_CastEffect != null)
			{
				m_CastEffect.OnStopEffect();
				m_CastEffect = null;
			}
			if (m_nSEChannel >= 0)
			{
				HUSingleton<AudioManager>.Instance.Stop(m_nSEChannel, Config.SoundArray[0]);
				m_nSEChannel = -1;
			}
			foreach (var target in m_ProtectedActorDict)
			{
				BaseBuff additionalBuff = target.Value;
				if (additionalBuff != null)
				{
					additionalBuff.OnRemoveBuff();
				}
				Actor actor = target.Key;
				if (actor != null)
				{
					HUSingleton<ActorManager>.Instance.NotifyCharacterMsg(m_Owner, actor, ECharacterMessage.IllusionOfLightExit);
				}
			}
			m_ProtectedActorDict.Clear();
		}
	}
}
