/*
 * Can be cast only while the configured area holds at least one actor, and offers the AI's
 * tendency targets unchanged as its potential targets. On spell start, each entry in m_Targets
 * goes through TriggerImpact, which SkillPassivePoisonTouch also calls directly for a single
 * attacker. TriggerImpact adds buffs from BuffArray[0], [1] and [2], all lasting ValueIntArray[1].
 * The second carries the skill's hurt percent and type, and the third a negative ratio of
 * ValueIntArray[0] percent.
 */
using System.Collections.Generic;

namespace BELVOLOR
{
    /// <summary>
    /// 潜藏的有毒尖刺, TargetTypePriority 可以配置 召唤列表 战棋IDList
    /// </summary>
    public class SkillPoisonousFanghua : BaseSkill
    {
        protected override bool CastSpecialCondition()
        {
            return MMLib.HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, Config.AreaData).Count > 0;
        }

        public override List<Actor> FindPotentialTargetsForAI(List<Actor> tendencyTargets)
        {
            // Returns the same member list on every call, refilled from tendencyTargets, so
            // callers should not hold it across calls.
            ExtensionUtility.ClearAndClone(m_PotentialTargetList, tendencyTargets);

            return m_PotentialTargetList;
        }

        public override void OnPhaseStart()
        {
            base.OnPhaseStart();

            MMLib.HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();

        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            int count = m_Targets.Count;
            for (int i = 0; i < count; i++)
            {
                Actor target = m_Targets[i];
                TriggerImpact(target);
            }
        }

        /// <summary>
        /// 触发 毒 效果
        /// </summary>
        public void TriggerImpact(Actor target)
        {
            // TriggerImpact can run outside a cast, so it reads only the config and the given
            // target, never m_Targets.
            int nLifeTime = Config.ValueIntArray[1];

            // 种子
            BuffStackData buffData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
            if (buffData != null)
            {
                buffData.SetExtraParam(EStackIntParam.nLifeTime, nLifeTime);
            }

            // 改成 反胃 持续一段时间
            buffData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[1]);
            if (buffData != null)
            {
                buffData.SetExtraParam(EStackIntParam.nLifeTime, nLifeTime);

                buffData.SetExtraParam(EStackIntParam.nHurtPercent, Config.SkillHurtPercent);
                buffData.SetExtraParam(EStackIntParam.nHurtTypeValue, (int)Config.HurtType);
            }

            // 减速
            buffData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[2]);
            if (buffData != null)
            {
                buffData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                // For example, a ValueIntArray[0] of 30 gives -0.3.
                buffData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, -Config.ValueIntArray[0] * 0.01f);
                buffData.SetExtraParam(EStackIntParam.nLifeTime, nLifeTime);
            }
        }
    }
}
