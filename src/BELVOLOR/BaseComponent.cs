/*
 * Base class for components attached to an Actor. It stores the owning Actor and a component type,
 * and provides empty virtual hooks that subclasses override: keyframe ticks, per-frame updates,
 * activation and deactivation, destruction, cleanup and debug or editor reporting. OnActivate and
 * OnDeactivate return true unless a subclass overrides them.
 */
using UnityEngine;
using TrueSync;
using System.Text;

namespace BELVOLOR
{
    public class BaseComponent
    {
        protected Actor    m_Owner;
        /// <summary>
        /// Nothing in this class assigns the type, so a subclass must set it if it is read.
        /// </summary>
        protected EComponentType m_ComponentType;

        /// <summary>
        /// Leaves m_Owner null, so a subclass using this constructor must set the owner before any
        /// hook touches it.
        /// </summary>
        protected BaseComponent() { }

        public BaseComponent (Actor owner)
        {
            m_Owner = owner;
        }

        public virtual void Initialize () { }

        // update current active and un active component
        public virtual void OnKeyFrame (int nFrameDelta)
        {
        }

        // update active component only
        public virtual void OnActiveKeyFrame (int nFrameDelta)
        { 
        }

        // update both active and unactive component
        public virtual void OnUpdate ()
        { 
        }

        // update active component onlly
        public virtual void OnActiveUpdate ()
        { 
        }

        public virtual bool OnActivate ()
        {
            return true;
        }

        public virtual bool OnDeactivate (BaseComponent newComponent)
        {
            return true;
        }

        public virtual void OnDestroy ()
        { 
        }

        public virtual void OnCleanup (ECleanupReason reason)
        {
        }

        public virtual void ReportData (StringBuilder stringBuilder)
        {
        }

        public virtual void RefreshStatusForEditor (System.Collections.Hashtable data)
        {
        }
    }
}
