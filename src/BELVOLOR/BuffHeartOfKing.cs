/*
 * Damage-relief buff whose stacks fold into one and also grant control immunity. Starting a stack
 * enables ControllImmune by the amount in nExtraValue2. Stopping a stack disables it by the same
 * amount, so each start is balanced by its stop. When the last stack ends, the buff plays an
 * optional rear effect and raises ShieldBroken.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 守护之心buff：减伤并免疫控制，层数耗尽时通知护盾破碎。
    /// </summary>
    public class BuffHeartOfKing : BuffReceiveDamageRelief
    {
        public override EEffectArrangement EffectArrangement()
        {
            return EEffectArrangement.Fold;
        }

        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);

            int addition = buffStackData.GetExtraParam(EStackIntParam.nExtraValue2);
            Owner.Attr.EnableDynamicBuffStatus(EBuffStatus.ControllImmune, addition);
        }

        protected override void OnStopBuffInternal(BuffStackData buffStackData)
        {
            base.OnStopBuffInternal(buffStackData);

            // StackCount is read after the base stop has run. Only when it is zero or below do the
            // rear effect and ShieldBroken fire; earlier stops only lift their own share of
            // immunity.
            if (StackCount <= 0)
            {
                int rearEffectID = buffStackData.GetExtraParam(EStackIntParam.nExtraValue1);
                // An ID of zero or less means no rear effect is configured.
                if (rearEffectID > 0)
                {
                    HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, rearEffectID);
                }
                NotifySkillBuffEvent(EBuffEvent.ShieldBroken, null);
            }

            int addition = buffStackData.GetExtraParam(EStackIntParam.nExtraValue2);
            Owner.Attr.DisableDynamicBuffStatus(EBuffStatus.ControllImmune, addition);
        }

        public override string ToDescription()
        {
            return "特殊-守护之心 效果";
        }
    }
}
