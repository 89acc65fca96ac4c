/*
 * Area damage buff: when a stack starts and on each interval key frame it applies the base
 * attribute change, then damages every actor found in a geometry area around the stack's source.
 * The area id, hurt type, hurt percent and hit effect all come from the stack's extra params, so
 * whatever adds the buff must fill them in before it starts.
 */
using System.Collections.Generic;

namespace BELVOLOR
{
    // 圣光护盾-buff逻辑
    public class BuffGodLightShield : BuffAttributeModify
    {
        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);
            this.ProcessDamage(buffStackData);
        }

        protected override void OnIntervalKeyFrame(BuffStackData buffStackData)
        {
            base.OnIntervalKeyFrame(buffStackData);
            this.ProcessDamage(buffStackData);
        }

        private void ProcessDamage(BuffStackData buffStackData)
        {
            // nExtraValue1 holds the area template id and nExtraValue2 the hit effect id;
            // nHurtTypeValue is stored as an int and cast back to EHurtType.
            int areaId = buffStackData.GetExtraParam(EStackIntParam.nExtraValue1);
            GeometryAreaInfoTemplate infoTemplate = MMLib.HUSingleton<GeometryAreaDataProvider>.Instance.GetInfoTemplate(areaId);
            List<Actor> enemyFriendActorByArea = MMLib.HUSingleton<ActorManager>.Instance.FindActorsByArea(buffStackData.Source, infoTemplate);
            EHurtType hurtType = (EHurtType)buffStackData.GetExtraParam(EStackIntParam.nHurtTypeValue);
            int hurtPercent = buffStackData.GetExtraParam(EStackIntParam.nHurtPercent);
            int hitEffectID = buffStackData.GetExtraParam(EStackIntParam.nExtraValue2);
            for (int i = 0; i < enemyFriendActorByArea.Count; i++)
            {
                Actor target = enemyFriendActorByArea[i];
                MMLib.HUSingleton<DamageManager>.Instance.DoHurt(buffStackData.Source, target, hurtPercent, hurtType, EHurtBy.Buff, "None");
                // A hit effect id of zero or less plays no effect, but the damage above is still
                // dealt.
                if (hitEffectID > 0)
                {
                    MMLib.HUSingleton<EffectManager>.Instance.StartEffect(buffStackData.Source, target, hitEffectID);
                }
            }
        }
    }
}
