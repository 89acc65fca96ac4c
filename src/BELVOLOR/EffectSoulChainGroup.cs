/*
 * Draws the soul-chain lines between linked actors. User data delivers an Entity whose actor list
 * is copied and sorted by Bearing.CircleID. Every update then rewrites each child LineRenderer so
 * it passes through those actors' control points in that order, and closes the loop when there are
 * two or more actors. m_bHasRefreshLinked records whether a link list has arrived since prepare or
 * reset; once one has arrived empty, the key-frame check ends the effect.
 */
using System.Collections.Generic;
using UnityEngine;

namespace BELVOLOR
{
    //#特效-灵魂链接类
    public class EffectSoulChainGroup : BaseEffectGroup
	{
		/// <summary>
		/// Sorted copy of the linked actors; its order sets the path the lines follow.
		/// </summary>
		protected List<Actor> m_LinkedTargets = new List<Actor>();
        protected List<LineRenderer> m_LineRendererList = new List<LineRenderer>();
		/// <summary>
		/// Set by NotifyUserDataChanged and cleared by OnPreparePost and OnResetInternal, so an
		/// empty list only ends the effect after data was actually delivered.
		/// </summary>
		protected bool m_bHasRefreshLinked;

        protected override void OnPreparePost()
        {
            if(this.ResStatus == EResourceStatus.Loaded)
            {
                m_LineRendererList.Clear();
                // Collects only the active children, reusing the existing list. Renderers are
                // gathered only when resources are already loaded at prepare time.
                m_EffectView.GameObj.transform.GetComponentsInChildren<LineRenderer>(false, m_LineRendererList);
                UpdateLineRenderer();
            }
            m_bHasRefreshLinked = false;
        }

        /// <summary>
        /// Payload that NotifyUserDataChanged expects as its user data.
        /// </summary>
        public class Entity
        {
            public List<Actor> LinkedTargets = new List<Actor>();
        }

        public override void NotifyUserDataChanged(object userData)
        {
            base.NotifyUserDataChanged(userData);
            Entity t_Entity = userData as Entity;
            m_LinkedTargets.ClearAndClone(t_Entity.LinkedTargets);
            // Sorting gives a stable drawing order regardless of the order the buff supplied.
            m_LinkedTargets.Sort(SortLinkedTargets);
            m_bHasRefreshLinked = true;
        }

        /// <summary>
        /// Ascending by CircleID; equal IDs compare as 0.
        /// </summary>
        private int SortLinkedTargets(Actor lhs, Actor rhs)
        {
            if(lhs.Bearing.CircleID < rhs.Bearing.CircleID)
            {
                return -1;
            }
            else if(lhs.Bearing.CircleID > rhs.Bearing.CircleID)
            {
                return 1;
            }
            return 0;
        }

        public override bool OnKeyFrame(int nFrameDelta)
        {
            // While loading, the method returns true before any other check runs.
            if(this.ResStatus == EResourceStatus.Loading)
            {
                return true;
            }
            if(!m_bActive)
            {
                return false;
            }
            if(m_bHasRefreshLinked && m_LinkedTargets.Count <= 0)
            {
                return false;
            }
            // A non-positive LifeTime skips the frame timer, so only deactivation or an empty
            // delivered list ends the effect.
            if (this.Config.LifeTime <= 0)
            {
                return true;
            }

            m_nElapsedFrameTimer += nFrameDelta;
            // Strict comparison: with LifeTime 30 and steps of 10, the timer reaches 10, 20 and 30
            // and still returns true, and returns false at 40.
            if (m_nElapsedFrameTimer > this.Config.LifeTime)
            {
                return false;
            }

            return true;
        }

        public void UpdateLineRenderer()
        {
            if(m_LineRendererList == null)
            {
                return;
            }
            int nLineRenderCount = m_LineRendererList.Count;
            LineRenderer spLineRenderer = null;
            int nLinkedTargetCount = m_LinkedTargets.Count;
            int nCount = nLinkedTargetCount;
            // With 3 targets there are 4 positions, the last repeating the first, which forms a
            // closed triangle. With 1 target there is 1 position and no closing, and with 0
            // targets there are none.
            bool bShutTail = nLinkedTargetCount >= 2;
            int nDestLineRenderCount = bShutTail ? nLinkedTargetCount + 1 : nLinkedTargetCount;
            for (int i = 0; i < nLineRenderCount; i++)
            {
                spLineRenderer = m_LineRendererList[i];
                if(spLineRenderer == null)
                {
                    continue;
                }
                spLineRenderer.positionCount = nDestLineRenderCount;
                for (int j = 0; j < nLinkedTargetCount; ++j)
                {
                    Actor linkActor = m_LinkedTargets[j];
                    spLineRenderer.SetPosition(j,GetLinkedPosition(linkActor));
                }
                if (bShutTail)
                {
                    // nCount equals the link count, so this writes the extra final slot.
                    spLineRenderer.SetPosition(nCount,GetLinkedPosition(m_LinkedTargets[0]));
                }
            }
        }

        public override void OnUpdate()
        {
            base.OnUpdate();
            // Redrawing each update keeps the lines on moving actors.
            UpdateLineRenderer();
        }

        protected override void OnResetInternal()
        {
            base.OnResetInternal();

            m_bHasRefreshLinked = false;
            m_LinkedTargets.Clear();

        }

        protected Vector3 GetLinkedPosition(Actor linked)
        {
            if (linked == null)
            {
                // A null actor maps to the world origin.
                return Vector3.zero;
            }
            return linked.GetControlPointRender(this.Config.TargetCP);
        }
	}
}
