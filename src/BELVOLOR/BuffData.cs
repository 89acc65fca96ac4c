/*
 * Defines the buff table twice: BuffData mirrors the JSON row field for field, and
 * BuffInfoTemplate is the runtime view with status, mixing and dispel codes turned into enums.
 * BuffDataProvider parses the config file into the raw list in LoadLocalData, builds one template
 * per row in PackingData, and answers ID lookups from the packed list. PackingData depends on
 * LoadLocalData having filled the raw list first.
 */
using MMLib;
using System;
using System.Collections.Generic;
using TrueSync;

namespace BELVOLOR
{
    //表格侧字段 [Bypass]
    [Serializable]
    public class BuffData
    {
        public int ID;
        public string Script;
        public int EffectID;
        public int Interval;
        public int LifeTime;
        public int BuffOverlay;
        public int BuffStatus;
        public int IgnoreStatus;
        public int MaxStack;
        public int MixedType;
        public int MixedPriority;
        public int DispelType;
        /// <summary>
        /// Generic parameter slots whose meaning the table itself does not fix; they are handed to
        /// the template by reference, not copied.
        /// </summary>
        public int[]   ValueIntArray;
        public float[] ValueFloatArray;
    }

    /// <summary>
    /// Most members are protected-set, so only the constructor or a subclass fills them; ID and
    /// BuffStatus stay publicly writable.
    /// </summary>
    public class BuffInfoTemplate
    {
        public int ID                                       { get; set; }
        public string Script                                { get; protected set; }
        public int EffectID                                 { get; protected set; }
        public int Interval                                 { get; protected set; }
        public int LifeTime                                 { get; protected set; }
        public int BuffOverlay                              { get; protected set; }
        public EBuffStatus BuffStatus                               ;
        public int IgnoreStatus                             { get; protected set; }
        public int MaxStack                                 { get; protected set; }
        public int MixedPriority                            { get; protected set; }
        public EBuffMixedType MixedType                     { get; protected set; }
        public EDispelType DispelType                       { get; protected set; }
        public int[]   ValueIntArray                        { get; protected set; }
        public float[] ValueFloatArray                      { get; protected set; }

        //初始化
        public BuffInfoTemplate(BuffData data)
        {
            ID = data.ID;
            Script = data.Script;
            EffectID = data.EffectID;
            Interval = data.Interval;
            LifeTime = data.LifeTime;
            BuffOverlay = data.BuffOverlay;
            // These enum casts do no validation: a table value such as 7 with no matching enum
            // name is stored as-is.
            BuffStatus = (EBuffStatus)data.BuffStatus;
            IgnoreStatus = data.IgnoreStatus;
            MaxStack = data.MaxStack;
            MixedPriority = data.MixedPriority;
            MixedType = (EBuffMixedType)data.MixedType;
            DispelType = (EDispelType)data.DispelType;
            // The array references are shared with the BuffData row, so a change made through
            // either object is seen by both.
            ValueIntArray = data.ValueIntArray;
            ValueFloatArray = data.ValueFloatArray;
        }
    }

    public class BuffDataProvider : HUSingleton<BuffDataProvider>, IDataManagerInitializer
    {
        public const string ConfigPath = "Assets/Contents/Json/BuffData.txt";

        //原始数据
        List<BuffData> m_TemplateData;
        //转换后的数据
        List<BuffInfoTemplate> m_InfoTemplateList = new List<BuffInfoTemplate>();

        //IDataManagerInitializer
        public void LoadLocalData()
        {
            m_TemplateData = MMJsonHelper.LocalJsonToClasses<BuffData>(ConfigManager.Instance.GetLocalConfigData(ConfigPath));
        }

        public void PackingData()
        {
            // Reset before filling, so calling PackingData again after a reload gives one template
            // per row, not duplicates.
            m_InfoTemplateList.Clear();
            for (int i = 0; i < m_TemplateData.Count; i++)
            {
                BuffInfoTemplate info = new BuffInfoTemplate(m_TemplateData[i]);
                m_InfoTemplateList.Add(info);
            }
        }

        public void UnloadData()
        {
            // Only the raw rows are dropped. m_InfoTemplateList keeps its templates, so
            // GetInfoTemplate still works after unloading.
            m_TemplateData.Clear();
        }

        //公共接口
        public BuffInfoTemplate GetInfoTemplate(int nTemplateID)
        {
            // The first template with a matching ID is returned. Each lookup is one pass over the
            // list and returns null when nothing matches.
            foreach (BuffInfoTemplate info in m_InfoTemplateList)
            {
                if (info.ID == nTemplateID)
                {
                    return info;
                }
            }

            return null;
        }

        public List<BuffData> TemplateData => m_TemplateData;
    }
}
