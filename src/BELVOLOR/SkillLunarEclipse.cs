/*
 * Channeled area skill centred on a point ValueFloatArray[0] ahead of the owner, fixed when the
 * phase starts. On every channel tick it adds Config.BuffArray[0] to each actor found in the area
 * that is not yet covered. It also removes the buff from tracked actors that died or left the
 * area. m_ProtectedActorDict maps each covered actor to its buff instance. When the channel
 * finishes or Cleanup runs, the effect and sound are stopped and every tracked buff is removed.
 */
using System.Collections.Generic;
using TrueSync;

namespace BELVOLOR
{
	public class SkillLunarEclipse : BaseSkill
	{
		/// <summary>
		/// This holds at most one buff per actor, so an actor staying in the area is buffed only
		/// once per channel.
		/// </summary>
		protected Dictionary<Actor, BaseBuff> m_ProtectedActorDict = new Dictionary<Actor, BaseBuff>();

		protected BaseEffect			m_CastEffect = null;
		protected int m_nSEChannel = -1;

		protected TSVector3				m_EclipseCenter;

		public override List<Actor> FindPotentialTargetsForAI(List<Actor> tendencyTargets)
		{
			// This uses the same forward offset as OnPhaseStart, so the AI searches the area the
			// skill will cover.
			TSVector3 searchCenter = Owner.Position + Owner.Forward * (FP)Config.ValueFloatArray[0];
			return ActorManager.Instance.FindActorsByArea(m_Owner, searchCenter, Config.AreaData);
		}

		public override void OnPhaseStart()
		{
			base.OnPhaseStart();
			// The centre is fixed here, so the area does not follow the owner while channeling;
			// GetDecalCenter returns the same point.
			m_EclipseCenter = Owner.Position + Owner.Forward * (FP)Config.ValueFloatArray[0];
		}

		public override void OnSpellStart()
		{
			base.OnSpellStart();

			m_CastEffect = EffectManager.Instance.StartEffect(m_Owner, m_EclipseCenter, Config.EffectArray[0]);
			m_nSEChannel = AudioManager.Instance.Play(Config.SoundArray[0]);
		}

		public override void OnChanneling(int nFrameDelta)
		{
			base.OnChanneling(nFrameDelta);

			List<Actor>	friendlies = ActorManager.Instance.FindActorsByArea(m_Owner, m_EclipseCenter, Config.AreaData);
			for (int i = 0, iCnt = friendlies.Count; i < iCnt; i++)
			{
				Actor actor = friendlies[i];
				if (!m_ProtectedActorDict.ContainsKey(actor))
				{
					BaseBuff buff;
					BuffManager.Instance.AddBuffBySkill(m_Owner, actor, this, Config.BuffArray[0], out buff);
					if (buff != null)
						m_ProtectedActorDict.Add(actor, buff);
				}
			}

			// Removals are collected first, because changing the dictionary while enumerating it
			// would make the enumerator throw.
			Dictionary<Actor, BaseBuff>.Enumerator it = m_ProtectedActorDict.GetEnumerator();
			Dictionary<Actor, BaseBuff> removeList = new Dictionary<Actor, BaseBuff>();

			while (it.MoveNext())
			{
				Actor actor = it.Current.Key;
				// An actor is released when it is dead or missing from this tick's search, for
				// example one that stepped out of the area.
				if (actor.Death.IsDeath || !friendlies.Contains(actor))
				{
					removeList.Add(actor, it.Current.Value);
				}
			}

			it = removeList.GetEnumerator();

			while (it.MoveNext())
			{
				BaseBuff buff = it.Current.Value;
				if (buff != null)
					buff.OnRemoveBuff();

				m_ProtectedActorDict.Remove(it.Current.Key);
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
				AudioManager.Instance.Stop(m_nSEChannel, Config.SoundArray[0]);
				m_nSEChannel = -1;
			}

			Dictionary<Actor, BaseBuff>.Enumerator it = m_ProtectedActorDict.GetEnumerator();

			while (it.MoveNext())
			{
				BaseBuff buff = it.Current.Value;
				if (buff != null)
					buff.OnRemoveBuff();
			}

			// Clearing after the loop lets a later channel buff the same actors again.
			m_ProtectedActorDict.Clear();
		}
	}
}
