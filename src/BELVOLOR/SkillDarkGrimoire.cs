/*
 * While active, the skill listens for game start and for any actor entering a skill phase. At game
 * start it gives actors in the configured area BuffArray[0] as a flat modifier of ValueIntArray[2]
 * on the attribute type held in ValueIntArray[3]. Later, when a non-summon actor of another camp
 * enters the phase of a skill that can target a unit, a percent roll against ValueIntArray[0] adds
 * ValueIntArray[1] energy to the owner's team.
 */
namespace BELVOLOR
{
    using TrueSync;
    using MMLib;

    /// <summary>
    /// 黑暗魔典
    /// 开场为范围内的单位增加属性，敌方单位释放指向单位的技能时，按机率为己方队伍增加能量
    /// </summary>
    public class SkillDarkGrimoire : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            HUSingleton<ActorManager>.Instance.OnEnterSkillPhaseEvent += this.OnEnterSkillPhase;
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent += this.GameplayMsgHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            HUSingleton<ActorManager>.Instance.OnEnterSkillPhaseEvent -= this.OnEnterSkillPhase;
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent -= this.GameplayMsgHandler;
        }

        protected void GameplayMsgHandler(EGamplayMsg msg)
        {
            if (msg != EGamplayMsg.Enter_GS_GameStart)
            {
                return;
            }

            foreach (var target in HUSingleton<ActorManager>.Instance.FindActorsByArea(this.m_Owner, this.Config.AreaData))
            {
                var buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, target, this, this.Config.BuffArray[0]);
                if (buffStackData != null) 
                {
                    // Flat value with a ratio of 0, the reverse of SkillBloodthirstyGod's
                    // ratio-only buff.
                    buffStackData.SetExtraParam(EStackIntParam.nAttrModifyValue, this.Config.ValueIntArray[2]);
                    buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0f);
                    buffStackData.SetExtraParam(EStackIntParam.nAttrTypeValue, this.Config.ValueIntArray[3]);
                    buffStackData.SetExtraParam(EStackIntParam.nLifeTime, 0);   
                }
            }
        }

        private void OnEnterSkillPhase(Actor actor, BaseSkill skill)
        {
            if (this.m_Owner.IsLogicDeath())
            {
                return;
            }

            if (actor == null)
            {
                return;
            }

            // Skills cast by summons never grant energy.
            if (actor.UnitTargetType == EUnitTargetType.Invoked)
            {
                return;
            }

            if (skill == null)
            {
                return;
            }

            if (!skill.Config.SkillBehavior.ContainsBit((int)ESkillBehavior.可以指向单位目标))
            {
                return;
            }

            // The same camp means an ally or the owner itself, so only casts by the other side
            // count.
            if (this.m_Owner.CampType == actor.CampType)
            {
                return;
            }

            // Example: ValueIntArray[0] of 30 passes for about 30 out of every 100 qualifying
            // casts.
            if (RandomMaker.FrameRandomer.FastRand(0, 100) < this.Config.ValueIntArray[0])
            {
                this.m_Owner.Team.AddEnergy(this.Config.ValueIntArray[1]);
            }
        }
    } 
}
