using UnityEngine;

namespace MMLib.UI
{
    public static class UIExtension
    {
        /// <summary>
        /// The object's component of type T, added first when it has none.
        /// </summary>
        public static T GetOrAddComponent<T>(this GameObject go) where T : Component
        {
            T component = go.GetComponent<T>();
            if (component == null)
            {
                component = go.AddComponent<T>();
            }
            return component;
        }
    }
}
