/*
 * Loads UI sound definitions from a JSON config and plays them by ID. LoadLocalData parses the
 * file into UISoundData records. PackingData must run next to build the ID-to-template dictionary
 * that GetInfoTemplate and PlaySound read. UnloadData clears only the raw records, so packed
 * templates remain usable afterwards.
 */
using System;
using System.Collections.Generic;

using MMLib;

namespace BELVOLOR
{
    [Serializable]
    public class UISoundData
    { 
        public int ID;
        public string SoundPath;//key

        public UISoundData() { }
    }

	[Serializable]

    public class UISoundTemplate
    {
        public int ID { get; private set; }
        public string SoundPath { get; private set; }

        public UISoundTemplate(UISoundData data)
        {
            ID = data.ID;
            SoundPath = data.SoundPath;
        }
    }
    public class UISoundDataProvider : HUSingleton<UISoundDataProvider>, IDataManagerInitializer
    {
		public const string ConfigPath = "Assets/Contents/Json/UISoundData.txt";

		private List<UISoundData> m_TemplateData = null;

        public void LoadLocalData()
        {
			m_TemplateData = MMJsonHelper.LocalJsonToClasses<UISoundData>(HUSingleton<ConfigManager>.Instance.GetLocalConfigData(ConfigPath));		
		}
        public void PackingData()
        {
            // Clearing first lets packing run again without duplicate-key errors from earlier
            // entries.
            m_InfoTemplateList.Clear();

            for (int i = 0; i < m_TemplateData.Count; i++)
            {
                UISoundTemplate info = new UISoundTemplate(m_TemplateData[i]);
                // Dictionary.Add throws on a repeated key, so IDs in the config must be unique.
                m_InfoTemplateList.Add(info.ID, info);
            }
        }
        public void UnloadData()
        {
			m_TemplateData.Clear();
		}

        private Dictionary<int, UISoundTemplate> m_InfoTemplateList = new Dictionary<int, UISoundTemplate>();	

		public UISoundTemplate GetInfoTemplate(int id)
		{
			UISoundTemplate info = null;
			if (m_InfoTemplateList.TryGetValue(id, out info))
				return info;
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 播放ID音效
        /// </summary>
        /// <param name="id"></param>
        public void PlaySound(int id)
        {
            // An unknown ID returns null, and the sound is skipped without any error.
            UISoundTemplate data = GetInfoTemplate(id);
            if (data != null)
            {
                HUSingleton<AudioManager>.Instance.PlayUISound(data.SoundPath);
            }
        }
        /// <summary>
        /// Exposes the raw record list itself, which is null before LoadLocalData and empty after
        /// UnloadData.
        /// </summary>
        public List<UISoundData> TemplateData
        {
            get 
            {
                return m_TemplateData;
            }
        }
	}
}
