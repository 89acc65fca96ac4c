/*
 * Describes rooms: each RoomData row carries an ID, passages to other rooms, and layouts, with
 * each layout holding battlefield positions. The serializable helper classes keep positions as
 * separate float columns. Their getters rebuild those columns as TrueSync TSVector3 values on
 * every call. RoomDataProvider loads the JSON rows, wraps each in a RoomInfoTemplate in
 * PackingData, and returns them by ID. The template keeps the row's arrays rather than converting
 * them.
 */
using MMLib;
using System;
using System.Collections.Generic;
using TrueSync;
using UnityEngine;

namespace BELVOLOR
{
    // "Battlefield":2,
    // "ExitPositionX":-4.44524479,
    // "ExitPositionY":0,
    // "ExitPositionZ":85.5407257,
    // "ExitAngleY":45

    [Serializable]
    public class PassageData
    {
        public int NextRoomID = 0;
        public int LayoutIndex = 0;
        public float ExitPositionX = 0;
        public float ExitPositionY = 0;
        public float ExitPositionZ = 0;
        public float ExitAngleY = 0;
        public EBattlefield Battlefield = EBattlefield.NONE;    // entry选1，exit选2
        public bool Reverse = false;    // 镜头是否转向颠倒

        /// <summary>
        /// Converts the stored floats to FP on every call; the float fields remain the stored
        /// values, and the vector is rebuilt from them each time.
        /// </summary>
        public TSVector3 GetExitPosition()
        {
            return new TSVector3((FP)ExitPositionX, (FP)ExitPositionY, (FP)ExitPositionZ);
        }
    }

    /*
            "Battlefield":1,
            "AssemblyPositionX":21.746748,
            "AssemblyPositionY":0,
            "AssemblyPositionZ":129.879562,
            "FightPositionX":28.8663845,
            "FightPositionY":0,
            "FightPositionZ":128.04068
    */
    [Serializable]
    public class BattlefieldData
    {
        public EBattlefield Battlefield = EBattlefield.NONE;
        public float AssemblyPositionX = 0;
        public float AssemblyPositionY = 0;
        public float AssemblyPositionZ = 0;
        public float FightPositionX = 0;
        public float FightPositionY = 0;
        public float FightPositionZ = 0;

        /// <summary>
        /// Assembly and fight positions are stored separately, and each is converted on request
        /// through a float-to-FP cast.
        /// </summary>
        public TSVector3 GetAssemblyPosition()
        {
            return new TSVector3((FP)AssemblyPositionX, (FP)AssemblyPositionY, (FP)AssemblyPositionZ);
        }
        
        public TSVector3 GetFightPosition()
        {
            return new TSVector3((FP)FightPositionX, (FP)FightPositionY, (FP)FightPositionZ);
        }
    }

    [Serializable]
    public class RoomLayout
    {
        public float PositionX = 0;
        public float PositionY = 0;
        public float PositionZ = 0;
        public float SizeX = 0;
        public float SizeY = 0;
        public float SizeZ = 0;
        public float TotalSizeX = 0;
        public float TotalSizeY = 0;
        public float TotalSizeZ = 0;
        public float AngleY = 0;

        /// <summary>
        /// Starts as an array of two null slots. Each element is a BattlefieldData reference and
        /// stays null until something assigns it.
        /// </summary>
        public BattlefieldData[] Battlefileds = new BattlefieldData[2];

        public TSVector3 GetPosition()
        {
            return new TSVector3((FP)PositionX, (FP)PositionY, (FP)PositionZ);
        }

        /// <summary>
        /// Size and TotalSize are kept as separate column triples, and each one converts
        /// independently.
        /// </summary>
        public TSVector3 GetSize()
        {
            return new TSVector3((FP)SizeX, (FP)SizeY, (FP)SizeZ);
        }

        public TSVector3 GetTotalSize()
        {
            return new TSVector3((FP)TotalSizeX, (FP)TotalSizeY, (FP)TotalSizeZ);
        }
    }

    //Room表格侧字段 [Bypass]
    [Serializable]
    public class RoomData
    {
        public int ID;
        public PassageData[] Passages;
        public RoomLayout[] RoomLayouts;
    }

    /// <summary>
    /// ID is publicly settable and the two arrays are public fields. A holder of the template can
    /// therefore change room data that every caller shares.
    /// </summary>
    public class RoomInfoTemplate
    {
        public int ID                       { get; set; }
        public PassageData[] Passages       ;
        public RoomLayout[] RoomLayouts     ;

        //初始化
        public RoomInfoTemplate(RoomData data)
        {
            ID = data.ID;
            // The arrays are assigned by reference, so the template and the raw RoomData row point
            // at the same PassageData and RoomLayout objects.
            Passages = data.Passages;
            RoomLayouts = data.RoomLayouts;
        }
    }

    public class RoomDataProvider : HUSingleton<RoomDataProvider>, IDataManagerInitializer
    {
        public const string ConfigPath = "Assets/Contents/Json/RoomData.txt";

        //原始数据
        List<RoomData> m_TemplateData;
        //转换后的数据
        List<RoomInfoTemplate> m_InfoTemplateList = new List<RoomInfoTemplate>();

        //IDataManagerInitializer
        public void LoadLocalData()
        {
            m_TemplateData = MMJsonHelper.LocalJsonToClasses<RoomData>(ConfigManager.Instance.GetLocalConfigData(ConfigPath));
        }

        public void PackingData()
        {
            m_InfoTemplateList.Clear();
            for (int i = 0; i < m_TemplateData.Count; i++)
            {
                RoomInfoTemplate info = new RoomInfoTemplate(m_TemplateData[i]);
                m_InfoTemplateList.Add(info);
            }
        }

        public void UnloadData()
        {
            // Clearing the raw list leaves those shared arrays alive through the templates, so
            // GetInfoTemplate keeps working after unload.
            m_TemplateData.Clear();
        }

        //公共接口
        public RoomInfoTemplate GetInfoTemplate(int nTemplateID)
        {
            // Linear scan in file order: duplicate IDs resolve to the first row, and a miss
            // returns null.
            foreach (RoomInfoTemplate info in m_InfoTemplateList)
            {
                if (info.ID == nTemplateID)
                {
                    return info;
                }
            }

            return null;
        }

        public List<RoomData> TemplateData => m_TemplateData;
    }
}
