// Stand-in for Unity's Instantiate: a deep copy of a GameObject tree (or of an asset) with references inside the tree remapped.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    // Each component is a new instance of its type with every field copied from the original, except that references to
    // objects of the copied tree point at their copies, arrays and lists are new (elements remapped), [Serializable] plain
    // objects are copied, and delegates and UnityEvents keep the new instance's own value (runtime listeners are not
    // copied, as in Unity). The copy's root is named "<name>(Clone)". Awake/OnEnable run at once for the active
    // behaviours, Start on the next frame.
    internal static class Cloner
    {
        private static readonly Dictionary<Type, FieldInfo[]> s_Fields = new Dictionary<Type, FieldInfo[]>();
        private static readonly MethodInfo s_MemberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        public static Object Clone(Object original, Transform parent, bool worldPositionStays, Vector3? position, Quaternion? rotation)
        {
            if ((object)original == null)
                throw new ArgumentException("The Object you want to instantiate is null.");
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject srcGo = original as GameObject;
            if ((object)srcGo == null && original is Component)
                srcGo = ((Component)original).m_GameObject;
            if ((object)srcGo == null)
            {
                Object copy = NewLike(original);
                CopyFields(original, copy, map);
                copy.name = original.name + "(Clone)";
                return copy;
            }

            List<KeyValuePair<Component, Component>> comps = new List<KeyValuePair<Component, Component>>();
            GameObject root = CopyTree(srcGo, map, comps);
            foreach (KeyValuePair<Component, Component> pair in comps)
                CopyFields(pair.Key, pair.Value, map);
            root.name = srcGo.name + "(Clone)";

            Transform src = srcGo.transform;
            Transform rt = root.transform;
            if ((object)parent != null)
            {
                rt.m_Parent = parent;
                parent.m_Children.Add(rt);
            }
            else
            {
                root.m_Scene = SceneManager.ActiveHandle;
                EngineLoop.AddRoot(root);
            }
            if (position.HasValue)
            {
                rt.rotation = rotation.Value;
                rt.position = position.Value;
            }
            else if (worldPositionStays && (object)parent != null)
            {
                Vector3 scale = src.lossyScale;
                Vector3 ps = parent.lossyScale;
                rt.rotation = src.rotation;
                rt.m_LocalScale = new Vector3(Transform.SafeDiv(scale.x, ps.x), Transform.SafeDiv(scale.y, ps.y), Transform.SafeDiv(scale.z, ps.z));
                rt.position = src.position;
            }
            root.RefreshTree();
            return (Object)map[original];
        }

        private static GameObject CopyTree(GameObject src, Dictionary<object, object> map, List<KeyValuePair<Component, Component>> comps)
        {
            Transform st = src.transform;
            Transform dt = (Transform)Activator.CreateInstance(st.GetType(), true);
            dt.m_LocalPosition = st.m_LocalPosition;
            dt.m_LocalRotation = st.m_LocalRotation;
            dt.m_LocalScale = st.m_LocalScale;
            if (dt is RectTransform)
                ((RectTransform)dt).CopyRectFrom((RectTransform)st);
            GameObject dst = new GameObject(src.name, dt);
            dst.m_ActiveSelf = src.m_ActiveSelf;
            dst.layer = src.layer;
            dst.tag = src.tag;
            map[src] = dst;
            map[st] = dt;
            for (int i = 1; i < src.m_Components.Count; i++)
            {
                Component c = src.m_Components[i];
                if (c.m_Destroyed)
                    continue;
                Component d = (Component)NewLike(c);
                d.m_GameObject = dst;
                Behaviour b = c as Behaviour;
                if ((object)b != null)
                    ((Behaviour)d).m_Enabled = b.m_Enabled;
                dst.m_Components.Add(d);
                map[c] = d;
                comps.Add(new KeyValuePair<Component, Component>(c, d));
            }
            foreach (Transform child in st.m_Children)
            {
                if (child.m_GameObject.m_Destroyed)
                    continue;
                GameObject cd = CopyTree(child.m_GameObject, map, comps);
                cd.transform.m_Parent = dt;
                dt.m_Children.Add(cd.transform);
            }
            return dst;
        }

        private static Object NewLike(Object original)
        {
            Type type = original.GetType();
            try
            {
                return (Object)Activator.CreateInstance(type, true);
            }
            catch (MissingMethodException)
            {
                return (Object)RuntimeHelpers.GetUninitializedObject(type);
            }
        }

        private static void CopyFields(object src, object dst, Dictionary<object, object> map)
        {
            foreach (FieldInfo f in FieldsOf(src.GetType()))
            {
                if (IsRuntimeListener(f.FieldType))
                    continue;
                // Copies every instance field, private and non-serialized ones too; Unity's
                // Instantiate copies only serialized fields and leaves the rest at their initial
                // values.
                f.SetValue(dst, CopyValue(f.GetValue(src), map, 0));
            }
        }

        private static bool IsRuntimeListener(Type t)
        {
            if (typeof(Delegate).IsAssignableFrom(t))
                return true;
            for (; t != null; t = t.BaseType)
            {
                if (t.Namespace == "UnityEngine.Events")
                    return true;
            }
            return false;
        }

        private static object CopyValue(object v, Dictionary<object, object> map, int depth)
        {
            if (v == null)
                return null;
            object mapped;
            if (v is Object)
                return map.TryGetValue(v, out mapped) ? mapped : v;
            Type t = v.GetType();
            if (t.IsValueType || t == typeof(string) || v is Delegate)
                return v;
            Array a = v as Array;
            if (a != null)
            {
                Array c = (Array)a.Clone();
                // Arrays of any rank are cloned; Unity serializes only one-dimensional arrays, so
                // a multi-dimensional one is not copied there.
                if (!t.GetElementType().IsValueType && c.Rank == 1)
                {
                    for (int i = 0; i < c.Length; i++)
                        c.SetValue(CopyValue(c.GetValue(i), map, depth + 1), i);
                }
                return c;
            }
            if (t.IsGenericType)
            {
                Type def = t.GetGenericTypeDefinition();
                if (def == typeof(List<>))
                {
                    IList list = (IList)Activator.CreateInstance(t);
                    foreach (object item in (IList)v)
                        list.Add(CopyValue(item, map, depth + 1));
                    return list;
                }
                if (def == typeof(Dictionary<,>) || def == typeof(HashSet<>))
                    return Activator.CreateInstance(t, v);
            }
            if (depth < 8 && t.IsDefined(typeof(SerializableAttribute), false) && !(t.Namespace ?? "").StartsWith("System"))
            {
                object copy = s_MemberwiseClone.Invoke(v, null);
                foreach (FieldInfo f in AllFields(t))
                    f.SetValue(copy, CopyValue(f.GetValue(v), map, depth + 1));
                return copy;
            }
            // Any other reference object is shared with the original; Unity leaves a
            // non-serialized field at its initializer instead.
            return v;
        }

        // The instance fields declared below the engine's own base classes (their state is set by CopyTree).
        private static FieldInfo[] FieldsOf(Type type)
        {
            FieldInfo[] fields;
            if (!s_Fields.TryGetValue(type, out fields))
            {
                List<FieldInfo> list = new List<FieldInfo>();
                for (Type t = type; t != null && !IsEngineBase(t); t = t.BaseType)
                    list.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly));
                fields = list.ToArray();
                s_Fields[type] = fields;
            }
            return fields;
        }

        private static IEnumerable<FieldInfo> AllFields(Type type)
        {
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    yield return f;
            }
        }

        private static bool IsEngineBase(Type t)
        {
            return t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour)
                || t == typeof(Transform) || t == typeof(RectTransform) || t == typeof(GameObject);
        }
    }
}
