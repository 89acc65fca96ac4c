// Stand-in for UnityEngine.Component, Behaviour and MonoBehaviour: components on a GameObject, their messages and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject m_GameObject;

        public GameObject gameObject
        {
            get { return m_GameObject; }
        }

        public Transform transform
        {
            get { return (object)m_GameObject == null ? null : m_GameObject.transform; }
        }

        public override string name
        {
            get { return (object)m_GameObject == null ? "" : m_GameObject.name; }
            set { if ((object)m_GameObject != null) m_GameObject.name = value; }
        }

        public string tag
        {
            get { return m_GameObject.tag; }
            set { m_GameObject.tag = value; }
        }

        public bool CompareTag(string tag)
        {
            return m_GameObject.CompareTag(tag);
        }

        public T GetComponent<T>()
        {
            return m_GameObject.GetComponent<T>();
        }

        public Component GetComponent(Type type)
        {
            return m_GameObject.GetComponent(type);
        }

        public T[] GetComponents<T>()
        {
            return m_GameObject.GetComponents<T>();
        }

        public void GetComponents<T>(List<T> results)
        {
            m_GameObject.GetComponents(results);
        }

        public T GetComponentInChildren<T>()
        {
            return m_GameObject.GetComponentInChildren<T>(false);
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            return m_GameObject.GetComponentInChildren<T>(includeInactive);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return m_GameObject.GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return m_GameObject.GetComponentsInChildren<T>(includeInactive);
        }

        public void GetComponentsInChildren<T>(bool includeInactive, List<T> result)
        {
            m_GameObject.GetComponentsInChildren(includeInactive, result);
        }

        public void GetComponentsInChildren<T>(List<T> results)
        {
            m_GameObject.GetComponentsInChildren(false, results);
        }

        public T GetComponentInParent<T>()
        {
            return m_GameObject.GetComponentInParent<T>();
        }
    }

    public class Behaviour : Component
    {
        internal bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value)
                    return;
                m_Enabled = value;
                RefreshState();
            }
        }

        public bool isActiveAndEnabled
        {
            get { return m_Enabled && (object)m_GameObject != null && m_GameObject.activeInHierarchy; }
        }

        // Called whenever the object's activity or the enabled flag may have changed.
        internal virtual void RefreshState()
        {
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool m_Awoken;
        internal bool m_Live;       // OnEnable was called and OnDisable not yet
        internal bool m_Started;
        internal List<Coroutine> m_Coroutines;

        internal BehaviourMessages Messages
        {
            get { return BehaviourMessages.For(GetType()); }
        }

        internal override void RefreshState()
        {
            if (m_Destroyed || (object)m_GameObject == null)
                return;
            bool active = m_GameObject.activeInHierarchy;
            if (!active)
                StopAllCoroutines();
            if (active && !m_Awoken)
            {
                m_Awoken = true;
                EngineLoop.Track(this);
                EngineLoop.Send(this, Messages.Awake);
                if (m_Destroyed)
                    return;
                active = m_GameObject.activeInHierarchy;
            }
            bool live = active && m_Enabled;
            if (live && !m_Live)
            {
                m_Live = true;
                EngineLoop.Send(this, Messages.OnEnable);
            }
            else if (!live && m_Live)
            {
                m_Live = false;
                EngineLoop.Send(this, Messages.OnDisable);
            }
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null)
                throw new NullReferenceException("routine is null");
            if (m_Destroyed || (object)m_GameObject == null || !m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine(this, routine);
            if (m_Coroutines == null)
                m_Coroutines = new List<Coroutine>();
            m_Coroutines.Add(c);
            EngineLoop.AddCoroutine(c);
            c.Step();
            return c;
        }

        public void StopCoroutine(IEnumerator routine)
        {
            if (m_Coroutines == null || routine == null)
                return;
            foreach (Coroutine c in m_Coroutines.ToArray())
            {
                if (c.m_Routine == routine)
                    c.Stop();
            }
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null && routine.m_Owner == this)
                routine.Stop();
        }

        public void StopAllCoroutines()
        {
            if (m_Coroutines == null || m_Coroutines.Count == 0)
                return;
            foreach (Coroutine c in m_Coroutines.ToArray())
                c.Stop();
        }
    }

    // The MonoBehaviour messages a type declares, found by reflection on any access level, cached per type.
    internal sealed class BehaviourMessages
    {
        private static readonly Dictionary<Type, BehaviourMessages> s_Tables = new Dictionary<Type, BehaviourMessages>();

        public MethodInfo Awake;
        public MethodInfo OnEnable;
        public MethodInfo Start;
        public MethodInfo Update;
        public MethodInfo LateUpdate;
        public MethodInfo OnDisable;
        public MethodInfo OnDestroy;
        public MethodInfo OnApplicationQuit;

        public bool NeedsLoop
        {
            get { return Start != null || Update != null || LateUpdate != null; }
        }

        public static BehaviourMessages For(Type type)
        {
            BehaviourMessages table;
            if (!s_Tables.TryGetValue(type, out table))
            {
                table = new BehaviourMessages();
                table.Awake = Find(type, "Awake");
                table.OnEnable = Find(type, "OnEnable");
                table.Start = Find(type, "Start");
                table.Update = Find(type, "Update");
                table.LateUpdate = Find(type, "LateUpdate");
                table.OnDisable = Find(type, "OnDisable");
                table.OnDestroy = Find(type, "OnDestroy");
                table.OnApplicationQuit = Find(type, "OnApplicationQuit");
                s_Tables[type] = table;
            }
            return table;
        }

        private static MethodInfo Find(Type type, string name)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(flags))
                {
                    if (m.Name == name && m.GetParameters().Length == 0 && !m.IsGenericMethodDefinition && !m.IsAbstract)
                        return m;
                }
            }
            return null;
        }
    }
}
