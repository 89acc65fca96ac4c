/*
 * While this buff is active, the owner's shared materials are swapped to the cached material set,
 * and hits the owner takes are watched. Start turns the swap on and stop turns it off. Each hit
 * that passes the filters makes every non-stopped stack add another buff. That buff has the owner
 * as caster and the attacker as target. The new buff's ID, hurt type, hurt percent and lifetime
 * all come from the stack's extra params.
 */
using MMLib;
using System;

namespace BELVOLOR
{
    /// <summary>
    /// 异域药水·甲
    /// </summary>
    public class BuffMagicPosionShell : BaseBuff
    {
        /// <summary>
        /// The same array is passed to ChangeSharedMaterials on start and on stop, so the revert
        /// names exactly the materials the swap applied.
        /// </summary>
        protected string[] CacheMaterial = new string[] { "Assets/PeltaZa_Resources/Projects/GameFxs/Texture/Materials/guai_2_5.mat" };

        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);
            ActorManager.Instance.ChangeSharedMaterials(true, m_Owner, CacheMaterial);
        }

        protected override void OnStopBuffInternal(BuffStackData buffStackData)
        {
            base.OnStopBuffInternal(buffStackData);
            ActorManager.Instance.ChangeSharedMaterials(false, m_Owner, CacheMaterial);
        }

        protected override void RegisterEventsInternal()
        {
            m_Owner.OnHurtDamageEvent += OnHurtDamageHandler;
        }

        protected override void UnregisterEventsInternal()
        {
            m_Owner.OnHurtDamageEvent -= OnHurtDamageHandler;
        }

        private void OnHurtDamageHandler(int nDamage, EHurtBy hurtBy, Actor attacker, HurtEventMsg msg)
        {
            // Damage dealt by buffs never triggers a reaction.
            if (hurtBy == EHurtBy.Buff)
            {
                return;
            }

            if (msg.DamageBehabiour.Contains(EDamageBehaviour.Passive))
            {
                return;
            }

            if (IgnoreImpactByDamageBehaviour(msg))
            {
                return;
            }

            // A null stack list counts as zero stacks, so the handler does nothing.
            int nCount = m_BuffStackDataList == null ? 0 : m_BuffStackDataList.Count;
            for (int i = 0; i < nCount; ++i)
            {
                BuffStackData buffStackData = m_BuffStackDataList[i];
                if (buffStackData.bStop)
                {
                    continue;
                }

                // nExtraValue1 holds the ID of the buff to add and nExtraValue2 its lifetime; the
                // lifetime is stored under nLifeTime on the new stack.
                int nBuffData = buffStackData.GetExtraParam(EStackIntParam.nExtraValue1);
                int nHurtTypeValue = buffStackData.GetExtraParam(EStackIntParam.nHurtTypeValue);
                int nHurtPercent = buffStackData.GetExtraParam(EStackIntParam.nHurtPercent);
                int nLifeTime = buffStackData.GetExtraParam(EStackIntParam.nExtraValue2);

                // The owner is the caster and the attacker is the target. One buff is added per
                // live stack, so two non-stopped stacks put two buffs on the attacker for a single
                // hit.
                BuffStackData addData = BuffManager.Instance.AddBuffBySkill(m_Owner, attacker, buffStackData.SourceSkill, nBuffData);
                if (addData != null)
                {
                    addData.SetExtraParam(EStackIntParam.nHurtTypeValue, nHurtTypeValue);
                    addData.SetExtraParam(EStackIntParam.nHurtPercent, nHurtPercent);
                    addData.SetExtraParam(EStackIntParam.nLifeTime, nLifeTime);
                }
            }
        }
    }
}
