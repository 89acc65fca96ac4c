/*
 * Holds an actor's grid navigation path and walks it one waypoint at a time. FindNavPath asks
 * NavModule for a path and, on success, points CurrentTarget at the first waypoint and switches
 * NavType to RoomNav. The mover then calls OnMoveNext as each waypoint is reached; this advances
 * the index and returns false, setting NavType back to Pending, once the path is used up. Every
 * change of NavType fires OnNavTypeChangeEvent.
 */
using System;
using TrueSync;

namespace BELVOLOR
{
    public class ComponentNav : BaseComponent
    {
        public Action<Actor> OnNavTypeChangeEvent;

        public ENavType NavType
        {
            get { return m_NavType; }
            // The event fires only on a real change; assigning the current value is silent.
            set
            {
                if (m_NavType != value)
                {
                    m_NavType = value;
                    if (OnNavTypeChangeEvent != null) OnNavTypeChangeEvent(m_Owner);
                }
            }
        }

        public TSVector3 CurrentTarget { get { return m_CurrentTarget; } }

        /// <summary>
        /// Waypoint the actor is leaving: its own position at path start, then the previous
        /// waypoint.
        /// </summary>
        public TSVector3 PreviousTarget { get; private set; }

        public bool TriggerWaitCaptain { get; set; }

        public NavPath Path { get { return m_NavModule.Path; } }

        protected NavModule m_NavModule;
        protected ENavType m_NavType;
        protected int m_nPathIndex;
        protected TSVector3 m_CurrentTarget;

        public ComponentNav(Actor owner) : base(owner)
        {
            m_ComponentType = EComponentType.Nav;
            m_NavModule = new NavModule();
            NavType = ENavType.Pending;
            m_nPathIndex = -1;
        }

        public override void Initialize()
        {
            base.Initialize();
        }

        public override void OnUpdate()
        {
            base.OnUpdate();
            m_NavModule.OnUpdate();
        }

        /// <summary>
        /// Dead owners get false. When source equals target it returns true without searching,
        /// leaving NavType and targets as they were.
        /// </summary>
        public bool FindNavPath(TSVector3 sourcePosition, TSVector3 targetPos, byte nAreaMask)
        {
            if (m_Owner.IsLogicDeath()) { return false; }
            if (sourcePosition == targetPos) { return true; }

            // Pending is set before the search so that a failed search leaves navigation off.
            NavType = ENavType.Pending;

            bool bResult = m_NavModule.CalculatePathByGrid(sourcePosition, targetPos, nAreaMask);

            if (bResult)
            {
                m_nPathIndex = 0;

                PreviousTarget = m_Owner.Position;
                m_CurrentTarget = Path.PathList[m_nPathIndex];

                TriggerWaitCaptain = false;

                NavType = ENavType.RoomNav;
            }

            return bResult;
        }

        public bool HasNavPath()
        {
            return NavType == ENavType.RoomNav && m_NavModule != null && m_NavModule.HasNavPath();
        }

        public void ResetNavPath()
        {
            if (m_NavModule != null) { m_NavModule.ResetNavPath(); }

            NavType = ENavType.Pending;
        }

        /// <summary>
        /// Example with three waypoints: at index 2 the next call makes the index 3, which is at
        /// least Count, so it returns false and sets Pending; the index stays at 3.
        /// </summary>
        public bool OnMoveNext()
        {
            m_nPathIndex++;
            if (m_nPathIndex >= Path.PathList.Count)
            {
                NavType = ENavType.Pending;
                return false;
            }

            PreviousTarget = Path.PathList[m_nPathIndex - 1];
            m_CurrentTarget = Path.PathList[m_nPathIndex];

            return true;
        }

    }
}
