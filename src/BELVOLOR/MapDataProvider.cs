/*
 * Loads map configuration from a JSON text asset and turns it into read-only templates. MapObject
 * and MapData are the serialized record shapes; LoadLocalData fills m_TemplateData, and
 * PackingData, which must run after it, builds one MapInfoTemplate per record in the same order,
 * so an index into the info list matches the record order. Each MapInfoTemplate resolves its room
 * IDs through RoomDataProvider and converts each object's float fields into a Unity position and
 * rotation. UnloadData drops only the raw records; the packed templates stay available.
 */
using MMLib;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace BELVOLOR
{
    [Serializable]
    public class MapObject
    {
        /// <summary>
        /// Serialized fields are public and flat so the JSON helper can fill them directly; the
        /// vector and quaternion forms are built later by MapObjectTemplate.
        /// </summary>
        public string Name;
        public string ResPath;
        public float PositionX;
        public float PositionY;
        public float PositionZ;
        public float RotationX;
        public float RotationY;
        public float RotationZ;
    }

    [Serializable]
    public class MapData
    {
        public int MapID                   = 0;                    // 地图ID
        public int MapGroupID              = 0;                    // 地图组ID
        public string MapName              = null;                 // 地图名
        public string SceneName            = null;                 // 地图场景名
        public int MapType                 = 0;                    // 地图类型
        public int MatchRule               = 0;                    // 匹配规则
        public int StageMin                = 0;                    // 适用关卡下限
        public int StageMax                = 0;                    // 适用关卡上限
        /// <summary>
        /// IDs of room configurations, resolved into RoomInfoTemplate objects when packed.
        /// </summary>
        public int[] RoomArray             = null;                 // 包含房间配置ID信息列表
        public string NavGridPath          = null;                 // 导航网格路径
        public List<MapObject> MapObjects  = null;                 // 场景地图物体列表
    }

    public class MapObjectTemplate
    {
        public string Name { get; private set; }
        public string ResPath { get; private set; }
        public Vector3 Position { get; private set; }
        public Quaternion Rotation { get; private set; }

        public MapObjectTemplate(MapObject data)
        {
            Name = data.Name;
            ResPath = data.ResPath;
            Position = new Vector3(data.PositionX, data.PositionY, data.PositionZ);
            // The rotation fields are Euler angles in degrees, as Quaternion.Euler expects.
            Rotation = Quaternion.Euler(data.RotationX, data.RotationY, data.RotationZ);
        }
    }

    public class MapInfoTemplate
    {
        public int MapID { get; private set; }
        public int MapGroupID { get; private set; }
        public string MapName { get; private set; }
        public string SceneName { get; private set; }
        public EMapType MapType { get; private set; }
        public int StageMin { get; private set; }
        public int StageMax { get; private set; }
        public RoomInfoTemplate[] RoomInfoArray { get; private set; }
        public string NavGridPath { get; private set; }
        public List<MapObjectTemplate> MapObjects { get; private set; }
        public EMatchRule MatchRule { get; private set; }

        public MapInfoTemplate(MapData data)
        {
            MapID = data.MapID;
            MapGroupID = data.MapGroupID;
            MapName = data.MapName;
            SceneName = data.SceneName;
            // Integer values are cast straight to the enums without range checks, so unknown
            // numbers pass through as enum values with no defined name.
            MapType = (EMapType)data.MapType;
            StageMin = data.StageMin;
            StageMax = data.StageMax;
            int nRoomCount = data.RoomArray.Length;
            // The room array keeps the length of the ID list; when a lookup returns null, that
            // slot stays null, so indices still match the configured IDs.
            RoomInfoArray = new RoomInfoTemplate[nRoomCount];
            for (int i = 0; i < nRoomCount; i++)
            {
                RoomInfoTemplate roomInfo = HUSingleton<RoomDataProvider>.Instance.GetInfoTemplate(data.RoomArray[i]);
                if (roomInfo != null)
                {
                    RoomInfoArray[i] = roomInfo;
                }
            }
            NavGridPath = data.NavGridPath;

            // Every record needs non-null RoomArray and MapObjects lists, since both are read
            // without null checks.
            MapObjects = new List<MapObjectTemplate>(data.MapObjects.Count);
            foreach (MapObject mapObject in data.MapObjects)
            {
                MapObjectTemplate mapObjectTemplate = new MapObjectTemplate(mapObject);
                MapObjects.Add(mapObjectTemplate);
            }
            MatchRule = (EMatchRule)data.MatchRule;
        }
    }

    public class MapDataProvider : HUSingleton<MapDataProvider>, IDataManagerInitializer
    {
        public const string ConfigPath = "Assets/Contents/Json/MapData.txt";

        private List<MapData> m_TemplateData;
        private List<MapInfoTemplate> m_InfoTemplateList = new List<MapInfoTemplate>();

        public void LoadLocalData()
        {
            // Replaces any previously loaded records with the parsed content of ConfigPath
            // obtained through ConfigManager.
            m_TemplateData = MMLib.MMJsonHelper.LocalJsonToClasses<MapData>(HUSingleton<ConfigManager>.Instance.GetLocalConfigData(ConfigPath));
        }

        public void PackingData()
        {
            // The info list is cleared first, so packing again rebuilds it rather than adding
            // duplicates.
            m_InfoTemplateList.Clear();
            for (int i = 0; i < m_TemplateData.Count; i++)
            {
                MapInfoTemplate mapInfo = new MapInfoTemplate(m_TemplateData[i]);
                m_InfoTemplateList.Add(mapInfo);
            }
        }

        public void UnloadData()
        {
            // Clears the raw records only; m_InfoTemplateList keeps working, but PackingData
            // cannot be run again until LoadLocalData reloads them.
            m_TemplateData.Clear();
        }

        public int GetMapInfoCount()
        {
            return m_InfoTemplateList.Count;
        }

        public MapInfoTemplate GetMapInfoTemplate(int nIndex)
        {
            // Indices follow the order of records in the config file; an out-of-range index throws
            // from List.
            return m_InfoTemplateList[nIndex];
        }

        public List<MapData> TemplateData
        {
            get { return m_TemplateData; }
        }

        /// <summary>
        /// 预加载所有寻路数据文件
        /// </summary>
        private void PreloadGridNavData_ServerMode()
        {
            foreach (MapInfoTemplate mapInfo in m_InfoTemplateList)
            {
                string strResPath = mapInfo.NavGridPath;
                // Paths already held by GridNavDataProvider are skipped, so maps that share a
                // navigation grid load it once.
                if (HUSingleton<GridNavDataProvider>.Instance.Contains(strResPath))
                {
                    continue;
                }
                TextAsset source = ResourceManager.Instance.LoadConfig(strResPath);
                // A missing asset is skipped silently, leaving that path unregistered.
                if (source == null) continue;
                HUSingleton<GridNavDataProvider>.Instance.AddData(strResPath, source.bytes);
            }
        }
    }
}
