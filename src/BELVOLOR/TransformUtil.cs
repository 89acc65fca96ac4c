/*
 * Scene lookups: one walks a slash-separated path of child names from a root transform and returns
 * a component, the other finds a GameObject by name or makes one.
 */
using System;
using UnityEngine;

namespace BELVOLOR
{
    public static class TransformUtil
    {
        public static T FindComponent<T>(Transform root, string path) where T : Component
        {
            Transform trans = root;
            string[] link = path.Split('/');
            if (link.Length == 0)
            {
                Debug.LogError("invalid component path :" + path);
                return null;
            }

            // Each segment is searched only among the direct children of the previous match; a
            // missing segment ends the walk with null.
            for(int i = 0; i < link.Length && trans != null; ++i)
            {
                trans = trans.Find(link[i]);
            }

            if(trans != null)
            {
                return trans.GetComponent<T>();
            }
            return null;
        }

        public static GameObject GetOrCreateObject(string name)
        {
             // When no object with this name is found, a new empty GameObject with that name is
             // created.
             GameObject obj = GameObject.Find(name);
            if(obj == null)
            {
                obj = new GameObject(name);
            }
            return obj;
        }
    }
}
