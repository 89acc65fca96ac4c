/*
 * Describes visual effects by ID: script, effect name, speed, the SourceCP and TargetCP strings,
 * timing values and a behaviour code. EffectDataProvider parses the JSON config into EffectData
 * rows, wraps each row in an EffectInfoTemplate in PackingData, and returns templates by ID. Every
 * value is copied unchanged, including AttachType and Behaviour, which stay plain ints.
 */
using MMLib;
using System;
using System.Collections.Generic;

namespace BELVOLOR
{
    //表格侧字段 [Bypass]
    [Serializable]
    public class EffectData
    {
        public int ID;
        public string Script;
        public string EffectName;
        public float Speed;
        public string SourceCP;
        public string TargetCP;
        public int LifeTime;
        public int AttachType;
        public int DelayTime;
        public float EffectLength;
        public int Behaviour;
    }

    /// <summary>
    /// Read-only to outside code after construction. Values are copied one to one from the row,
    /// with no conversion or validation.
    /// </summary>
    public class EffectInfoTemplate
    {
        public int ID               { get; protected set; }
        public string Script        { get; protected set; }
        public string EffectName    { get; protected set; }
        public float Speed          { get; protected set; }
        public string SourceCP      { get; protected set; }
        public string TargetCP      { get; protected set; }
        public int LifeTime         { get; protected set; }
        public int AttachType       { get; protected set; }
        public int DelayTime        { get; protected set; }
        public float EffectLength   { get; protected set; }
        public int Behaviour        { get; protected set; }

        //初始化
        public EffectInfoTemplate(EffectData data)
        {
            ID = data.ID;
            Script = data.Script;
            EffectName = data.EffectName;
            Speed = data.Speed;
            SourceCP = data.SourceCP;
            TargetCP = data.TargetCP;
            LifeTime = data.LifeTime;
            AttachType = data.AttachType;
            DelayTime = data.DelayTime;
            EffectLength = data.EffectLength;
            Behaviour = data.Behaviour;
        }
    }

    public class EffectDataProvider : HUSingleton<EffectDataProvider>, IDataManagerInitializer
    {
        public const string ConfigPath = "Assets/Contents/Json/EffectData.txt";

        //原始数据
        List<EffectData> m_TemplateData;
        //转换后的数据
        List<EffectInfoTemplate> m_InfoTemplateList = new List<EffectInfoTemplate>();

        //IDataManagerInitializer
        public void LoadLocalData()
        {
            m_TemplateData = MMJsonHelper.LocalJsonToClasses<EffectData>(ConfigManager.Instance.GetLocalConfigData(ConfigPath));
        }

        public void PackingData()
        {
            // Emptied first, so packing a second time after a reload does not leave stale or
            // doubled entries.
            m_InfoTemplateList.Clear();
            for (int i = 0; i < m_TemplateData.Count; i++)
            {
                EffectInfoTemplate info = new EffectInfoTemplate(m_TemplateData[i]);
                m_InfoTemplateList.Add(info);
            }
        }

        public void UnloadData()
        {
            // Releases the parsed rows only. The packed EffectInfoTemplate list is untouched, so
            // lookups still succeed.
            m_TemplateData.Clear();
        }

        //公共接口
        public EffectInfoTemplate GetInfoTemplate(int nTemplateID)
        {
            // Linear search: the cost grows with the table size, the first matching ID wins, and a
            // miss returns null.
            foreach (EffectInfoTemplate info in m_InfoTemplateList)
            {
                if (info.ID == nTemplateID){
                    return info;
                }
            }

            return null;
        }

        /// <summary>
        /// Exposes the raw row list itself. It is null before LoadLocalData runs and empty after
        /// UnloadData.
        /// </summary>
        public List<EffectData> TemplateData { get => m_TemplateData;}
    }
}
