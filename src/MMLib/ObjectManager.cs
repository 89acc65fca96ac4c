using System;
using System.Collections.Generic;
using MMLib;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Makes instances of prefabs by path and pools them: ReleaseObject deactivates an instance where
/// it is and keeps it under its path; the next Instantiate of that path takes it back, moved to the
/// new parent and active again. Objects not made here are destroyed on release.
/// </summary>
public class ObjectManager : MMSingleton<ObjectManager>
{
    private Dictionary<string, List<GameObject>> _pools = new Dictionary<string, List<GameObject>>();
    private Dictionary<GameObject, string> _instancePaths = new Dictionary<GameObject, string>();

    public GameObject Instantiate(string path, Transform parent = null, float cacheTime = 300f)
    {
        List<GameObject> pool;
        if (_pools.TryGetValue(path, out pool))
        {
            while (pool.Count > 0)
            {
                GameObject pooled = pool[pool.Count - 1];
                pool.RemoveAt(pool.Count - 1);
                if (pooled == null)
                {
                    // destroyed together with its old parent
                    _instancePaths.Remove(pooled);
                    continue;
                }
                pooled.transform.SetParent(parent, false);
                pooled.SetActive(true);
                return pooled;
            }
        }

        GameObject go = CreateInstance(path, parent, cacheTime);
        if (go != null)
        {
            _instancePaths[go] = path;
        }
        return go;
    }

    /// <summary>
    /// A fresh instance that the pool does not track; releasing it destroys it.
    /// </summary>
    public GameObject InstantiateWithoutCache(string path, Transform parent)
    {
        return CreateInstance(path, parent, 0f);
    }

    /// <summary>
    /// The callback gets the instance (null when the prefab is missing) and param on a later frame.
    /// </summary>
    public void InstantiateAsync(string path, Transform parent, ELoadRequestPrior prior, Action<GameObject, object> callback, object param = null)
    {
        MMSingleton<ResourceManager>.Instance.LoadResourceAsync(path, typeof(GameObject), prior, (item, p) =>
        {
            GameObject go = item.RawObj != null ? Instantiate(path, parent) : null;
            if (callback != null)
            {
                callback(go, param);
            }
        }, null, EUnloadResType.Object_GO);
    }

    public void ReleaseObject(GameObject go)
    {
        if (go == null)
        {
            return;
        }

        string path;
        if (!_instancePaths.TryGetValue(go, out path))
        {
            Object.Destroy(go);
            return;
        }

        List<GameObject> pool;
        if (!_pools.TryGetValue(path, out pool))
        {
            pool = new List<GameObject>();
            _pools.Add(path, pool);
        }
        if (!pool.Contains(go))
        {
            go.SetActive(false);
            pool.Add(go);
        }
    }

    /// <summary>
    /// Destroys the instance now instead of pooling it.
    /// </summary>
    public void ReleaseObjectImmediate(GameObject go)
    {
        if (go == null)
        {
            return;
        }

        string path;
        if (_instancePaths.TryGetValue(go, out path))
        {
            _instancePaths.Remove(go);
            List<GameObject> pool;
            if (_pools.TryGetValue(path, out pool))
            {
                pool.Remove(go);
            }
        }
        Object.DestroyImmediate(go);
    }

    /// <summary>
    /// Puts a pooled instance's local position, rotation and scale back to its prefab's.
    /// </summary>
    public void ResetObject(GameObject go)
    {
        string path;
        if (go == null || !_instancePaths.TryGetValue(go, out path))
        {
            return;
        }

        GameObject template = MMSingleton<ResourceManager>.Instance.Load<GameObject>(path, EUnloadResType.Object_GO);
        if (template == null)
        {
            return;
        }
        go.transform.localPosition = template.transform.localPosition;
        go.transform.localRotation = template.transform.localRotation;
        go.transform.localScale = template.transform.localScale;
    }

    private GameObject CreateInstance(string path, Transform parent, float cacheTime)
    {
        GameObject template = MMSingleton<ResourceManager>.Instance.Load<GameObject>(path, EUnloadResType.Object_GO, cacheTime);
        if (template == null)
        {
            return null;
        }
        return Object.Instantiate(template, parent, false);
    }
}
