// Stand-in for UnityEngine.GameObject: a node of the scene with its components, active flag, layer, tag and scene.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_ActiveSelf = true;
        // Meaningful on a root only: the scene handle (0 = a template, not in any scene).
        internal int m_Scene;
        private string m_Tag = "Untagged";

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            AttachTransform(new Transform());
            m_Scene = SceneManagement.SceneManager.ActiveHandle;
            EngineLoop.AddRoot(this);
        }

        public GameObject(string name, params Type[] components) : this(name)
        {
            foreach (Type t in components)
                AddComponent(t);
        }

        // A node that is in no scene yet (prefab templates and clones under construction).
        internal GameObject(string name, Transform transform)
        {
            this.name = name;
            AttachTransform(transform);
        }

        private void AttachTransform(Transform t)
        {
            t.m_GameObject = this;
            m_Components.Insert(0, t);
        }

        public Transform transform
        {
            get { return (Transform)m_Components[0]; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        /// <summary>
        /// Any int is stored here; Unity accepts only layers 0 to 31 and logs an error for other
        /// values.
        /// </summary>
        public int layer { get; set; }

        public string tag
        {
            get { return m_Tag; }
            // Any string is accepted as the tag here; Unity throws a UnityException for a tag that
            // is not defined in the Tag Manager.
            set { m_Tag = value ?? "Untagged"; }
        }

        public bool CompareTag(string tag)
        {
            // This is a plain string comparison; Unity logs an error when the tag is not defined
            // in the Tag Manager.
            return m_Tag == tag;
        }

        public bool activeSelf
        {
            get { return m_ActiveSelf; }
        }

        // Active in a scene: own flag and every parent's flag set, under a root that is in a scene.
        public bool activeInHierarchy
        {
            get
            {
                Transform t = transform;
                while (true)
                {
                    if (!t.m_GameObject.m_ActiveSelf)
                        return false;
                    if ((object)t.m_Parent == null)
                        return t.m_GameObject.m_Scene != 0 && !t.m_GameObject.m_Destroyed;
                    t = t.m_Parent;
                }
            }
        }

        // Own flag and every parent's flag set, whether in a scene or a template.
        internal bool ActiveInTree
        {
            get
            {
                for (Transform t = transform; (object)t != null; t = t.m_Parent)
                {
                    if (!t.m_GameObject.m_ActiveSelf)
                        return false;
                }
                return true;
            }
        }

        internal GameObject RootObject
        {
            get
            {
                Transform t = transform;
                while ((object)t.m_Parent != null)
                    t = t.m_Parent;
                return t.m_GameObject;
            }
        }

        public void SetActive(bool value)
        {
            // On a destroyed object this returns quietly; Unity throws a MissingReferenceException
            // when a destroyed GameObject is used.
            if (m_ActiveSelf == value || m_Destroyed)
                return;
            m_ActiveSelf = value;
            RefreshTree();
        }

        // Sends Awake/OnEnable/OnDisable to the behaviours of this subtree whose state changed.
        internal void RefreshTree()
        {
            if (m_Destroyed)
                return;
            Component[] comps = m_Components.ToArray();
            foreach (Component c in comps)
            {
                Behaviour b = c as Behaviour;
                if ((object)b != null && (object)b.m_GameObject == this)
                    b.RefreshState();
            }
            Transform t = transform;
            Transform[] children = t.m_Children.ToArray();
            foreach (Transform child in children)
            {
                if ((object)child.m_Parent == t)
                    child.m_GameObject.RefreshTree();
            }
        }

        // ---- components ----

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            if (componentType == null || !typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract)
            {
                Debug.LogError("AddComponent asking for invalid type " + componentType);
                return null;
            }
            if (typeof(Transform).IsAssignableFrom(componentType))
            {
                if (componentType == typeof(RectTransform))
                    return MakeRectTransform();
                return transform;
            }
            if (ComponentTypes.NeedsRectTransform(componentType))
                MakeRectTransform();
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.m_GameObject = this;
            m_Components.Add(c);
            Behaviour b = c as Behaviour;
            if ((object)b != null)
                b.RefreshState();
            return c;
        }

        // Swaps a plain Transform for a RectTransform in place, keeping parent, children and local values.
        internal RectTransform MakeRectTransform()
        {
            Transform old = transform;
            RectTransform rt = old as RectTransform;
            if ((object)rt != null)
                return rt;
            rt = new RectTransform();
            rt.m_GameObject = this;
            rt.m_LocalRotation = old.m_LocalRotation;
            rt.m_LocalScale = old.m_LocalScale;
            rt.m_Parent = old.m_Parent;
            if ((object)old.m_Parent != null)
                old.m_Parent.m_Children[old.m_Parent.m_Children.IndexOf(old)] = rt;
            foreach (Transform child in old.m_Children)
            {
                child.m_Parent = rt;
                rt.m_Children.Add(child);
            }
            old.m_Children.Clear();
            m_Components[0] = rt;
            rt.localPosition = old.m_LocalPosition;
            old.m_Destroyed = true;
            return rt;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in m_Components)
            {
                if (c is T && !c.m_Destroyed)
                    return (T)(object)c;
            }
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components)
            {
                if (type.IsInstanceOfType(c) && !c.m_Destroyed)
                    return c;
            }
            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            GetComponents(list);
            return list.ToArray();
        }

        public void GetComponents<T>(List<T> results)
        {
            results.Clear();
            AddComponentsOf(this, results);
        }

        private static void AddComponentsOf<T>(GameObject go, List<T> results)
        {
            foreach (Component c in go.m_Components)
            {
                if (c is T && !c.m_Destroyed)
                    results.Add((T)(object)c);
            }
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentInChildren<T>(false);
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            return FindInChildren<T>(transform, includeInactive || ActiveInTree, includeInactive);
        }

        private static T FindInChildren<T>(Transform t, bool active, bool includeInactive)
        {
            if (!active)
                return default(T);
            T found = t.m_GameObject.GetComponent<T>();
            if (found != null)
                return found;
            foreach (Transform child in t.m_Children)
            {
                found = FindInChildren<T>(child, includeInactive || child.m_GameObject.m_ActiveSelf, includeInactive);
                if (found != null)
                    return found;
            }
            return default(T);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> list = new List<T>();
            GetComponentsInChildren(includeInactive, list);
            return list.ToArray();
        }

        public void GetComponentsInChildren<T>(List<T> results)
        {
            GetComponentsInChildren(false, results);
        }

        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
        {
            results.Clear();
            if (includeInactive || ActiveInTree)
                CollectInChildren(transform, includeInactive, results);
        }

        private static void CollectInChildren<T>(Transform t, bool includeInactive, List<T> results)
        {
            AddComponentsOf(t.m_GameObject, results);
            foreach (Transform child in t.m_Children)
            {
                if (includeInactive || child.m_GameObject.m_ActiveSelf)
                    CollectInChildren(child, includeInactive, results);
            }
        }

        public T GetComponentInParent<T>()
        {
            if (!ActiveInTree)
                return default(T);
            for (Transform t = transform; (object)t != null; t = t.m_Parent)
            {
                T found = t.m_GameObject.GetComponent<T>();
                if (found != null)
                    return found;
            }
            return default(T);
        }

        // ---- find ----

        // By name among the active objects of the loaded scenes; a name with '/' is a path ("/a/b" from a root).
        public static GameObject Find(string name)
        {
            if (name == null)
                return null;
            if (name.IndexOf('/') < 0)
            {
                foreach (GameObject root in EngineLoop.RootList())
                {
                    GameObject found = FindByName(root.transform, name);
                    if ((object)found != null)
                        return found;
                }
                return null;
            }
            bool fromRoot = name.StartsWith("/");
            string[] parts = name.Trim('/').Split('/');
            foreach (GameObject root in EngineLoop.RootList())
            {
                GameObject found = fromRoot ? EngineLoop.MatchPath(root.transform, parts, 0) : FindPathAnywhere(root.transform, parts);
                if ((object)found != null)
                    return found;
            }
            return null;
        }

        private static GameObject FindByName(Transform t, string name)
        {
            if (!t.m_GameObject.m_ActiveSelf || t.m_GameObject.m_Destroyed)
                return null;
            if (t.m_GameObject.name == name)
                return t.m_GameObject;
            foreach (Transform child in t.m_Children)
            {
                GameObject found = FindByName(child, name);
                if ((object)found != null)
                    return found;
            }
            return null;
        }

        private static GameObject FindPathAnywhere(Transform t, string[] parts)
        {
            if (!t.m_GameObject.m_ActiveSelf || t.m_GameObject.m_Destroyed)
                return null;
            GameObject found = EngineLoop.MatchPath(t, parts, 0);
            if ((object)found != null)
                return found;
            foreach (Transform child in t.m_Children)
            {
                found = FindPathAnywhere(child, parts);
                if ((object)found != null)
                    return found;
            }
            return null;
        }
    }
}
