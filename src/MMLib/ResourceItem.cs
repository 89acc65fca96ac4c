using UnityEngine;

/// <summary>
/// One loaded asset as ResourceManager keeps it and hands it to load callbacks.
/// </summary>
public class ResourceItem
{
    public string Path;
    public Object RawObj;
    public EUnloadResType UnloadType;
    public float CacheTime;
    public float LastUseTime;

    public ResourceItem(string path, Object rawObj, EUnloadResType unloadType, float cacheTime)
    {
        Path = path;
        RawObj = rawObj;
        UnloadType = unloadType;
        CacheTime = cacheTime;
        LastUseTime = Time.realtimeSinceStartup;
    }
}
