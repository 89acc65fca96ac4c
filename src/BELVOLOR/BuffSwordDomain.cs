/*
 * Area-damage buff that hits once when a stack starts and again on every interval key frame, both
 * times through ProcessDamage. The shape comes from a geometry template looked up by the ID in
 * nExtraValue1. Targets are searched from the stack's source. The final-damage hook is overridden
 * to return 0, which the stack description lists as 免疫伤害.
 */
using TrueSync;
using MMLib;

namespace BELVOLOR
{
    public class BuffSwordDomain : BaseBuff
    {
        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);

            // Hitting on start makes the first damage land at once instead of one interval later.
            ProcessDamage(buffStackData);
        }

        protected override void OnIntervalKeyFrame(BuffStackData buffStackData)
        {
            base.OnIntervalKeyFrame(buffStackData);

            ProcessDamage(buffStackData);
        }

        private void ProcessDamage(BuffStackData buffStackData)
        {
            int targetArea = buffStackData.GetExtraParam(EStackIntParam.nExtraValue1);
            GeometryAreaInfoTemplate info = HUSingleton<GeometryAreaDataProvider>.Instance.GetInfoTemplate(targetArea);
            // Every actor FindActorsByArea returns for the source is hit; no further team filter
            // is applied here.
            var enemies = HUSingleton<ActorManager>.Instance.FindActorsByArea(buffStackData.Source, info);

            EHurtType hurtType = (EHurtType)buffStackData.GetExtraParam(EStackIntParam.nHurtTypeValue);
            int pct = buffStackData.GetExtraParam(EStackIntParam.nHurtPercent);
            int effctID1 = buffStackData.GetExtraParam(EStackIntParam.nExtraValue2);
            foreach (var item in enemies)
            {
                HUSingleton <DamageManager>.Instance.DoHurt(buffStackData.Source, item, pct, hurtType, EHurtBy.Buff);
                // The hit effect is optional: an ID of zero or less skips it. It is credited to
                // the source, not the owner.
                if (effctID1 > 0)
                {
                    HUSingleton<EffectManager>.Instance.StartEffect(buffStackData.Source, item, effctID1);
                }
            }
        }

        /// <summary>
        /// Returns 0 whatever the caster, type or amount; the stack description reports this as
        /// damage immunity.
        /// </summary>
        public override int OnTakeDamageFinnal(Actor caster, Actor target, int nFinalHurtValue, EHurtType hurtType, EHurtBy hurtBy)
        {
            return 0;
        }

        public override string ToDescription()
        {
            return "特殊-剑域空间 效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            return string.Format(
                "造成 {0}% 的 {1} 伤害;免疫伤害",
                stackData.GetExtraParam(EStackIntParam.nHurtPercent),
                (EHurtType)stackData.GetExtraParam(EStackIntParam.nHurtTypeValue));
        }
    }
}
