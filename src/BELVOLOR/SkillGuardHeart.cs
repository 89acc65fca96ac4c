/*
 * Passive with two triggers, both subscribed on activate and removed on deactivate. At battle
 * start it gives every actor in the area BuffArray[0] for ValueIntArray[0], and links each stack
 * to the whole list found. Whenever an allied hero's skill moves from PreSpell to Channeling, that
 * hero receives BuffArray[1] with a damage value derived from its magic resist.
 */
using MMLib;

namespace BELVOLOR
{
    //#技能-守护之心
    public class SkillGuardHeart : BaseSkill
	{
		protected System.Collections.Generic.List<Actor> m_LinkedTargets = new System.Collections.Generic.List<Actor>(5);
		protected bool m_bAddControllImmuneState = false;

        public override void OnActivate()
		{
			base.OnActivate();

            // These are global events, so the handlers see every actor, not just the owner.
            MMLib.HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent += GameplayMsgHandler;
            MMLib.HUSingleton<ActorManager>.Instance.OnSkillPhaseChangeEvent += SkillPhaseChangeHandler;
        }

		public override void OnDeactivate()
		{
			base.OnDeactivate();

            MMLib.HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
            MMLib.HUSingleton<ActorManager>.Instance.OnSkillPhaseChangeEvent -= SkillPhaseChangeHandler;
        }

        public void GameplayMsgHandler(EGamplayMsg msg)
        {
            if (msg != EGamplayMsg.BattleStart)
            {
                return;
            }
            System.Collections.Generic.List<Actor> needBuffTargets = MMLib.HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, this.Config.AreaData);

            foreach (Actor target in needBuffTargets)
            {
                BuffStackData stackData1 = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, this.Config.BuffArray[0]);
                if (stackData1 != null)
                {
                    stackData1.SetExtraParam(EStackIntParam.nLifeTime, this.Config.ValueIntArray[0]);
                    // The list passed in includes the target itself along with the others found in
                    // the area.
                    stackData1.AddLinkedTargets(needBuffTargets);
                }
            }
        }

        protected void SkillPhaseChangeHandler(Actor target, BaseSkill skill, ESkillState from, ESkillState to)
        {
            if (target.UnitTargetType != EUnitTargetType.Hero)
            {
                return;
            }
            // Only heroes in the owner's camp qualify, which includes the owner if it is a hero.
            if (m_Owner.CampType != target.CampType)
            {
                return;
            }

            if (from == ESkillState.PreSpell && to == ESkillState.Channeling)
            {
                BuffStackData stackData2 = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, this.Config.BuffArray[1]);
                if (stackData2 != null)
                {
                    // For example, MagicResist 80 with ValueIntArray[1] = 50 gives 80 × 50 × 0.01
                    // = 40.
                    int nDamageValue = MathUtility.RoundToInt(target.Attr.MagicResist * this.Config.ValueIntArray[1] * 0.01f);
                    stackData2.SetExtraParam(EStackIntParam.nDamageValue, nDamageValue);
                    stackData2.SetExtraParam(EStackIntParam.nLifeTime, 0);
                    stackData2.SetExtraParam(EStackIntParam.nExtraValue2, 5);
                }
            }
        }

    }
}
