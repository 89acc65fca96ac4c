/*
 * Reacts to three global events. It counts, per child, the Enter and Exit messages its owner sends
 * about its own children. The first Enter adds a damage buff and puts the child's SkillTotem in
 * plus mode, and the last Exit undoes both. When a same-camp non-summon actor dies, it asks the
 * owner's SkillInvokeHealTotem to spawn a Tag2 totem one unit ahead of the body. Counters reset
 * when a phase begins.
 */
using System.Collections.Generic;
using MMLib;
namespace BELVOLOR
{
    /*技能名称:心灵掌摔*/
    public class SkillPsychicMastery : BaseSkill
    {
		/// <summary>
		/// Enter messages minus Exit messages for each of this owner's children. A child's bonus is
		/// applied on its step from 0 to 1 and removed on its step from 1 to 0.
		/// </summary>
		protected Dictionary<Actor, int> m_InsideCounter = new Dictionary<Actor, int>();

        //激活被动技能。
        public override void OnActivate()
        {
            base.OnActivate();
			// OnDeactivate removes each of these subscriptions. A handler left attached would keep
			// running after deactivation.
			HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent += GameplayMsgHandler;
			HUSingleton<ActorManager>.Instance.OnCharacterMsgEvent += HandleCharacterMsg;
			HUSingleton<ActorManager>.Instance.OnActorDeathEvent += OnActorDeathHandler;
		}

		//取消激活被动技能。
		public override void OnDeactivate()
        {
            base.OnDeactivate();
			HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
			HUSingleton<ActorManager>.Instance.OnCharacterMsgEvent -= HandleCharacterMsg;
			HUSingleton<ActorManager>.Instance.OnActorDeathEvent -= OnActorDeathHandler;
		}

		public void GameplayMsgHandler(EGamplayMsg msg)
		{
			if (msg != EGamplayMsg.PhaseBeginInit)
				return;
			m_InsideCounter.Clear();
		}

		protected void HandleCharacterMsg(Actor sender, Actor target, ECharacterMessage msg)
		{
			if (!m_Owner.IsChild(target))
				return;
			if (m_Owner != sender)
				return;
			// TryGetValue leaves the count at 0 for a child not seen before.
			m_InsideCounter.TryGetValue(target, out int nInsideCounter);
			if (msg == ECharacterMessage.IllusionOfLightEnter)
			{
				//trigger once
				if (nInsideCounter == 0)
				{
					BuffStackData data = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
					if (data != null)
					{
						// ValueIntArray[0] is a percent, e.g. 20 gives a ratio of 0.2.
						data.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[0]*0.01f);
						data.SetExtraParam(EStackIntParam.nLifeTime, 0);
					}
					//try trigger plus impact for totem
					SkillTotem totem = target.Skill.GetEquipSkill<SkillTotem>();
					if (totem != null)
					{
						totem.TriggerPlusImpact(Config.ValueIntArray[1]);
					}
				}
				// Trace: Enter, Enter, Exit moves the count 0→1→2→1. Only the first step added the
				// buff, so it stays until the count falls from 1 to 0.
				m_InsideCounter[target] = nInsideCounter + 1;
			}
			else if (msg == ECharacterMessage.IllusionOfLightExit)
			{
				//trigger once
				if (nInsideCounter == 1)
				{
					//remove buff
					target.Buff.RemoveBuff(Config.BuffArray[0]);
					//try trigger normal impact for totem
					SkillTotem totem = target.Skill.GetEquipSkill<SkillTotem>();
					if (totem != null)
					{
						totem.TriggerNormalImpact();
					}
				}
				m_InsideCounter[target] = nInsideCounter - 1;
			}
		}

		protected void OnActorDeathHandler(Actor actor)
		{
			if (m_Owner.IsLogicDeath())
				return;
			// Deaths of summons are ignored, so dying totems never spawn further totems.
			if (actor.UnitTargetType == EUnitTargetType.Invoked)
				return;
			if (actor.CampType != m_Owner.CampType)
				return;
			SkillInvokeHealTotem invokeHealTotem = m_Owner.Skill.GetEquipSkill<SkillInvokeHealTotem>();
			if (invokeHealTotem != null)
			{
				invokeHealTotem.TriggerImpact(actor.Position + actor.Rotation * TrueSync.TSVector3.forward, EInvokedTag.Tag2);
			}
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
					m_Owner.CleanupChild(EInvokedTag.Tag2);
				}
				break;
			}
		}
    }
}
