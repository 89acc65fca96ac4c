/*
 * List extensions that scan by index with a predicate, returning either the first match or a new
 * list of all matches.
 */
using System;
using System.Collections.Generic;

namespace BELVOLOR
{
    public static class ListExtension
    {
        public static T FindInternal<T>(this List<T> list, Predicate<T> match)
        {
            int Count = list.Count;
            for (int i = 0; i < Count; i++)
            {
                T t = list[i];
                if (match(t))
                {
                    return t;
                }
            }
            // When nothing matches, the result is default(T), which is null for reference types
            // and cannot be told apart from a matching default value.
            return default(T);
        }

        public static List<T> FindAllInternal<T>(this List<T> InList, Predicate<T> match)
        {
            List<T> list = new List<T>();
            int Count = InList.Count;
            for (int i = 0; i < Count; i++)
            {
                T t = InList[i];
                if (match(t))
                {
                    list.Add(t);
                }
            }
            return list;
        }
    }
}
