// Stand-in servers' view of the game's protobuf messages: finds classes by name and ids by the id enums' naming.
using System;
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf;

namespace Server
{
    public sealed class MessageCatalog
    {
        private readonly string _namespace;
        private readonly Dictionary<string, Type> _classes = new Dictionary<string, Type>(StringComparer.Ordinal);
        private readonly Dictionary<int, List<string>> _idNames = new Dictionary<int, List<string>>();

        /// <summary>Messages of one namespace (Gamelogic or Login) and the names of its MsgId enum.</summary>
        public MessageCatalog(string ns, Type idEnum)
        {
            _namespace = ns;
            foreach (Type t in typeof(MessageCatalog).Assembly.GetTypes())
            {
                if (t.Namespace == ns && !t.IsAbstract && typeof(IMessage).IsAssignableFrom(t))
                {
                    // top-level classes win over nested ones of the same name
                    if (!_classes.ContainsKey(t.Name) || !t.IsNested)
                    {
                        _classes[t.Name] = t;
                    }
                }
            }
            foreach (string name in Enum.GetNames(idEnum))
            {
                int value = Convert.ToInt32(Enum.Parse(idEnum, name));
                if (!_idNames.TryGetValue(value, out var list))
                {
                    _idNames[value] = list = new List<string>();
                }
                list.Add(name);
            }
        }

        public string Namespace { get { return _namespace; } }

        public Type Find(string className)
        {
            if (string.IsNullOrEmpty(className))
            {
                return null;
            }
            _classes.TryGetValue(className, out var t);
            return t;
        }

        public IEnumerable<string> IdNames(int id)
        {
            return _idNames.TryGetValue(id, out var list) ? list : Enumerable.Empty<string>();
        }

        /// <summary>
        /// Class by the id enum's naming: a name `prefix + X` for the id gives class `classPrefix + X`, then `X`.
        /// </summary>
        public Type ByIdName(int id, string prefix, string classPrefix)
        {
            foreach (string name in IdNames(id))
            {
                if (!name.StartsWith(prefix, StringComparison.Ordinal))
                {
                    continue;
                }
                string x = name.Substring(prefix.Length);
                Type t = Find(classPrefix + x) ?? Find(x);
                if (t != null)
                {
                    return t;
                }
            }
            return null;
        }

        public string Describe(int id)
        {
            var names = IdNames(id).ToList();
            return names.Count == 0 ? id.ToString() : id + " " + string.Join("/", names);
        }
    }
}
