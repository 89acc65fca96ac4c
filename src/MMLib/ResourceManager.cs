using System;
using System.Collections;
using System.Collections.Generic;
using MMLib;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Loads assets by their Assets/... path through the engine and keeps them by path, so a second
/// load of the same path returns the same asset. UnloadUnusedAssets drops the entries whose cache
/// time has run out since their last use, except the kinds kept forever.
/// </summary>
public class ResourceManager : MMSingleton<ResourceManager>
{
    private Dictionary<string, ResourceItem> _cache = new Dictionary<string, ResourceItem>();

    public T Load<T>(string path, EUnloadResType resUnloadType = EUnloadResType.Default, float cacheTime = 300f) where T : Object
    {
        return LoadResource(typeof(T), path, resUnloadType, cacheTime) as T;
    }

    public Object LoadResource(Type type, string path, EUnloadResType unloadType = EUnloadResType.Default, float cacheTime = 300f)
    {
        ResourceItem item;
        if (_cache.TryGetValue(path, out item) && item.RawObj != null && type.IsInstanceOfType(item.RawObj))
        {
            item.LastUseTime = Time.realtimeSinceStartup;
            return item.RawObj;
        }

        Object obj = Resources.Load(path, type);
        if (obj == null)
        {
            MMLogger.LogError("resource not found: " + path);
            return null;
        }

        if (!IsNotCached(unloadType))
        {
            _cache[path] = new ResourceItem(path, obj, unloadType, cacheTime);
        }
        return obj;
    }

    /// <summary>
    /// A config table as text; null when the file does not exist. Tables are read once by their
    /// providers, so they are not kept.
    /// </summary>
    public TextAsset LoadConfig(string path)
    {
        TextAsset asset = Resources.Load<TextAsset>(path);
        if (asset == null)
        {
            MMLogger.LogError("config not found: " + path);
        }
        return asset;
    }

    /// <summary>
    /// The callback runs on a later frame with the loaded item (RawObj null when the asset is
    /// missing) and param.
    /// </summary>
    public void LoadResourceAsync(string path, Type type, ELoadRequestPrior prior, Action<ResourceItem, object> callback, object param,
        EUnloadResType unloadType = EUnloadResType.Default, float cacheTime = 300f)
    {
        MMSingleton<CoroutineManager>.Instance.StartCoroutine(LoadAsyncRoutine(path, type, callback, param, unloadType, cacheTime));
    }

    private IEnumerator LoadAsyncRoutine(string path, Type type, Action<ResourceItem, object> callback, object param,
        EUnloadResType unloadType, float cacheTime)
    {
        yield return null;
        Object obj = LoadResource(type, path, unloadType, cacheTime);
        if (callback != null)
        {
            callback(new ResourceItem(path, obj, unloadType, cacheTime), param);
        }
    }

    public void ReleaseResource(string path)
    {
        ResourceItem item;
        if (_cache.TryGetValue(path, out item))
        {
            _cache.Remove(path);
            Resources.UnloadAsset(item.RawObj);
        }
    }

    public void UnloadUnusedAssets()
    {
        float now = Time.realtimeSinceStartup;
        List<string> expired = new List<string>();
        foreach (KeyValuePair<string, ResourceItem> pair in _cache)
        {
            if (!IsKeptForever(pair.Value.UnloadType) && now - pair.Value.LastUseTime >= pair.Value.CacheTime)
            {
                expired.Add(pair.Key);
            }
        }
        for (int i = 0; i < expired.Count; i++)
        {
            _cache.Remove(expired[i]);
        }
        Resources.UnloadUnusedAssets();
    }

    private static bool IsKeptForever(EUnloadResType unloadType)
    {
        switch (unloadType)
        {
            case EUnloadResType.NeverAutoUnload:
            case EUnloadResType.DontAutoUnload:
            case EUnloadResType.PERMANENT:
            case EUnloadResType.Permanent:
            case EUnloadResType.Stay:
            case EUnloadResType.Static:
            case EUnloadResType.EUnloadResType_LongLive:
                return true;
            default:
                return false;
        }
    }

    private static bool IsNotCached(EUnloadResType unloadType)
    {
        return unloadType == EUnloadResType.Immediate || unloadType == EUnloadResType.IMMEDIATELY_AB;
    }
}
