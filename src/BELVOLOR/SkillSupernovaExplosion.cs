/*
 * Once per phase, when the owner carries enough stacks of a configured buff, summons a supernova
 * near the enemies; after its lifetime plus a delay, it hits every enemy. CastSpecialCondition and
 * PreconditionPrePhase apply the same gate. OnSpellFxStart caches the spawn point, OnSpellStart
 * spawns the summon and sets m_bTriggerOnce, and the PhaseBeginInit message clears that flag.
 * Cleanup removes the Tag2 summon and cancels any pending blast.
 */
using System.Collections.Generic;
using UnityEngine;
using TrueSync;
using MMLib;

namespace BELVOLOR
{
	/*技能名称:超新星爆发。*/
	public class SkillSupernovaExplosion : BaseSkill
	{
		/// <summary>
		/// Set after a cast and cleared at PhaseBeginInit, limiting casts to one per phase.
		/// </summary>
		protected bool m_bTriggerOnce = false;
		protected TSVector3 m_CachePosition = TSVector3.zero;

		//激活被动技能。
		public override void OnActivate()
		{
			base.OnActivate();
			HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent += GameplayMsgHandler;
		}

		//取消激活被动技能。
		public override void OnDeactivate()
		{
			base.OnDeactivate();
			HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
		}

		protected override bool CastSpecialCondition()
		{
			if (m_bTriggerOnce)
				return false;
			// Needs at least ValueIntArray[1] stacks of buff ValueIntArray[0]; e.g. with 3
			// required, 2 stacks block the cast.
			if (m_Owner.Buff.GetBuffStackDataCount(Config.ValueIntArray[0], m_Owner) < Config.ValueIntArray[1])
				return false;
			return true;
		}

		public override bool PreconditionPrePhase()
		{
			if (m_bTriggerOnce)
				return false;
			// Repeats the CastSpecialCondition gate for the pre-phase check.
			if (m_Owner.Buff.GetBuffStackDataCount(Config.ValueIntArray[0], m_Owner) < Config.ValueIntArray[1])
				return false;
			return true;
		}

		protected void GameplayMsgHandler(EGamplayMsg msg)
		{
			if (msg != EGamplayMsg.PhaseBeginInit)
				return;
			m_bTriggerOnce = false;
		}

		public override void OnSpellFxStart()
		{
			//spell
			base.OnSpellFxStart();
			//calc center
			TSVector3 position = m_Owner.Position + m_Owner.Rotation * TSVector3.forward;
			BaseTeam enemyTeam = HUSingleton<TeamManager>.Instance.GetEnemyTeam(m_Owner);
			if (enemyTeam != null)
			{
				UTransform unityTransform=enemyTeam.GetMeanInfo();
				if (unityTransform != null)
				{
					// When nCount is above 1 the mean point is used. Otherwise the point is pushed
					// one unit further along the owner's facing.
					if (unityTransform.nCount > 1)
						position = unityTransform.position;
					else
						position = unityTransform.position + m_Owner.Rotation * TSVector3.forward;
				}
			}
			//grid
			position = GridNavUtility.FindNearestWalkableGrid(position);
			// CreateSupernova reads this value, so OnSpellFxStart must have run for the current
			// cast.
			m_CachePosition = position;
			//buff decal
			HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0], false);
            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

		//释放该技能
		public override void OnSpellStart()
		{
			base.OnSpellStart();
			CreateSupernova();
			m_bTriggerOnce = true; 
		}

		//create a supernova
		protected void CreateSupernova()
		{
			TSQuaternion orient = m_Owner.Rotation;
			TSVector3 position = m_CachePosition;

			int nInvokedID = Config.ValueIntArray[2];
			float nHpPercent = Config.ValueIntArray[3] * 0.01f;
			int nLifeTime = Config.ValueIntArray[4];
            //set position
            position = m_CachePosition;

			Invoked invoked = HUSingleton<ActorManager>.Instance.CreateSummon(nInvokedID, m_Owner, nLifeTime, position, orient);
			// Cleanup finds and removes this summon by the Tag2 tag.
			invoked.Tag = EInvokedTag.Tag2;
			invoked.Attr.UpdateSysFightAttr(AttriType.血量, nHpPercent);
			invoked.Attr.RefreshAttriData();
			invoked.OnLifeTimeFinishEvent += LifeTimeFinishHandler;
			invoked.Attr.EnableBuffStatus(EBuffStatus.ControllImmune);
		}

		protected void LifeTimeFinishHandler(Invoked invoked)
		{
			// The blast waits ValueFloatArray[1], rounded, after the summon's lifetime ends.
			HUSingleton<FrameTimerManager>.Instance.Invoke(MathUtility.RoundToInt(Config.ValueFloatArray[1]), DoExportDamage, invoked);
		}

		protected void DoExportDamage(object userData)
		{
			Invoked invoked = userData as Invoked;
			if (invoked == null)
				return;
			//effect
			HUSingleton<EffectManager>.Instance.StartEffect(invoked, invoked, Config.EffectArray[1], false);
			// With FP.MaxValue as range, every enemy character or summon passing the filter is
			// hit, wherever it stands. Each target also gets BuffArray[0] for ValueIntArray[5].
			List<Actor> targets = HUSingleton<ActorManager>.Instance.FindActorsByRange(m_Owner, m_Owner.Position, FP.MaxValue, EUnitTargetTeam.Enemy, EUnitTargetType.Character | EUnitTargetType.Summon, false, ESelectFliter.Ignore_BeAttack_Enemy);
			for (int i = 0; i < targets.Count; ++i)
			{
				HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, targets[i], Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill);
				BuffStackData data = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, targets[i], this, Config.BuffArray[0]);
				if (data != null)
				{
					data.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[5]);
				}
			}
			HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[1]);
		}

		protected override void Cleanup(ECleanupReason reason)
		{
			switch (reason)
			{
				case ECleanupReason.Death:
				case ECleanupReason.Settlement:
				case ECleanupReason.Other:
				{
					m_Owner.CleanupChild(EInvokedTag.Tag2);
					HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoExportDamage);
				}
				break;
			}
		}
    }
}
