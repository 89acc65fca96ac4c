// Stand-in for UnityEngine.Resources: loads the game's asset paths (Assets/Contents/..., extension optional) from the repository.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    // TextAsset: the file's bytes. GameObject (or a component type): the plain prefab file (.prefab, see PrefabLoader), a template.
    // Any other type: a blank placeholder named after the file, whether or not the file exists. A missing GameObject or
    // TextAsset file gives null. Each asset is made once per path and type until UnloadUnusedAssets.
    public static class Resources
    {
        private static readonly string[] s_TextExtensions = { ".txt", ".bytes", ".json", ".xml", ".csv", ".html", ".htm", ".yaml", ".fnt" };
        private static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();

        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (string.IsNullOrEmpty(path))
                return null;
            Type type = systemTypeInstance ?? typeof(Object);
            if (typeof(Component).IsAssignableFrom(type))
            {
                GameObject prefab = Load(path, typeof(GameObject)) as GameObject;
                return (object)prefab == null ? null : prefab.GetComponent(type);
            }
            string file = FindFile(path, type);
            if (type == typeof(Object))
                type = TypeOfFile(file ?? path);
            string key = type.FullName + "|" + (file ?? path.Replace('\\', '/'));
            Object cached;
            if (s_Cache.TryGetValue(key, out cached) && !cached.m_Destroyed)
                return cached;
            Object asset = Make(path, file, type);
            if ((object)asset == null)
                return null;
            asset.m_IsAsset = true;
            s_Cache[key] = asset;
            return asset;
        }

        public static ResourceRequest LoadAsync<T>(string path) where T : Object
        {
            ResourceRequest request = new ResourceRequest(path, typeof(T));
            EngineLoop.AddOperation(request);
            return request;
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            s_Cache.Clear();
            AsyncOperation op = new AsyncOperation();
            EngineLoop.AddOperation(op);
            return op;
        }

        public static void UnloadAsset(Object assetToUnload)
        {
            if ((object)assetToUnload == null || assetToUnload is GameObject || assetToUnload is Component)
                return;
            foreach (KeyValuePair<string, Object> kv in new List<KeyValuePair<string, Object>>(s_Cache))
            {
                if (ReferenceEquals(kv.Value, assetToUnload))
                    s_Cache.Remove(kv.Key);
            }
        }

        private static Object Make(string path, string file, Type type)
        {
            if (type == typeof(GameObject))
                return file == null ? null : PrefabLoader.Load(file);
            if (type == typeof(TextAsset))
            {
                if (file == null)
                    return null;
                TextAsset text = new TextAsset(File.ReadAllBytes(file));
                text.name = Path.GetFileNameWithoutExtension(file);
                return text;
            }
            if (type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null)
                return null;
            Object placeholder = (Object)Activator.CreateInstance(type);
            placeholder.name = Path.GetFileNameWithoutExtension(file ?? path);
            return placeholder;
        }

        private static Type TypeOfFile(string file)
        {
            string ext = Path.GetExtension(file).ToLowerInvariant();
            if (ext == ".prefab")
                return typeof(GameObject);
            if (Array.IndexOf(s_TextExtensions, ext) >= 0)
                return typeof(TextAsset);
            return typeof(Object);
        }

        // The file for a path relative to the repository root (or to Assets/Contents); without an extension, a file of that
        // name with any extension, a .prefab first for a GameObject and a text file first for a TextAsset.
        internal static string FindFile(string path, Type type)
        {
            string rel = path.Replace('\\', '/').TrimStart('/');
            string root = Application.RootPath;
            foreach (string baseDir in new[] { root, root + "/Assets/Contents" })
            {
                string full = baseDir + "/" + rel;
                if (File.Exists(full))
                    return full;
                if (Path.HasExtension(rel))
                    continue;
                string dir = Path.GetDirectoryName(full);
                if (!Directory.Exists(dir))
                    continue;
                string[] found = Directory.GetFiles(dir, Path.GetFileName(full) + ".*");
                if (found.Length == 0)
                    continue;
                Array.Sort(found, StringComparer.Ordinal);
                foreach (string f in found)
                {
                    Type t = TypeOfFile(f);
                    if (t == type || (type == typeof(Object) && t != typeof(Object)))
                        return f.Replace('\\', '/');
                }
                if (type != typeof(GameObject) && type != typeof(TextAsset))
                    return found[0].Replace('\\', '/');
            }
            return null;
        }
    }
}
