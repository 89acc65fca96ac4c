/*
 * Extension helpers for counting list items that match a predicate, converting numbers and strings
 * to int or float, and formatting localised text.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace MMLib
{
    public static class MMExtension
    {
        public static int CountAll<T>(this List<T> lst, Predicate<T> match)
        {
            // A null or empty list counts as 0 rather than throwing.
            if (lst == null || lst.Count == 0) return 0;

            int count = 0;
            for (int i = 0; i < lst.Count; i++)
            {
                if (match(lst[i]))
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// The cast truncates toward zero: 2.9 gives 2 and -2.9 gives -2.
        /// </summary>
        public static int ToInt(this double value)
        {
            return (int)value;
        }
        public static float ToFloat(this double value)
        {
            return (float)value;
        }
        public static int ToInt(this float value)
        {
            return (int)value;
        }
        /// <summary>
        /// For text that does not parse, null included, an error is logged and 0 is returned, the
        /// same result as parsing "0".
        /// </summary>
        public static int ToInt(this string str)
        {
            int value = 0;
            if (!int.TryParse(str, out value))
            {
                Debug.LogError("error when parsing str to int!");
            }
            return value;
        }
        public static float ToFloat(this string str)
        {
            float value = 0.0f;
            // Parsing uses the current culture's number format, so text with a different decimal
            // separator fails and yields 0.0f after the error log.
            if (!float.TryParse(str, out value))
            {
                Debug.LogError("error when parsing str to float!");
            }
            return value;
        }

        /// <summary>
        /// The localised text of this key, as LocalizationHelper.FormatString.
        /// </summary>
        public static string FormatString(this string key, params object[] args)
        {
            return LocalizationHelper.FormatString(key, args);
        }
    }
}
