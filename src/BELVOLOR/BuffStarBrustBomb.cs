/*
 * Delayed burst buff: nothing happens while a stack runs. When the stack stops, the owner's
 * position becomes the centre of a circular hit on the source's enemies. Every parameter is read
 * from the stack at stop time, so whoever adds it must fill these slots; SkillFrostStarBurst
 * writes exactly these ones. Each enemy in range takes percent damage, rolls separately for a
 * freeze buff, and gets the hit effect.
 */
using TrueSync;
using MMLib;

namespace BELVOLOR
{
    public class BuffStarBrustBomb : BaseBuff
    {
        protected override void OnStopBuffInternal(BuffStackData buffStackData)
        {
            base.OnStopBuffInternal(buffStackData);

            int hurtPercent = buffStackData.GetExtraParam(EStackIntParam.nHurtPercent);
            EHurtType hurtType = (EHurtType)buffStackData.GetExtraParam(EStackIntParam.nHurtTypeValue);
            int effectID = buffStackData.GetExtraParam(EStackIntParam.nExtraValue1);
            // The range is a float slot converted to FP. Heroes, creeps and buildings are
            // gathered, and team relation is judged from the stack's source rather than from the
            // owner.
            float skillRange = buffStackData.GetExtraParam(EStackFloatParam.fExtraValue1);
            int chance = buffStackData.GetExtraParam(EStackIntParam.nExtraValue2);
            int frozenLifeTime = buffStackData.GetExtraParam(EStackIntParam.nExtraValue3);
            int frozenBuffID = buffStackData.GetExtraParam(EStackIntParam.nExtraValue4);
            //同时对范围内的敌人造成伤害和概率添加冰冻(不被阻挡英雄)
            System.Collections.Generic.List<Actor> attackActors = HUSingleton<ActorManager>.Instance.FindActorsByRange(
                buffStackData.Source, m_Owner.Position, (FP)skillRange, EUnitTargetTeam.Enemy,
                EUnitTargetType.Hero | EUnitTargetType.Creep | EUnitTargetType.Building,
                false, ESelectFliter.Ignore_BeAttack_Enemy);
            foreach (Actor actor in attackActors)
            {                
                HUSingleton<DamageManager>.Instance.DoHurt(buffStackData.Source, actor, hurtPercent, hurtType, EHurtBy.Buff);
                // chance is a percent compared with FastRand(0, 100). The freeze lifetime is
                // written only when the add succeeds.
                if (RandomMaker.FrameRandomer.FastRand(0, 100) < chance)
                {
                    BuffStackData bs = HUSingleton<BuffManager>.Instance.AddBuffBySkill(buffStackData.Source, actor, buffStackData.SourceSkill, frozenBuffID);
                if(bs!=null) {
                    bs.SetExtraParam(EStackIntParam.nLifeTime, frozenLifeTime);}
                }
                // The effect plays on each enemy hit.
                if (effectID > 0)
                {
                    HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, actor, effectID);
                }
            }
        }
    }
}
