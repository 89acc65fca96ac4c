/*
 * Spawns totem summons after a short delay at a chosen spot. OnPhaseStart picks a random walkable
 * point near the owner's team, and OnSpellStart passes it to TriggerImpact with Tag1.
 * TriggerImpact plays a marker effect and schedules InvokeTotemInternal on the frame timer, with a
 * pooled CacheEntity carrying the position and tag. TriggerImpact is public; SkillPsychicMastery
 * calls it with Tag2 when an ally dies.
 */
using System.Collections.Generic;
using MMLib;
using TrueSync;
using UnityEngine;
namespace BELVOLOR
{
    /*技能名称:召唤生息图腾*/
    public class SkillInvokeHealTotem : BaseSkill
    {
		protected List<Invoked> m_CacheInvokedList = new List<Invoked>(8);
		protected TSVector3 m_CachePosition = TSVector3.zero;
		protected HUClassObjectPool<CacheEntity> m_CacheInvokeEntityPool = new HUClassObjectPool<CacheEntity>(3);
		protected class CacheEntity
		{
			public TSVector3 Position;
			public EInvokedTag Tag;
		}

		public override void OnPhaseStart()
		{
			base.OnPhaseStart();
			CalculatePosition();
            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

		protected void CalculatePosition()
		{
			//calculate actor position
			TSVector3 position = m_Owner.Position + m_Owner.Rotation * TSVector3.forward;
			// The default point is one unit ahead of the owner, replaced by the team's mean when
			// the team reports one. The point is then moved randomly within a ValueFloatArray[0]
			// by ValueFloatArray[1] rectangle and snapped to the grid.
			BaseTeam team = m_Owner.Team;
			if (team != null)
			{
				UTransform unityTransForm = team.GetMeanInfo();
				if(unityTransForm!=null)
					position = unityTransForm.position;
			}
			//make a random pos
			position = MathUtility.GetRandomPosInsideRectangle(position, Config.ValueFloatArray[0], Config.ValueFloatArray[1]);
			//checkedposition find nearest grid
			position = GridNavUtility.FindNearestWalkableGrid(position);
			//store position
			m_CachePosition = position;
		}
		//释放该技能
		public override void OnSpellStart()
		{
			base.OnSpellStart();
			TriggerImpact(m_CachePosition, EInvokedTag.Tag1);
		}

		protected void InvokeTotemInternal(object userData)
		{
			CacheEntity cacheData = userData as CacheEntity;
			// Nothing is spawned if the timer hands back anything other than a CacheEntity.
			if (cacheData == null)
				return;
			TSVector3 position = cacheData.Position;
			EInvokedTag tag = cacheData.Tag;
			TSQuaternion orient = m_Owner.Rotation;
			int nInvokedID = Config.ValueIntArray[0];
			// Integer percents from config, e.g. 50 becomes 0.5.
			float nHpPercent = Config.ValueIntArray[1] * 0.01f;
			float nAtkPercent = Config.ValueIntArray[2] * 0.01f;
			int nLifeTime = Config.ValueIntArray[3];

			Invoked invoked = HUSingleton<ActorManager>.Instance.CreateSummon(nInvokedID, m_Owner, nLifeTime, position, orient);
			invoked.Tag = tag;
			invoked.Attr.UpdateSysFightAttr(AttriType.血量, nHpPercent);
			invoked.Attr.UpdateSysFightAttr(AttriType.物理攻击, nAtkPercent);
			invoked.Attr.UpdateSysFightAttr(AttriType.魔法攻击, nAtkPercent);
			invoked.Attr.RefreshAttriData();
			invoked.Attr.EnableBuffStatus(EBuffStatus.ControllImmune);
		}

		//trigger a totem impact
		public void TriggerImpact(TSVector3 position, EInvokedTag invokedTag)
		{
			CacheEntity cacheData = m_CacheInvokeEntityPool.Spawn(true);
			cacheData.Position = position;
			cacheData.Tag = invokedTag;
			HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, position, Config.EffectArray[0]);
			//delay to invoke
			HUSingleton<FrameTimerManager>.Instance.Invoke(MathUtility.RoundToInt(Config.ValueFloatArray[2]), InvokeTotemInternal, cacheData);
		}

		protected override void Cleanup(ECleanupReason reason)
		{
			base.Cleanup(reason);
			// Pending spawns are cancelled for every reason, while Tag1 totems are destroyed only
			// for the listed reasons. SkillPsychicMastery's Cleanup removes Tag2 totems.
			HUSingleton<FrameTimerManager>.Instance.CancelInvoke(InvokeTotemInternal);
			switch (reason)
			{
				case ECleanupReason.Death:
				case ECleanupReason.Settlement:
				case ECleanupReason.Other:
				{
					//destroy invoke
					m_Owner.CleanupChild(EInvokedTag.Tag1);
				}
				break;
			}
        }
    }
}
