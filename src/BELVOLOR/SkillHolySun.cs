/*
 * Summons a stationary marker between the two teams and, once its lifetime ends, hits every enemy
 * with a delayed blast. OnSpellFxStart picks and caches the spot. OnSpellStart spawns the summon
 * there and hooks its lifetime-end event, which schedules DoExportDamage on the frame timer.
 * Cleanup removes the Tag1 summon and cancels any pending blast, so it cannot fire after the owner
 * dies or the battle settles.
 */
using System.Collections.Generic;
using UnityEngine;
using TrueSync;
using MMLib;

namespace BELVOLOR
{
	/*技能名称:神圣日光。*/
	public class SkillHolySun : BaseSkill
	{
		protected TSVector3 m_CachePosition = TSVector3.zero;
		private int m_nSEChannel = -1;

		public override void OnPhaseStart()
		{
			base.OnPhaseStart();
			HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
		}

		//释放该技能(特效)
		public override void OnSpellFxStart()
		{
			//1. default fx
			base.OnSpellFxStart();
            //2. calculate position
            TSVector3 position = m_Owner.Position + m_Owner.Rotation * TSVector3.left;
            // The start point is one unit to the owner's left. An enemy mean replaces it, and the
            // own-team mean is then averaged in. For example, enemy mean (10,0,0) and own mean
            // (0,0,0) give (5,0,0) before the backward shift.
            BaseTeam enemyTeam = HUSingleton<TeamManager>.Instance.GetEnemyTeam(m_Owner);
            if (enemyTeam != null)
            {
                UTransform unityTranform = enemyTeam.GetMeanInfo();
                if (unityTranform != null)
                    position = unityTranform.position;
            }

            BaseTeam team = m_Owner.Team;
			if (team != null)
			{
				UTransform unityTranform=team.GetMeanInfo();
				if(unityTranform!=null)
					position = (position + unityTranform.position) / 2;
			}

			//calc center
			position += m_Owner.Rotation*TSVector3.back;
            //grid
			position = GridNavUtility.FindNearestWalkableGrid(position);
			// OnSpellStart reads this cached value, so this method must have run for the current
			// cast. Otherwise the summon appears at the previous spot or at zero.
			m_CachePosition = position;
            //3. buff fx
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0], false);
		}

		//召唤一个静止的类似陷阱的标记。在召唤物出现半圆形大范围效果，显示一个区域吧
		public override void OnSpellStart()
		{
			base.OnSpellStart();
			TSQuaternion orient = m_Owner.Rotation;
			TSVector3 position = TSVector3.zero;
            int nInvokedID = Config.ValueIntArray[0];
			// Config stores percents as integers, so 80 becomes 0.8.
			float nHpPercent = Config.ValueIntArray[1] * 0.01f;
			float nAtkPercent = Config.ValueIntArray[2] * 0.01f;
            int nLifeTime = Config.ValueIntArray[3];
            //set position
            position = m_CachePosition;
			//set orient
			Invoked invoked = HUSingleton<ActorManager>.Instance.CreateSummon(nInvokedID, m_Owner, nLifeTime, position, orient);
			// Cleanup finds and removes this summon by the Tag1 tag.
			invoked.Tag = EInvokedTag.Tag1;
			invoked.Attr.UpdateSysFightAttr(AttriType.血量, nHpPercent);
			invoked.Attr.UpdateSysFightAttr(AttriType.物理攻击, nAtkPercent);
			invoked.Attr.UpdateSysFightAttr(AttriType.魔法攻击, nAtkPercent);
			invoked.Attr.RefreshAttriData();
			invoked.OnLifeTimeFinishEvent += LifeTimeFinishHandler;
			invoked.Attr.EnableBuffStatus(EBuffStatus.ControllImmune);
			// The summon's own skill starts on cooldown for ValueFloatArray[2], rounded to an
			// integer.
			invoked.Skill.ForceStartCoolDown(MathUtility.RoundToInt(Config.ValueFloatArray[2]), true);
		}

        /// <summary>
        /// The blast waits ValueFloatArray[3], rounded, on the frame timer. The expiring summon is
        /// passed as user data and becomes the effect's anchor.
        /// </summary>
        protected void LifeTimeFinishHandler(Invoked invoked)
		{
			//delay to execute
			HUSingleton<FrameTimerManager>.Instance.Invoke(MathUtility.RoundToInt(Config.ValueFloatArray[3]), DoExportDamage, invoked);
		}

		protected void DoExportDamage(object userData)
		{
			Invoked invoked = userData as Invoked;
			if (invoked == null)
				return;
			//effect
			HUSingleton<EffectManager>.Instance.StartEffect(invoked, invoked, Config.EffectArray[1], false);
			// With FP.MaxValue as range, distance does not limit the search: every enemy character
			// or summon passing the filter is hurt and given the buff for ValueIntArray[4].
			List<Actor> units = HUSingleton<ActorManager>.Instance.FindActorsByRange(m_Owner, m_Owner.Position, FP.MaxValue, EUnitTargetTeam.Enemy, EUnitTargetType.Character|EUnitTargetType.Summon, false, ESelectFliter.Ignore_BeAttack_Enemy);
			for (int i = 0; i < units.Count; ++i)
			{
				HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, units[i], Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill);
				BuffStackData data = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, units[i], this, Config.BuffArray[0]);
				if (data != null)
				{
					data.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[4]);
				}
			}
			HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[1]);
        }

		protected override void Cleanup(ECleanupReason reason)
		{
			base.Cleanup(reason);
			switch (reason)
			{
				case ECleanupReason.Death:
				case ECleanupReason.Settlement:
				case ECleanupReason.Other:
				{
					m_Owner.CleanupChild(EInvokedTag.Tag1);
					HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoExportDamage);
				}
				break;
			}
			if (m_nSEChannel >= 0)
			{
				HUSingleton<AudioManager>.Instance.Stop(m_nSEChannel, Config.SoundArray[0]);
				m_nSEChannel = -1;
			}
		}
    }
}
