// Stand-in servers' JSON mapping: fills the game's protobuf messages from the data file by property name, and prints them back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.Json;
using Google.Protobuf;

namespace Server
{
    public static class MessageJson
    {
        private const string RequestWord = "$request.";
        private static readonly JsonSerializerOptions LogJson = new JsonSerializerOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        public static IEnumerable<PropertyInfo> Fields(Type t)
        {
            return t.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.GetIndexParameters().Length == 0);
        }

        private static PropertyInfo Field(Type t, string name)
        {
            return Fields(t).FirstOrDefault(p => p.Name == name) ?? Fields(t).FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        private static bool IsRepeated(Type t, out Type element)
        {
            element = null;
            if (t.IsGenericType && t.GetGenericTypeDefinition().Name.StartsWith("RepeatedField", StringComparison.Ordinal))
            {
                element = t.GetGenericArguments()[0];
                return true;
            }
            return false;
        }

        // RepeatedField<T> is a generic IList<T> only, so it is reached through its own methods.
        private static void Clear(object repeated)
        {
            repeated.GetType().GetMethod("Clear", Type.EmptyTypes).Invoke(repeated, null);
        }

        private static void Add(object repeated, object item)
        {
            Type element = repeated.GetType().GetGenericArguments()[0];
            repeated.GetType().GetMethod("Add", new[] { element }).Invoke(repeated, new[] { item });
        }

        private static List<object> Items(object repeated)
        {
            return ((IEnumerable)repeated).Cast<object>().ToList();
        }

        private static bool IsMessage(Type t)
        {
            return typeof(IMessage).IsAssignableFrom(t);
        }

        /// <summary>
        /// Sets the message's properties from a JSON object; unknown names and bad values are reported in warnings.
        /// A value "$request.NAME" takes the request's field NAME.
        /// </summary>
        public static void Fill(IMessage message, JsonElement obj, string path, List<string> warnings, IMessage request = null)
        {
            if (obj.ValueKind != JsonValueKind.Object)
            {
                warnings.Add(path + ": expected an object");
                return;
            }
            Type type = message.GetType();
            foreach (JsonProperty jp in obj.EnumerateObject())
            {
                if (jp.Name.StartsWith("//", StringComparison.Ordinal) || jp.Name.StartsWith("_", StringComparison.Ordinal))
                {
                    continue;
                }
                string fieldPath = path + "." + jp.Name;
                PropertyInfo p = Field(type, jp.Name);
                if (p == null)
                {
                    warnings.Add(fieldPath + ": " + type.Name + " has no such field");
                    continue;
                }
                try
                {
                    if (IsRepeated(p.PropertyType, out Type element))
                    {
                        object list = p.GetValue(message);
                        if (jp.Value.ValueKind != JsonValueKind.Array)
                        {
                            warnings.Add(fieldPath + ": expected an array");
                            continue;
                        }
                        Clear(list);
                        int i = 0;
                        foreach (JsonElement item in jp.Value.EnumerateArray())
                        {
                            Add(list, Value(item, element, fieldPath + "[" + i++ + "]", warnings, request));
                        }
                    }
                    else if (IsMessage(p.PropertyType))
                    {
                        if (jp.Value.ValueKind == JsonValueKind.Null)
                        {
                            p.SetValue(message, null);
                            continue;
                        }
                        IMessage sub = (IMessage)p.GetValue(message) ?? (IMessage)Activator.CreateInstance(p.PropertyType);
                        Fill(sub, jp.Value, fieldPath, warnings, request);
                        p.SetValue(message, sub);
                    }
                    else
                    {
                        p.SetValue(message, Value(jp.Value, p.PropertyType, fieldPath, warnings, request));
                    }
                }
                catch (Exception e) when (e is FormatException || e is OverflowException || e is ArgumentException || e is InvalidOperationException || e is InvalidCastException || e is TargetInvocationException)
                {
                    warnings.Add(fieldPath + ": " + (e.InnerException ?? e).Message);
                }
            }
        }

        private static object Value(JsonElement v, Type t, string path, List<string> warnings, IMessage request)
        {
            if (IsMessage(t))
            {
                IMessage sub = (IMessage)Activator.CreateInstance(t);
                Fill(sub, v, path, warnings, request);
                return sub;
            }
            if (request != null && v.ValueKind == JsonValueKind.String && v.GetString().StartsWith(RequestWord, StringComparison.Ordinal))
            {
                PropertyInfo source = Field(request.GetType(), v.GetString().Substring(RequestWord.Length));
                if (source == null)
                {
                    throw new FormatException(request.GetType().Name + " has no field " + v.GetString().Substring(RequestWord.Length));
                }
                return Convert.ChangeType(source.GetValue(request), t, CultureInfo.InvariantCulture);
            }
            if (t == typeof(string))
            {
                return v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText();
            }
            if (t == typeof(bool))
            {
                return v.ValueKind == JsonValueKind.String ? bool.Parse(v.GetString()) : v.GetBoolean();
            }
            if (t.IsEnum)
            {
                if (v.ValueKind == JsonValueKind.String && !long.TryParse(v.GetString(), out _))
                {
                    return Enum.Parse(t, v.GetString(), true);
                }
                return Enum.ToObject(t, Convert.ToInt64(Number(v), CultureInfo.InvariantCulture));
            }
            return Convert.ChangeType(Number(v), t, CultureInfo.InvariantCulture);
        }

        /// <summary>A JSON number, a numeric string, or a time: "$now", "$now+SECONDS", "$midnight+SECONDS" (unix seconds).</summary>
        private static decimal Number(JsonElement v)
        {
            if (v.ValueKind == JsonValueKind.Number)
            {
                return v.GetDecimal();
            }
            if (v.ValueKind != JsonValueKind.String)
            {
                throw new FormatException("expected a number, got " + v.ValueKind);
            }
            string s = v.GetString().Trim();
            foreach (var (word, origin) in new[] { ("$now", DateTimeOffset.Now), ("$midnight", new DateTimeOffset(DateTime.Today)) })
            {
                if (s.StartsWith(word, StringComparison.Ordinal))
                {
                    string rest = s.Substring(word.Length).Replace(" ", "");
                    long offset = rest.Length == 0 ? 0 : long.Parse(rest, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
                    return origin.ToUnixTimeSeconds() + offset;
                }
            }
            return decimal.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        /// <summary>Copies the request's set fields onto the response's fields of the same name and type.</summary>
        public static void CopySameNamed(IMessage from, IMessage to)
        {
            foreach (PropertyInfo target in Fields(to.GetType()))
            {
                PropertyInfo source = Field(from.GetType(), target.Name);
                if (source == null || (source.PropertyType != target.PropertyType && !(IsInteger(source.PropertyType) && IsInteger(target.PropertyType))))
                {
                    continue;
                }
                object value = source.GetValue(from);
                if (source.PropertyType != target.PropertyType)
                {
                    try
                    {
                        value = Convert.ChangeType(value, target.PropertyType, CultureInfo.InvariantCulture);
                    }
                    catch (OverflowException)
                    {
                        continue;
                    }
                }
                if (IsRepeated(target.PropertyType, out _))
                {
                    List<object> src = Items(value);
                    if (src.Count > 0)
                    {
                        object dst = target.GetValue(to);
                        Clear(dst);
                        foreach (object item in src)
                        {
                            Add(dst, item);
                        }
                    }
                }
                else if (value != null && target.CanWrite && !IsDefault(value))
                {
                    target.SetValue(to, value);
                }
            }
        }

        private static bool IsInteger(Type t)
        {
            return t == typeof(int) || t == typeof(long) || t == typeof(uint) || t == typeof(ulong);
        }

        private static bool IsDefault(object value)
        {
            if (value is string s)
            {
                return s.Length == 0;
            }
            if (value is IMessage)
            {
                return false;
            }
            return value.Equals(Activator.CreateInstance(value.GetType()));
        }

        /// <summary>Sets every unset ReqStatus field to a fresh status (RcCode 0: the success the handlers check).</summary>
        public static void EnsureStatus(IMessage message)
        {
            foreach (PropertyInfo p in Fields(message.GetType()))
            {
                if (p.PropertyType.Name == "ReqStatus" && p.CanWrite && p.GetValue(message) == null)
                {
                    p.SetValue(message, Activator.CreateInstance(p.PropertyType));
                }
            }
        }

        /// <summary>One-line JSON of the message's set fields (for the log).</summary>
        public static string ToJson(object value)
        {
            var sb = new StringBuilder();
            Write(sb, value, 0);
            return sb.ToString();
        }

        private static void Write(StringBuilder sb, object value, int depth)
        {
            if (value == null)
            {
                sb.Append("null");
            }
            else if (value is IMessage m)
            {
                sb.Append('{');
                bool first = true;
                foreach (PropertyInfo p in Fields(m.GetType()))
                {
                    object v = p.GetValue(m);
                    bool repeated = IsRepeated(p.PropertyType, out _);
                    if (v == null || (repeated && Items(v).Count == 0) || (!repeated && IsDefault(v)))
                    {
                        continue;
                    }
                    if (!first)
                    {
                        sb.Append(',');
                    }
                    first = false;
                    sb.Append('"').Append(p.Name).Append("\":");
                    Write(sb, v, depth + 1);
                }
                sb.Append('}');
            }
            else if (IsRepeated(value.GetType(), out _))
            {
                List<object> list = Items(value);
                sb.Append('[');
                for (int i = 0; i < list.Count; i++)
                {
                    if (i > 0)
                    {
                        sb.Append(',');
                    }
                    Write(sb, list[i], depth + 1);
                }
                sb.Append(']');
            }
            else if (value is string s)
            {
                sb.Append(JsonSerializer.Serialize(s, LogJson));
            }
            else if (value is bool b)
            {
                sb.Append(b ? "true" : "false");
            }
            else if (value is Enum)
            {
                sb.Append('"').Append(value).Append('"');
            }
            else
            {
                sb.Append(Convert.ToString(value, CultureInfo.InvariantCulture));
            }
        }

        /// <summary>A JSON skeleton of a message class: every field with its default, nested messages expanded once.</summary>
        public static string Skeleton(Type type)
        {
            var sb = new StringBuilder();
            Skeleton(sb, type, 0, new HashSet<Type>());
            return sb.ToString();
        }

        private static void Skeleton(StringBuilder sb, Type type, int indent, HashSet<Type> open)
        {
            string pad = new string(' ', indent + 2);
            sb.Append("{\n");
            open.Add(type);
            var fields = Fields(type).ToList();
            for (int i = 0; i < fields.Count; i++)
            {
                PropertyInfo p = fields[i];
                sb.Append(pad).Append('"').Append(p.Name).Append("\": ");
                Type t = p.PropertyType;
                bool repeated = IsRepeated(t, out Type element);
                if (repeated)
                {
                    sb.Append('[');
                    t = element;
                }
                if (IsMessage(t))
                {
                    if (open.Contains(t))
                    {
                        sb.Append("{} /* ").Append(t.Name).Append(" */");
                    }
                    else
                    {
                        Skeleton(sb, t, indent + 2, open);
                    }
                }
                else if (t == typeof(string))
                {
                    sb.Append("\"\"");
                }
                else if (t == typeof(bool))
                {
                    sb.Append("false");
                }
                else if (t.IsEnum)
                {
                    sb.Append('"').Append(Enum.GetName(t, Activator.CreateInstance(t)) ?? "0").Append("\" /* ").Append(string.Join("|", Enum.GetNames(t))).Append(" */");
                }
                else
                {
                    sb.Append('0');
                }
                if (repeated)
                {
                    sb.Append(']');
                }
                if (i < fields.Count - 1)
                {
                    sb.Append(',');
                }
                sb.Append('\n');
            }
            open.Remove(type);
            sb.Append(new string(' ', indent)).Append('}');
        }
    }
}
