/*
 * Wraps LitJson's JsonMapper to turn objects into JSON text and back, with one helper that builds
 * a JSON array from a list by hand.
 */
using System.Text;
using System.Collections.Generic;
using LitJson;
using System.Linq;

namespace MMLib
{
    public static class MMJsonHelper
    {
        /// <summary>
        /// 自己的类库
        /// </summary>
        public static string Serialize(object obj)
        {
            return JsonMapper.ToJson(obj);
        }

        /// <summary>
        /// 自己做的类库
        /// </summary>
        public static string ClassesToJson<T>(List<T> objList, bool prettyPrint) where T : class
        {
            // Each element's compact Serialize output goes between brackets, with commas only
            // between elements: two items give [{...},{...}] and an empty list gives [].
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append("[");
            for (int i = 0; i < objList.Count; ++i)
            {
                strBuilder.Append(Serialize(objList[i]));
                if (i != objList.Count - 1)
                {
                    strBuilder.Append(",");
                }
            }
            strBuilder.Append("]");

            return strBuilder.ToString();
        }

        /// <summary>
        /// 自己的类库
        /// </summary>
        public static T Deserialize<T>(string json) where T : class
        {
            return JsonMapper.ToObject<T>(json);
        }

        public static List<T> LocalJsonToClasses<T>(this string json)where T : class
        {
            // The text must be a JSON array for JsonMapper to map it into List<T>.
            return JsonMapper.ToObject<List<T>>(json);
        }

        /// <summary>
        /// 自己做的类库
        /// </summary>
        public static string Serialize(object obj, bool prettyPrint)
        {
            // A JsonWriter is used so that its PrettyPrint flag sets the indentation before
            // JsonMapper writes into it.
            JsonWriter jw = new JsonWriter();
            jw.PrettyPrint = prettyPrint;
            JsonMapper.ToJson(obj, jw);
            return jw.ToString();
        }

    }
}
