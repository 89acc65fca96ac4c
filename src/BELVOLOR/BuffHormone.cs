/*
 * Damage-relief buff that also raises attack speed and swaps the owner's shared materials while it
 * is active. Start and stop each call the base first and then apply mirrored changes. They use the
 * same stack parameter, so every stack's adjustment is undone when it stops.
 */
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
    public class BuffHormone : BuffReceiveDamageReliefSkill
    {
        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);
            // Uses the stack's nExtraAttackSpeed value, which SkillHormone writes when it applies
            // the buff.
            m_Owner.Attr.SetAttribute(AttriType.额外攻击速度, buffStackData.GetExtraParam(EStackIntParam.nExtraAttackSpeed), 0);

            ChangeMaterial(true);
        }
        protected override void OnStopBuffInternal(BuffStackData buffStackData)
        {
            base.OnStopBuffInternal(buffStackData);
            // Passes the negated value of the same stack parameter, mirroring the call in
            // OnStartBuffInternal.
            m_Owner.Attr.SetAttribute(AttriType.额外攻击速度, -buffStackData.GetExtraParam(EStackIntParam.nExtraAttackSpeed), 0);

            ChangeMaterial(false);
        }

        /// <summary>
        /// true on start and false on stop, forwarded with the owner and CacheMaterial to
        /// ActorManager.ChangeSharedMaterials.
        /// </summary>
        public void ChangeMaterial(bool bStartBuff)
        {
            HUSingleton<ActorManager>.Instance.ChangeSharedMaterials(bStartBuff, m_Owner, CacheMaterial);
        }

        public override string ToDescription()
        {
            return "特殊-激素 效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            // Prefixes the attack-speed value to the base damage-relief description of the same
            // stack.
            var describe = $"提升攻速{stackData.GetExtraParam(EStackIntParam.nExtraAttackSpeed)}, {base.ToDescription(stackData)}";
            return describe;
        }

        /// <summary>
        /// Two material asset paths handed to ChangeSharedMaterials on every start and stop.
        /// </summary>
        protected string[] CacheMaterial = new string[]
        {
 	        "Assets/PeltaZa_Resources/Projects/GameFxs/Texture/Materials/raodao.mat",
            "Assets/PeltaZa_Resources/Projects/GameFxs/Texture/Materials/liangbian.mat",
        };
    }
}
