/*
 * Describes projectiles by ID: script, effect ID, movement and turn speeds, the SourceCP and
 * TargetCP strings, lifetime, behaviour and extra int parameters. ProjectileDataProvider loads the
 * JSON rows and, in PackingData, builds one ProjectileInfoTemplate per row. Each template resolves
 * its AreaDataID into a GeometryAreaInfoTemplate through GeometryAreaDataProvider when it is
 * constructed. The geometry data must therefore already be packed when this provider packs.
 */
using MMLib;
using System;
using System.Collections.Generic;

namespace BELVOLOR
{
    //表格侧字段 [Bypass]
    [Serializable]
    public class ProjectileData
    {
        public int ID;
        public string Script;
        public int EffectID;
        public float Speed;
        public float TurnSpeed;
        public string SourceCP;
        public string TargetCP;
        public int LifeTime;
        public int DelayDestoryTime;
        public int AreaDataID;
        public int ProjectileBehavior;
        public int[] ValueIntArray;
    }

    public class ProjectileInfoTemplate
    {
        public int ID                               { get; protected set; }
        public string Script                        { get; protected set; }
        public int EffectID                         { get; protected set; }
        public float Speed                          { get; protected set; }
        public float TurnSpeed                      { get; protected set; }
        public string SourceCP                      { get; protected set; }
        public string TargetCP                      { get; protected set; }
        public int LifeTime                         { get; protected set; }
        public int DelayDestoryTime                 { get; protected set; }
        /// <summary>
        /// Holds the resolved geometry template, not its ID. It is null when the row had no
        /// positive area ID or when that ID was not found.
        /// </summary>
        public GeometryAreaInfoTemplate AreaData    { get; private set; }
        public int ProjectileBehavior               { get; private set; }
        public int[] ValueIntArray                  { get; protected set; }

        //初始化
        public ProjectileInfoTemplate(ProjectileData data)
        {
            ID = data.ID;
            Script = data.Script;
            EffectID = data.EffectID;
            Speed = data.Speed;
            TurnSpeed = data.TurnSpeed;
            SourceCP = data.SourceCP;
            TargetCP = data.TargetCP;
            LifeTime = data.LifeTime;
            DelayDestoryTime = data.DelayDestoryTime;
            // An ID of zero or below means no area and skips the lookup. For example, AreaDataID 0
            // leaves AreaData null, while 12 fetches geometry template 12 if it exists.
            if (data.AreaDataID > 0)
            {
                // The lookup happens only once, here. Repacking the geometry table later creates
                // new objects, and templates already built keep the old reference.
                AreaData = GeometryAreaDataProvider.Instance.GetInfoTemplate(data.AreaDataID);
            }
            ProjectileBehavior = data.ProjectileBehavior;
            // The array is shared by reference with the raw row, not copied.
            ValueIntArray = data.ValueIntArray;
        }
    }

    public class ProjectileDataProvider : HUSingleton<ProjectileDataProvider>, IDataManagerInitializer
    {
        public const string ConfigPath = "Assets/Contents/Json/ProjectileData.txt";

        //原始数据
        List<ProjectileData> m_TemplateData;
        //转换后的数据
        List<ProjectileInfoTemplate> m_InfoTemplateList = new List<ProjectileInfoTemplate>();

        //IDataManagerInitializer
        public void LoadLocalData()
        {
            m_TemplateData = MMJsonHelper.LocalJsonToClasses<ProjectileData>(ConfigManager.Instance.GetLocalConfigData(ConfigPath));
        }

        public void PackingData()
        {
            // Cleared first, so packing twice does not duplicate templates.
            m_InfoTemplateList.Clear();
            for (int i = 0; i < m_TemplateData.Count; i++)
            {
                ProjectileInfoTemplate info = new ProjectileInfoTemplate(m_TemplateData[i]);
                m_InfoTemplateList.Add(info);
            }
        }

        public void UnloadData()
        {
            m_TemplateData.Clear();
        }

        //公共接口
        public ProjectileInfoTemplate GetInfoTemplate(int nTemplateID)
        {
            // The first match by ID wins; a miss returns null.
            foreach (ProjectileInfoTemplate info in m_InfoTemplateList)
            {
                if (info.ID == nTemplateID)
                {
                    return info;
                }
            }

            return null;
        }

        public List<ProjectileData> TemplateData => m_TemplateData;
    }
}
