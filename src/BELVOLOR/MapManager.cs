/*
 * Loads and unloads the scene objects of one map, and switches which map is current. A Map resets
 * its load state, initializes GridNavManager and RoomManager with its own navigation path and
 * rooms, and then instantiates every MapObjectTemplate under a parent transform. It offers three
 * ways to load: asynchronously with a callback, in a coroutine yielding once per object, or
 * synchronously. MapManager creates one Map per packed template in Initialize, so
 * MapDataProvider.PackingData must have run first. Its load methods unload the previous current
 * map before loading the new one.
 */
using MMLib;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace BELVOLOR
{
    public class Map
    {
        /// <summary>
        /// Instances placed so far; Unload releases each of them back to ObjectManager.
        /// </summary>
        protected List<GameObject> m_LoadedObjects;
        protected Action m_Callback;
        /// <summary>
        /// Loads that came back without an object. Together with m_LoadedObjects, this count
        /// decides when every requested object has been answered.
        /// </summary>
        private int m_FailedCount;
        /// <summary>
        /// Set by Unload so that async results still in flight are released instead of being added
        /// to a map that is no longer shown.
        /// </summary>
        private bool m_Unloaded;

        public MapInfoTemplate Data { get; private set; }
        public bool IsLoaded { get; private set; }

        public Map(MapInfoTemplate data)
        {
            Data = data;
        }

        public void LoadAsync(Transform parent, Action callback)
        {
            IsLoaded = false;
            // State is reset before any request is sent, so counters from an earlier load cannot
            // trigger an early finish.
            m_LoadedObjects = new List<GameObject>(Data.MapObjects.Count);
            m_FailedCount = 0;
            m_Unloaded = false;
            m_Callback = callback;
            HUSingleton<GridNavManager>.Instance.Initialize(Data.NavGridPath);
            HUSingleton<RoomManager>.Instance.Initialize(Data.RoomInfoArray);

            // When GameManager says resources should be skipped, only the navigation and room
            // setup above takes place, and the map counts as loaded.
            if (HUSingleton<GameManager>.Instance.ShouldIgnoreLoadRes())
            {
                OnMapLoadFinish();
                return;
            }
            foreach (MapObjectTemplate mapObject in Data.MapObjects)
            {
                // The template travels as the request's user parameter and comes back in
                // OnMapObjectLoadFinish, where it is used to name and place the clone.
                MMSingleton<ObjectManager>.Instance.InstantiateAsync(mapObject.ResPath, parent, ELoadRequestPrior.HIGH, OnMapObjectLoadFinish, mapObject);
            }
            // With no objects there will be no load results, so the finish event is raised
            // directly.
            if (Data.MapObjects.Count == 0)
            {
                OnMapLoadFinish();
            }
        }

        public IEnumerator LoadCoroutine(Transform parent)
        {
            IsLoaded = false;
            m_LoadedObjects = new List<GameObject>(Data.MapObjects.Count);
            m_FailedCount = 0;
            m_Unloaded = false;
            HUSingleton<GridNavManager>.Instance.Initialize(Data.NavGridPath);
            HUSingleton<RoomManager>.Instance.Initialize(Data.RoomInfoArray);

            if (HUSingleton<GameManager>.Instance.ShouldIgnoreLoadRes())
            {
                OnMapLoadFinish();
            }
            else
            {
                foreach (MapObjectTemplate mapObject in Data.MapObjects)
                {
                    GameObject cloneObject = MMSingleton<ObjectManager>.Instance.Instantiate(mapObject.ResPath, parent, 300f);
                    OnMapObjectLoadFinish(cloneObject, mapObject);
                    // Yields one frame after each object, which spreads instantiation across
                    // frames.
                    yield return null;
                }
            }
            yield return null;
        }

        public void LoadSync(Transform parent)
        {
            IsLoaded = false;
            m_LoadedObjects = new List<GameObject>(Data.MapObjects.Count);
            m_FailedCount = 0;
            m_Unloaded = false;
            HUSingleton<GridNavManager>.Instance.Initialize(Data.NavGridPath);
            HUSingleton<RoomManager>.Instance.Initialize(Data.RoomInfoArray);

            if (HUSingleton<GameManager>.Instance.ShouldIgnoreLoadRes())
            {
                OnMapLoadFinish();
                return;
            }
            foreach (MapObjectTemplate mapObject in Data.MapObjects)
            {
                // Each result is handled as soon as it is returned, through the same path the
                // async loads use.
                GameObject cloneObject = MMSingleton<ObjectManager>.Instance.Instantiate(mapObject.ResPath, parent, 300f);
                OnMapObjectLoadFinish(cloneObject, mapObject);
            }
        }

        private void OnMapObjectLoadFinish(GameObject cloneObject, object param1)
        {
            MapObjectTemplate mapObject = param1 as MapObjectTemplate;
            // Objects arriving after Unload belong to no loaded map and are released at once.
            if (m_Unloaded)
            {
                if (cloneObject != null)
                {
                    MMSingleton<ObjectManager>.Instance.ReleaseObject(cloneObject);
                }
                return;
            }
            // Failed loads are counted, so the finish event still fires.
            if (cloneObject == null || mapObject == null)
            {
                m_FailedCount++;
                // Example: with 4 templates, 3 successes and 1 failure, 3 + 1 = 4 completes the
                // load.
                if (m_LoadedObjects.Count + m_FailedCount == Data.MapObjects.Count)
                {
                    OnMapLoadFinish();
                }
                return;
            }
            // The clone takes the template's name and world position and rotation, which override
            // whatever the prefab had.
            cloneObject.name = mapObject.Name;
            cloneObject.transform.position = mapObject.Position;
            cloneObject.transform.rotation = mapObject.Rotation;
            m_LoadedObjects.Add(cloneObject);

            // The finish event fires once, when the last outstanding result arrives, in whatever
            // order results come back.
            if (m_LoadedObjects.Count + m_FailedCount == Data.MapObjects.Count)
            {
                OnMapLoadFinish();
            }
        }

        public void Unload()
        {
            foreach (GameObject loadedObject in m_LoadedObjects)
            {
                MMSingleton<ObjectManager>.Instance.ReleaseObject(loadedObject);
            }
            m_LoadedObjects.Clear();
            // Dropping the callback means a later finish does not notify the caller of a load that
            // has been abandoned.
            m_Callback = null;
            m_Unloaded = true;
        }

        private void OnMapLoadFinish()
        {
            // IsLoaded is set before the callback runs, so a callback that checks the map already
            // sees it as loaded.
            IsLoaded = true;
            if (m_Callback != null)
            {
                m_Callback();
            }
        }
    }

    public class MapManager : HUSingleton<MapManager>
    {
        private List<Map> m_Maps;
        private const string MAP_LAYER = "@MapLayer";
        private GameObject m_Root;
        private Transform m_RootTransform;
        private Map m_PreviousMap;
        private Map m_CurrentMap;

        public void Initialize()
        {
            // Reuses an existing map root with the MAP_LAYER name found in the scene, and creates
            // one only if none is found.
            if (m_Root == null)
            {
                m_Root = GameObject.Find(MAP_LAYER);
                if (m_Root == null)
                {
                    m_Root = new GameObject(MAP_LAYER);
                }
            }
            if (m_Root != null)
            {
                m_RootTransform = m_Root.transform;
            }

            int mapCount = HUSingleton<MapDataProvider>.Instance.GetMapInfoCount();
            m_Maps = new List<Map>(mapCount);
            for (int i = 0; i < mapCount; i++)
            {
                // Maps are created in the provider's index order, which is also the order
                // GetMapByType searches.
                Map map = new Map(HUSingleton<MapDataProvider>.Instance.GetMapInfoTemplate(i));
                m_Maps.Add(map);
            }
        }

        /// <summary>
        /// 进入地图
        /// </summary>
        /// <param name="newMap"></param>
        /// <param name="callback"></param>
        public void LoadAsync(Map newMap, Action callback = null)
        {
            // Asking for the map that is already current and loaded completes at once; the same
            // map that is not yet loaded goes on to be unloaded and loaded again.
            if (newMap == null || (newMap == m_CurrentMap && m_CurrentMap.IsLoaded))
            {
                if (callback != null)
                {
                    callback();
                }
                return;
            }
            m_PreviousMap = m_CurrentMap;
            m_CurrentMap = newMap;
            if (m_PreviousMap != null)
            {
                // The previous map is unloaded before the new one starts, so objects from both
                // maps are never loaded at the same time.
                m_PreviousMap.Unload();
            }
            m_CurrentMap.LoadAsync(m_RootTransform, callback);
        }

        public IEnumerator LoadCoroutine(Map newMap)
        {
            if (newMap == null || (newMap == m_CurrentMap && m_CurrentMap.IsLoaded))
            {
                yield break;
            }

            m_PreviousMap = m_CurrentMap;
            m_CurrentMap = newMap;
            if (m_PreviousMap != null)
            {
                m_PreviousMap.Unload();
            }
            // Runs the map's own coroutine nested inside this one, so the caller resumes only
            // after every object has been instantiated.
            yield return m_CurrentMap.LoadCoroutine(m_RootTransform);
        }

        public void LoadSync(Map newMap)
        {
            if (newMap == null || (newMap == m_CurrentMap && m_CurrentMap.IsLoaded))
            {
                return;
            }

            m_PreviousMap = m_CurrentMap;
            m_CurrentMap = newMap;
            if (m_PreviousMap != null)
            {
                m_PreviousMap.Unload();
            }
            m_CurrentMap.LoadSync(m_RootTransform);
        }

        public void Terminate()
        {

        }

        /// <summary>
        /// Returns the first map, in list order, whose type matches and which passes its match
        /// rule; the error log and null return cover the case where none does.
        /// </summary>
        public Map GetMapByType(EMapType mapType, int nStageId)
        {
            foreach (Map map in m_Maps)
            {
                if (map.Data.MapType != mapType)
                {
                    continue;
                }

                switch (map.Data.MatchRule)
                {
                    case EMatchRule.StageRange:                 // 针对战役关卡类型进行匹配
                        // A stage is rejected when it is non-negative and falls below a
                        // non-negative StageMin or above a non-negative StageMax. Example: range
                        // 1..10 rejects stage 11 but accepts stage -1; a negative bound turns off
                        // that side of the check.
                        if (nStageId >= 0 && (map.Data.StageMin >= 0 && nStageId < map.Data.StageMin || map.Data.StageMax >= 0 && nStageId > map.Data.StageMax))
                        {
                            continue;
                        }
                        break;
                    case EMatchRule.MapGroupID:                 // 针对无主城世界地图类型进行匹配
                        {
                            // Group matching goes through the stage's own MapGroupId; an unknown
                            // stage rules this map out and the search moves on to the next map.
                            StageInfo stageInfo = HUSingleton<StageManager>.Instance.GetStageInfoById(nStageId);
                            if (stageInfo == null)
                            {
                                continue;
                            }
                            UnityEngine.Debug.Log(stageInfo.MapGroupId + "," + map.Data.MapGroupID);

                            if (stageInfo.MapGroupId != map.Data.MapGroupID)
                            {
                                continue;
                            }
                        }
                        break;
                    // Any other rule matches on map type alone.
                    default:
                        break;
                }

                MMLogger.LogInfo(string.Format("加载MapData: mapid={0}, type={1},stageid = {2}", map.Data.MapID, mapType, nStageId));
                return map;
            }
            // 类型对，等级不对也要退出，不然程序会死循环
            MMLogger.LogError(string.Format("加载MapData失败: type={0},stageid = {1}", mapType, nStageId));
            return null;
        }

        public Map GetMapByID(int mapID)
        {
            foreach (Map map in m_Maps)
            {
                if (map.Data.MapID == mapID)
                {
                    return map;
                }
            }

            return null;
        }

        public int GetCurrentMapID()
        {
            // -1 marks that no map has been loaded through this manager yet.
            if (m_CurrentMap == null)
                return -1;

            return m_CurrentMap.Data.MapID;
        }
    }
}
