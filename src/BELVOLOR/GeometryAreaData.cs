/*
 * Describes target-selection areas: shape, pivot, team and unit filters, ranges, angles, a target
 * cap and a centre offset. GeometryAreaData is the JSON row. GeometryAreaInfoTemplate turns its
 * int codes into enums, its include-self flag into a bool, and its offset columns into a TrueSync
 * TSVector3. GeometryAreaDataProvider loads, packs and serves these by ID. The projectile table
 * resolves its AreaDataID through this provider while it packs, so this provider has to be packed
 * first.
 */
using System;
using System.Collections.Generic;
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    //这是投射（geometry area）曲线，原始的投射数据，Json 定义
    [Serializable]
    public class GeometryAreaData
    {
        public int ID;
        public int AreaType;
        public int AreaPivot;
        public int UnitTargetTeam;
        public int SelectPriority;
        public int UnitTargetType;
        public float AreaRangeLong;
        public float AreaRangeShort;
        public int AreaRangeAngle;
        public int AreaRotateAngle;
        public int TargetMaxNum;
        public int IncludeSelf;
        public int SelectFliter;
        public float CenterLocalOffsetX;
        public float CenterLocalOffsetZ;
    }

    //运行时投射曲线数据，运行时代码 定义
    public class GeometryAreaInfoTemplate
    {
        public int ID                               { get; protected set; }
        public EAreaType AreaType                   { get; protected set; }
        public EAreaPivot AreaPivot                 { get; protected set; }
        public EUnitTargetTeam UnitTargetTeam       { get; protected set; }
        public ESelectPriority SelectPriority       { get; protected set; }
        public EUnitTargetType UnitTargetType       { get; protected set; }
        public float AreaRangeLong                  { get; protected set; }
        public float AreaRangeShort                 { get; protected set; }
        public int AreaRangeAngle                   { get; protected set; }
        public int AreaRotateAngle                  { get; protected set; }
        public int TargetMaxNum                     { get; protected set; }
        public bool IncludeSelf                     { get; protected set; }
        public TSVector3 CenterLocalOffset          { get; protected set; }
        public ESelectFliter SelectFliter           { get; protected set; }

        /// <summary>
        /// Copies one row without range or enum validation, so out-of-range table values pass
        /// straight through.
        /// </summary>
        public GeometryAreaInfoTemplate(GeometryAreaData data)
        {
            ID = data.ID;
            AreaType = (EAreaType)data.AreaType;
            AreaPivot = (EAreaPivot)data.AreaPivot;
            UnitTargetTeam = (EUnitTargetTeam)data.UnitTargetTeam;
            SelectPriority = (ESelectPriority)data.SelectPriority;
            UnitTargetType = (EUnitTargetType)data.UnitTargetType;
            AreaRangeLong = data.AreaRangeLong;
            AreaRangeShort = data.AreaRangeShort;
            AreaRangeAngle = data.AreaRangeAngle;
            AreaRotateAngle = data.AreaRotateAngle;
            TargetMaxNum = data.TargetMaxNum;
            // Only exactly 1 counts as true: 1 gives true, while 0, 2 or -1 all give false.
            IncludeSelf = data.IncludeSelf == 1;
            // The offset lies in the horizontal plane because Y is forced to zero. For example, X
            // 0.5 and Z 2 yield (0.5, 0, 2) as FP values.
            CenterLocalOffset = new TSVector3((FP)data.CenterLocalOffsetX, (FP)0, (FP)data.CenterLocalOffsetZ);
            SelectFliter = (ESelectFliter)data.SelectFliter;
        }
    }

    //投射曲线Provider，TableProvider 处理
    public class GeometryAreaDataProvider : HUSingleton<GeometryAreaDataProvider>, IDataManagerInitializer
    {
        public const string ConfigPath = "Assets/Contents/Json/GeometryAreaData.txt";

        //原始数据
        List<GeometryAreaData> m_TemplateData;
        //转换后的数据
        List<GeometryAreaInfoTemplate> m_InfoTemplateList = new List<GeometryAreaInfoTemplate>();

        //IDataManagerInitializer
        public void LoadLocalData()
        {
            m_TemplateData = MMJsonHelper.LocalJsonToClasses<GeometryAreaData>(ConfigManager.Instance.GetLocalConfigData(ConfigPath));
        }

        public void PackingData()
        {
            // Reset before rebuilding, which keeps one template per row across repeated packs.
            m_InfoTemplateList.Clear();
            for (int i = 0; i < m_TemplateData.Count; i++)
            {
                GeometryAreaInfoTemplate info = new GeometryAreaInfoTemplate(m_TemplateData[i]);
                m_InfoTemplateList.Add(info);
            }
        }

        public void UnloadData()
        {
            // Templates stay packed after this call; only the raw rows are cleared.
            m_TemplateData.Clear();
        }

        //公共接口
        public GeometryAreaInfoTemplate GetInfoTemplate(int nTemplateID)
        {
            // Returns the first matching ID in file order, or null. ProjectileInfoTemplate gets
            // that null for area IDs that are not in this table.
            foreach (GeometryAreaInfoTemplate info in m_InfoTemplateList)
            {
                if (info.ID == nTemplateID)
                {
                    return info;
                }
            }
            return null;
        }

        public List<GeometryAreaData> TemplateData => m_TemplateData;
    }
}
