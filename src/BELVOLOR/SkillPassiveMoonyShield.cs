/*
 * Passive skill that watches HP changes of every non-invoked actor in the owner's camp. The first
 * time one drops to ValueIntArray[0] percent of max HP or below, it gets a buff with
 * fDamageModifyRatio of ValueIntArray[1] percent for ValueIntArray[2], and its debuffs are
 * strongly dispelled. m_TriggerActorList records which actors have been served, so each is served
 * once until a Cleanup with a reason other than BeBreak clears the set.
 */
using System.Collections.Generic;
using TrueSync;

namespace BELVOLOR
{

	/*
	 * 月盾:【月盾 - 1】%的我方单位生命<【月盾 - 1】%时，对其赋予一个持续【月盾 - 3】秒的【月盾 - 2】%减伤 
	 */

	public class SkillPassiveMoonyShield : BaseSkill
	{
		protected HashSet<Actor> m_TriggerActorList = new HashSet<Actor>();

		public override void OnActivate()
		{
			base.OnActivate();
			ActorManager.Instance.OnChangeHPEvent += ChangeHPHandler;
		}

		public override void OnDeactivate()
		{
			base.OnDeactivate();
			ActorManager.Instance.OnChangeHPEvent -= ChangeHPHandler;
		}

		protected void ChangeHPHandler(Actor actor)
		{
			if (m_Owner.IsLogicDeath())
				return;

			if (m_Owner.CampType != actor.CampType)
				return;

			if (actor.UnitTargetType == EUnitTargetType.Invoked)
				return;

			if (m_TriggerActorList.Contains(actor))
				return;

			// Example: MaxHP 2000 and ValueIntArray[0] of 30 give a threshold of 600 HP.
			if (actor.Attr.HP <= actor.Attr.MaxHP * Config.ValueIntArray[0] * 0.01f)
			{
				BuffStackData buffStackData = BuffManager.Instance.AddBuffBySkill(m_Owner, actor, this, Config.BuffArray[0]);
				if (buffStackData != null)
				{
					buffStackData.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[1] * 0.01f);
					buffStackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
				}

				// The actor is recorded even when the buff was not added, so a failed add is never
				// retried.
				m_TriggerActorList.Add(actor);

				//驱散debuff
				actor.Buff.StrongDispelBuffByStatus(EBuffStatus.Debuff);
			}
		}

		protected override void Cleanup(ECleanupReason reason)
		{
			if (reason == ECleanupReason.BeBreak)
				return;

			m_TriggerActorList.Clear();
		}
	}
}
