// Stand-in for Unity's prefab assets: reads the plain prefab text format below into a GameObject template.
//
// Plain prefab format (text, UTF-8):
//   * One node per line. Indentation is 2 spaces per level (a tab counts as 2 spaces); a node's children follow it,
//     one level deeper, in sibling order. The first node is the root (depth 0); a file has exactly one root.
//     The root takes the file's name (as in Unity), whatever its line says.
//   * Blank lines and lines whose first non-blank character is '#' are ignored.
//   * A line:  Name [!inactive] [: Entry, Entry, ...]
//       Name       the GameObject's name (may hold spaces; not ':'). "!inactive" makes activeSelf false.
//       Entry      TypeName [{prop=value; prop=value}]
//       TypeName   a Component type: the simple name is looked up first among UnityEngine, UnityEngine.UI and
//                  UnityEngine.EventSystems, then the other UnityEngine.* types, then the rest of the stand-in library,
//                  then every other loaded assembly (the game's own components); a full name ("BELVOLOR.Foo") always works.
//                  Two pseudo entries: "GameObject {layer=5; tag=Player}" sets the node's own members; "Transform" or
//                  "RectTransform" chooses the transform kind and may carry its members
//                  ("RectTransform {sizeDelta=200,40; anchoredPosition=0,-10; anchorMin=0,0; anchorMax=1,1}").
//       props      public fields or properties (or a field of that exact name at any access level) set by reflection.
//                  Values: text (string), numbers, true/false, enum member names ("A|B" for flags), comma-separated
//                  floats for Vector2/3/4, Color, Rect and similar structs, an asset path for an asset type
//                  (Sprite, Material...: Resources.Load), and "@path" for a node of this prefab (path from the root,
//                  "@" alone for the root) giving its GameObject, Transform or component of the member's type.
//                  Inside {...}: ';' separates assignments; "\;", "\}", "\\", "\n" escape; a value in double quotes
//                  keeps its outer spaces.
//   * Transform kind: RectTransform when the line lists RectTransform, or lists a UI component (UnityEngine.UI,
//     UnityEngine.EventSystems, TMPro, Canvas, CanvasGroup, CanvasRenderer, SkeletonGraphic), or its parent is a
//     RectTransform, unless it lists Transform. (AddComponent of such a UI component also turns a Transform into a RectTransform.)
//   Example:
//     LoginWindow : RectTransform
//       Bg : Image
//       BtnStart : Image, Button
//         Text : Text {text=Start}
//       NameInput !inactive : InputField
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    internal static class PrefabLoader
    {
        private sealed class Entry
        {
            public string TypeName;
            public List<KeyValuePair<string, string>> Props = new List<KeyValuePair<string, string>>();
        }

        private sealed class Deferred
        {
            public object Target;
            public string Key;
            public string Path;
            public int Line;
        }

        public static GameObject Load(string file)
        {
            return Parse(File.ReadAllText(file), Path.GetFileNameWithoutExtension(file), file);
        }

        // Builds the template (not in any scene, so inactive in hierarchy); logs and returns null on a malformed file.
        public static GameObject Parse(string text, string rootName, string source)
        {
            try
            {
                return Build(text, rootName, source);
            }
            catch (FormatException e)
            {
                Debug.LogError("Prefab " + source + ": " + e.Message);
                return null;
            }
        }

        private static GameObject Build(string text, string rootName, string source)
        {
            List<Transform> stack = new List<Transform>();
            List<Deferred> deferred = new List<Deferred>();
            GameObject root = null;
            string[] lines = text.Replace("\r\n", "\n").Split('\n');
            for (int n = 0; n < lines.Length; n++)
            {
                string line = lines[n].TrimEnd('\r');
                int indent = 0;
                int i = 0;
                for (; i < line.Length && (line[i] == ' ' || line[i] == '\t'); i++)
                    indent += line[i] == '\t' ? 2 : 1;
                string content = line.Substring(i).TrimEnd();
                if (content.Length == 0 || content[0] == '#')
                    continue;
                int lineNo = n + 1;
                if (indent % 2 != 0)
                    throw new FormatException("line " + lineNo + ": indentation is not a multiple of 2 spaces");
                int depth = indent / 2;
                if ((object)root == null ? depth != 0 : depth < 1 || depth > stack.Count)
                    throw new FormatException("line " + lineNo + ": bad depth " + depth + ((object)root != null && depth == 0 ? " (a second root)" : ""));

                string namePart = content;
                string compPart = "";
                int colon = content.IndexOf(':');
                if (colon >= 0)
                {
                    namePart = content.Substring(0, colon);
                    compPart = content.Substring(colon + 1);
                }
                bool inactive = false;
                namePart = namePart.Trim();
                while (true)
                {
                    int sp = namePart.LastIndexOf(' ');
                    string last = sp < 0 ? namePart : namePart.Substring(sp + 1);
                    if (!last.StartsWith("!"))
                        break;
                    if (last == "!inactive")
                        inactive = true;
                    else
                        throw new FormatException("line " + lineNo + ": unknown flag " + last);
                    namePart = sp < 0 ? "" : namePart.Substring(0, sp).TrimEnd();
                }
                List<Entry> entries = ParseEntries(compPart, lineNo);

                Transform parent = depth == 0 ? null : stack[depth - 1];
                List<Type> types = new List<Type>();
                bool? rect = null;
                foreach (Entry e in entries)
                {
                    if (e.TypeName == "RectTransform" || e.TypeName == "UnityEngine.RectTransform")
                        rect = true;
                    else if (e.TypeName == "Transform" || e.TypeName == "UnityEngine.Transform")
                        rect = false;
                    if (IsPseudo(e.TypeName))
                    {
                        types.Add(null);
                        continue;
                    }
                    Type t = ComponentTypes.Resolve(e.TypeName);
                    if (t == null)
                        Debug.LogError("Prefab " + source + " line " + lineNo + ": no component type '" + e.TypeName + "'");
                    else if (rect == null && ComponentTypes.NeedsRectTransform(t))
                        rect = true;
                    types.Add(t);
                }
                if (rect == null)
                    rect = parent is RectTransform;

                Transform tr = rect.Value ? new RectTransform() : new Transform();
                GameObject go = new GameObject(depth == 0 ? rootName : namePart, tr);
                go.m_ActiveSelf = !inactive;
                go.m_IsAsset = true;
                tr.m_IsAsset = true;
                if ((object)parent != null)
                {
                    tr.m_Parent = parent;
                    parent.m_Children.Add(tr);
                }
                else
                {
                    root = go;
                }
                if (stack.Count > depth)
                    stack.RemoveRange(depth, stack.Count - depth);
                stack.Add(tr);

                for (int k = 0; k < entries.Count; k++)
                {
                    Entry e = entries[k];
                    object target;
                    if (IsPseudo(e.TypeName))
                    {
                        target = e.TypeName.EndsWith("GameObject") ? (object)go : tr;
                    }
                    else
                    {
                        if (types[k] == null)
                            continue;
                        Component c = (Component)Activator.CreateInstance(types[k], true);
                        c.m_GameObject = go;
                        c.m_IsAsset = true;
                        go.m_Components.Add(c);
                        target = c;
                    }
                    foreach (KeyValuePair<string, string> p in e.Props)
                    {
                        if (p.Value.StartsWith("@") && IsObjectMember(target, p.Key))
                            deferred.Add(new Deferred { Target = target, Key = p.Key, Path = p.Value.Substring(1), Line = lineNo });
                        else
                            SetMember(target, p.Key, p.Value, null, source, lineNo);
                    }
                }
            }
            if ((object)root == null)
                throw new FormatException("no nodes");
            foreach (Deferred d in deferred)
                SetMember(d.Target, d.Key, null, FindNode(root, d.Path, source, d.Line), source, d.Line);
            return root;
        }

        private static bool IsPseudo(string typeName)
        {
            return typeName == "GameObject" || typeName == "Transform" || typeName == "RectTransform"
                || typeName == "UnityEngine.GameObject" || typeName == "UnityEngine.Transform" || typeName == "UnityEngine.RectTransform";
        }

        private static GameObject FindNode(GameObject root, string path, string source, int line)
        {
            string p = path.Trim();
            if (p.Length == 0 || p == ".")
                return root;
            Transform t = root.transform.Find(p);
            if ((object)t == null)
                Debug.LogError("Prefab " + source + " line " + line + ": no node '@" + path + "'");
            return (object)t == null ? null : t.m_GameObject;
        }

        // "Type {a=1; b=2}, Type2" -> entries, with escapes resolved in the values.
        private static List<Entry> ParseEntries(string s, int lineNo)
        {
            List<Entry> entries = new List<Entry>();
            int i = 0;
            while (i < s.Length)
            {
                while (i < s.Length && (s[i] == ' ' || s[i] == ',' || s[i] == '\t'))
                    i++;
                if (i >= s.Length)
                    break;
                int start = i;
                while (i < s.Length && s[i] != '{' && s[i] != ',')
                    i++;
                Entry e = new Entry { TypeName = s.Substring(start, i - start).Trim() };
                if (e.TypeName.Length == 0)
                    throw new FormatException("line " + lineNo + ": a property block without a type");
                if (i < s.Length && s[i] == '{')
                {
                    i++;
                    StringBuilder cur = new StringBuilder();
                    List<string> raw = new List<string>();
                    bool closed = false;
                    while (i < s.Length)
                    {
                        char c = s[i++];
                        if (c == '\\' && i < s.Length)
                        {
                            cur.Append('\\').Append(s[i++]);
                        }
                        else if (c == ';')
                        {
                            raw.Add(cur.ToString());
                            cur.Clear();
                        }
                        else if (c == '}')
                        {
                            closed = true;
                            break;
                        }
                        else
                        {
                            cur.Append(c);
                        }
                    }
                    if (!closed)
                        throw new FormatException("line " + lineNo + ": '{' without '}'");
                    raw.Add(cur.ToString());
                    foreach (string a in raw)
                    {
                        if (a.Trim().Length == 0)
                            continue;
                        int eq = a.IndexOf('=');
                        if (eq < 0)
                            throw new FormatException("line " + lineNo + ": '" + a.Trim() + "' is not prop=value");
                        string key = a.Substring(0, eq).Trim();
                        string value = a.Substring(eq + 1).Trim();
                        if (value.Length >= 2 && value[0] == '"' && value[value.Length - 1] == '"')
                            value = value.Substring(1, value.Length - 2);
                        e.Props.Add(new KeyValuePair<string, string>(key, Unescape(value)));
                    }
                }
                entries.Add(e);
            }
            return entries;
        }

        private static string Unescape(string s)
        {
            if (s.IndexOf('\\') < 0)
                return s;
            StringBuilder sb = new StringBuilder(s.Length);
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    char n = s[++i];
                    sb.Append(n == 'n' ? '\n' : n == 't' ? '\t' : n);
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        // ---- members ----

        private static Type MemberType(object target, string key, out PropertyInfo prop, out FieldInfo field)
        {
            // A property with a public setter is checked before a field of the same name on each
            // type, and setting it runs the setter's code. Unity's prefab deserialization writes
            // serialized fields directly and calls no property setters.
            prop = null;
            field = null;
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                PropertyInfo p = t.GetProperty(key, all);
                if (p != null && p.GetIndexParameters().Length == 0 && p.SetMethod != null && p.SetMethod.IsPublic)
                {
                    prop = p;
                    return p.PropertyType;
                }
                FieldInfo f = t.GetField(key, all);
                if (f != null && !f.IsInitOnly && !f.IsLiteral)
                {
                    field = f;
                    return f.FieldType;
                }
            }
            return null;
        }

        private static bool IsObjectMember(object target, string key)
        {
            PropertyInfo p;
            FieldInfo f;
            Type t = MemberType(target, key, out p, out f);
            return t != null && typeof(Object).IsAssignableFrom(t);
        }

        private static void SetMember(object target, string key, string text, GameObject node, string source, int line)
        {
            PropertyInfo prop;
            FieldInfo field;
            Type type = MemberType(target, key, out prop, out field);
            if (type == null)
            {
                Debug.LogError("Prefab " + source + " line " + line + ": " + target.GetType().Name + " has no settable member '" + key + "'");
                return;
            }
            object value;
            try
            {
                value = text != null ? Convert(text, type) : NodeValue(node, type);
            }
            catch (Exception e)
            {
                Debug.LogError("Prefab " + source + " line " + line + ": " + key + "=" + text + ": " + e.Message);
                return;
            }
            if (prop != null)
                prop.SetValue(target, value);
            else
                field.SetValue(target, value);
        }

        private static object NodeValue(GameObject node, Type type)
        {
            if ((object)node == null)
                return null;
            if (type.IsInstanceOfType(node))
                return node;
            if (typeof(Component).IsAssignableFrom(type))
                return node.GetComponent(type);
            throw new FormatException("a node is not a " + type.Name);
        }

        private static object Convert(string text, Type type)
        {
            if (type == typeof(string))
                return text;
            if (type.IsEnum)
                return Enum.Parse(type, text.Replace('|', ','), true);
            if (type == typeof(bool))
                return text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase);
            if (type.IsPrimitive || type == typeof(decimal))
                return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            if (typeof(Object).IsAssignableFrom(type))
                return text.Length == 0 || text == "null" ? null : Resources.Load(text, type);
            if (type.IsValueType)
            {
                string[] parts = text.Split(',');
                foreach (ConstructorInfo ctor in type.GetConstructors())
                {
                    ParameterInfo[] ps = ctor.GetParameters();
                    if (ps.Length != parts.Length)
                        continue;
                    bool floats = true;
                    foreach (ParameterInfo p in ps)
                        floats &= p.ParameterType == typeof(float);
                    if (!floats)
                        continue;
                    object[] args = new object[parts.Length];
                    for (int i = 0; i < parts.Length; i++)
                        args[i] = float.Parse(parts[i].Trim(), CultureInfo.InvariantCulture);
                    return ctor.Invoke(args);
                }
            }
            throw new FormatException("cannot make a " + type.Name + " from '" + text + "'");
        }
    }

    // Component type names used by prefab files, and which components need a RectTransform.
    internal static class ComponentTypes
    {
        private static Dictionary<string, Type> s_ByName;
        private static readonly Dictionary<string, Type> s_Resolved = new Dictionary<string, Type>();
        private static bool s_LoadedReferences;

        static ComponentTypes()
        {
            AppDomain.CurrentDomain.AssemblyLoad += (sender, e) => { lock (s_Resolved) { s_ByName = null; } };
        }

        public static bool NeedsRectTransform(Type t)
        {
            string ns = t.Namespace ?? "";
            return ns == "UnityEngine.UI" || ns == "UnityEngine.EventSystems" || ns == "TMPro"
                || t.FullName == "UnityEngine.Canvas" || t.FullName == "UnityEngine.CanvasGroup" || t.FullName == "UnityEngine.CanvasRenderer"
                || t.FullName == "Spine.Unity.SkeletonGraphic";
        }

        public static Type Resolve(string name)
        {
            lock (s_Resolved)
            {
                Type t;
                if (s_Resolved.TryGetValue(name, out t))
                    return t;
                t = Lookup(name);
                if (t == null && !s_LoadedReferences)
                {
                    s_LoadedReferences = true;
                    LoadReferencedAssemblies();
                    s_ByName = null;
                    t = Lookup(name);
                }
                if (t != null)
                    s_Resolved[name] = t;
                return t;
            }
        }

        private static Type Lookup(string name)
        {
            if (s_ByName == null)
                s_ByName = BuildTable();
            Type t;
            return s_ByName.TryGetValue(name, out t) ? t : null;
        }

        // Full names always; a simple name goes to the type of the best tier (ties: the first full name in order).
        private static Dictionary<string, Type> BuildTable()
        {
            Dictionary<string, Type> byFull = new Dictionary<string, Type>();
            Dictionary<string, Type> bySimple = new Dictionary<string, Type>();
            Dictionary<string, int> tiers = new Dictionary<string, int>();
            Assembly own = typeof(Component).Assembly;
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = asm.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types;
                }
                foreach (Type t in types)
                {
                    if (t == null || t.IsAbstract || t.IsGenericTypeDefinition || !typeof(Component).IsAssignableFrom(t))
                        continue;
                    string full = t.FullName.Replace('+', '.');
                    byFull[full] = t;
                    string ns = t.Namespace ?? "";
                    int tier = asm != own ? 3 : ns == "UnityEngine" || ns == "UnityEngine.UI" || ns == "UnityEngine.EventSystems" ? 0 : ns.StartsWith("UnityEngine") ? 1 : 2;
                    int old;
                    if (!tiers.TryGetValue(t.Name, out old) || tier < old
                        || (tier == old && string.CompareOrdinal(full, bySimple[t.Name].FullName.Replace('+', '.')) < 0))
                    {
                        tiers[t.Name] = tier;
                        bySimple[t.Name] = t;
                    }
                }
            }
            foreach (KeyValuePair<string, Type> kv in byFull)
            {
                if (kv.Key.IndexOf('.') >= 0 || !bySimple.ContainsKey(kv.Key))
                    bySimple[kv.Key] = kv.Value;
            }
            return bySimple;
        }

        private static void LoadReferencedAssemblies()
        {
            Assembly entry = Assembly.GetEntryAssembly();
            if (entry == null)
                return;
            foreach (AssemblyName an in entry.GetReferencedAssemblies())
            {
                try
                {
                    Assembly.Load(an);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
