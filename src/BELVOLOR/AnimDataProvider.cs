/*
 * Loads animation rows from a JSON text config into serializable AnimData records, then wraps each
 * record in an AnimInfoTemplate, which casts the stored integer type to EAnimType. LoadLocalData
 * must run before PackingData, because PackingData reads the raw list that LoadLocalData fills.
 * Lookups by ID or by group scan only the packed template list, so they find nothing until packing
 * has run. UnloadData clears the raw records but leaves the packed templates in place.
 */
using System;
using System.Collections.Generic;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// Raw record filled by the JSON helper; AnimType holds the plain integer that the template
    /// later casts to EAnimType.
    /// </summary>
    [Serializable]
    public class AnimData
    {
        public int ID = 0;
        public int AnimGroupID = 0;
        public int AnimType = 0;
        public float Speed = 0;
        public float FadeLength = 0;
    }

    public partial class AnimInfoTemplate
    {
        public int ID { get; set; }
        public int AnimGroupID { get; set; }
        public EAnimType AnimType { get; private set; }
        public float Speed { get; private set; }
        public float FadeLength { get; private set; }

        /// <summary>
        /// Copies each field; the cast does not check that the integer is a defined EAnimType
        /// member.
        /// </summary>
        public AnimInfoTemplate(AnimData data)
        {
            ID = data.ID;
            AnimGroupID = data.AnimGroupID;
            AnimType = (EAnimType) data.AnimType;
            Speed = data.Speed;
            FadeLength = data.FadeLength;
        }
    }
    public class AnimDataProvider : HUSingleton<AnimDataProvider>, IDataManagerInitializer
    {
        public const string ConfigPath = "Assets/Contents/Json/AnimData.txt";
        public List<AnimData> TemplateData { get { return m_TemplateData; } }
        private List<AnimInfoTemplate> m_InfoTemplateList = new List<AnimInfoTemplate>();
        private List<AnimData> m_TemplateData;

        public void LoadLocalData()
        {
            // Replaces the raw list on each call rather than appending to it.
            m_TemplateData = MMJsonHelper.LocalJsonToClasses<AnimData>(ConfigManager.Instance.GetLocalConfigData(ConfigPath));
        }

        public void PackingData()
        {
            // Clearing first means a repeated PackingData rebuilds the templates instead of
            // duplicating them.
            m_InfoTemplateList.Clear();
            for (int i = 0; i < m_TemplateData.Count; i++)
            {
                AnimInfoTemplate infoTemplate = new AnimInfoTemplate(m_TemplateData[i]);
                m_InfoTemplateList.Add(infoTemplate);
            }
        }

        public void UnloadData()
        {
            m_TemplateData.Clear();
        }

        /// <summary>
        /// Linear scan that returns the first template with the ID, so later duplicates in the data
        /// are never found; returns null when nothing matches or before packing.
        /// </summary>
        public AnimInfoTemplate GetInfoTemplate(int nTemplateID)
        {
            foreach (AnimInfoTemplate infoTemplate in m_InfoTemplateList)
            {
                if (infoTemplate.ID == nTemplateID)
                {
                    return infoTemplate;
                }
            }

            return null;
        }

        /// <summary>
        /// Collects every matching template in file order; returns an empty array, not null, when
        /// none match.
        /// </summary>
        public AnimInfoTemplate[] GetConfigsByGroupID(int AnimGroupID)
        {
            List<AnimInfoTemplate> list = new List<AnimInfoTemplate>();

            int nCount = m_InfoTemplateList.Count;
            for (int i = 0; i < nCount; ++i)
            {
                AnimInfoTemplate cfg = m_InfoTemplateList[i];
                if (cfg.AnimGroupID == AnimGroupID)
                {
                    list.Add(cfg);
                }
            }

            return list.ToArray();
        }
    }
}
