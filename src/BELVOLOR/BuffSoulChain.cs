/*
 * Implements damage sharing for the soul link. Each active stack holds a list of linked actors.
 * When the bearer takes damage, every linked actor is hurt by an equal share, and the bearer gets
 * a negative damage modifier equal to the total shared. A periodic key-frame pass drops linked
 * actors that are logically dead or no longer carry this buff. Stopping a stack clears its links,
 * and the per-stack description lists the linked actors by instance ID.
 */
using System.Collections.Generic;

namespace BELVOLOR
{
    //技能-灵魂链接 效果
    public class BuffSoulChain : BaseBuff
	{
        protected override void OnIntervalKeyFramePost(BuffStackData stackData)
        {
            base.OnIntervalKeyFrame(stackData);

            // Walks backwards so that removing an actor doesn't shift the indices still to be
            // visited.
            for (int i = stackData.GetLinkedTargetCount() - 1; i >= 0; i--)
            {
                Actor actor = stackData.GetLinkedTarget(i);
                if (actor.IsLogicDeath())
                {
                    stackData.RemoveLinkedTarget(actor);
                }
                // A linked actor that no longer has a buff with this config ID stops sharing, even
                // if it is still alive.
                if (!actor.Buff.HasBuff(this.Config.ID, true))
                {
                    stackData.RemoveLinkedTarget(actor);
                }
            }
        }

        public override TakeDamageOutput OnTakeDamagePost(Actor caster, Actor target, int nHurtValue, EHurtType hurtType, EHurtBy hurtBy)
        {
            int nStackCount = m_BuffStackDataList == null ? 0 : m_BuffStackDataList.Count;
            int nTotalShared = 0;
            for (int i = 0; i < nStackCount; i++)
            {
                BuffStackData stackData = m_BuffStackDataList[i];
                // Stopped stacks share nothing, even if they are still in the list.
                if (stackData.bStop)
                {
                    continue;
                }
                int nLinkedTarget = stackData.GetLinkedTargetCount();
                // Divides over the linked actors plus the bearer, using integer division. For
                // example, 100 damage with 3 links gives 100 / 4 = 25 to each linked actor, and 75
                // is taken off the bearer's damage for that stack. Any remainder from the division
                // stays with the bearer.
                int nShared = nHurtValue / (nLinkedTarget + 1);
                for (int j = 0; j < nLinkedTarget; ++j)
                {
                    Actor linkedActor = stackData.GetLinkedTarget(j);
                    //进行伤害
                    MMLib.HUSingleton<DamageManager>.Instance.DoHurt(caster, linkedActor, nShared, hurtType, hurtBy, EDamageBehaviour.Linked);
                    nTotalShared += nShared;
                }
            }
            m_CacheTakeDamageOutput.MixedType = this.Config.MixedType;
            m_CacheTakeDamageOutput.nMixedPriority = this.Config.MixedPriority;
            // Shares from several active stacks add up. With no stacks, or no links, the modifier
            // is 0.
            m_CacheTakeDamageOutput.nDamageModifyValue = -nTotalShared;
            return m_CacheTakeDamageOutput;
        }

        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);
        }

        protected override void OnStopBuffInternal(BuffStackData buffStackData)
        {
            base.OnStopBuffInternal(buffStackData);
            // Clears the links so a stopped stack keeps no references to other actors.
            buffStackData.ClearLinkedTargets();
        }

        public override string ToDescription()
        {
            return "特殊-灵魂链接 效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            List<Actor> linkedTargetList = new List<Actor>();
            // Copies into a fresh list and joins the IDs with single spaces, so two links read
            // like "12 40".
            stackData.CopyLinkedTargets(ref linkedTargetList);
            string t_UidText = string.Empty;
            for (int i = 0; i < linkedTargetList.Count; i++)
            {
                t_UidText += linkedTargetList[i].nInstanceID;
                if(i != linkedTargetList.Count - 1)
                {
                    t_UidText += " ";
                }
            }
            return $"分摊[ {t_UidText} ]的伤害";
        }
    }
}
