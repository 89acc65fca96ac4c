/*
 * Looks a type up by name with Type.GetType, which returns null when nothing matches.
 */
using System;

namespace MMLib
{
    public class TypeUtility
    {
        public static Type GetType(string className, string namespaceName = "DQ.")
        {
            var type = Type.GetType(className);
            return type;
        }
    }
}
