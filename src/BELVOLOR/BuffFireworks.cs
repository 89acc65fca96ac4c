/*
 * Deals area damage around the buff's owner once when a stack starts and again on each interval
 * keyframe, using settings stored on that stack. Damage is credited to the stack's Source, so the
 * buff carrier serves only as the centre of the area. SkillFireworks writes the stack keys this
 * buff reads.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 火花缠绕
    /// </summary>
    public class BuffFireworks : BaseBuff
    {
        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);
            ProcessDamage(buffStackData);
        }

        protected override void OnIntervalKeyFrame(BuffStackData buffStackData)
        {
            base.OnIntervalKeyFrame(buffStackData);
            ProcessDamage(buffStackData);
        }

        /// <summary>
        /// Reads the hurt type, percent, radius and an optional hit effect id from the stack, then
        /// hurts each enemy hero, monster or summon found within that radius of the owner. An
        /// effect id of zero or less skips the visual.
        /// </summary>
        private void ProcessDamage(BuffStackData buffStackData)
        {
            var nHurtType = (EHurtType)buffStackData.GetExtraParam(EStackIntParam.nHurtTypeValue);
            var nHurtPercent = buffStackData.GetExtraParam(EStackIntParam.nHurtPercent);
            var fRange = MathUtility.Round2Float(buffStackData.GetExtraParam(EStackFloatParam.fExtraValue1));
            var nFx = buffStackData.GetExtraParam(EStackIntParam.nExtraValue1);

            var allTarget = HUSingleton<ActorManager>.Instance.FindActorsByRange(m_Owner, m_Owner.Position, fRange
                , EUnitTargetTeam.Enemy, EUnitTargetType.Hero | EUnitTargetType.Monster | EUnitTargetType.Invoked, false, ESelectFliter.Ignore_BeAttack_Enemy);
            foreach (var item in allTarget)
            {
                HUSingleton<DamageManager>.Instance.DoHurt(buffStackData.Source, item, nHurtPercent, nHurtType, EHurtBy.Buff);
                if (nFx > 0)
                    _ = HUSingleton<EffectManager>.Instance.StartEffect(buffStackData.Source, item, nFx);
            }
        }

        public override string ToDescription()
        {
            return "特殊-火焰缠绕 效果";
        }

        /// <summary>
        /// Uses the same stack keys as ProcessDamage, so the text shows the applied radius, percent
        /// and hurt type.
        /// </summary>
        public override string ToDescription(BuffStackData stackData)
        {
            return string.Format("对附近敌人（半径{0}米）每秒造成{1}%的{2}的伤害"
                            , MathUtility.Round2Float(stackData.GetExtraParam(EStackFloatParam.fExtraValue1))
                            , stackData.GetExtraParam(EStackIntParam.nHurtPercent)
                            , (EHurtType)stackData.GetExtraParam(EStackIntParam.nHurtTypeValue));
        }
    }
}
