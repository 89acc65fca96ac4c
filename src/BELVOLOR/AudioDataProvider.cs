/*
 * Loads audio rows from a JSON text config into AudioData objects, then packs each row into an
 * AudioInfoTemplate that callers look up by ID. LoadLocalData must run before PackingData, which
 * reads the raw list that LoadLocalData fills. UnloadData drops only the raw rows, so the packed
 * templates stay available to GetInfoTemplate.
 */
using MMLib;
using System.Collections.Generic;

namespace BELVOLOR
{
    /// <summary>
    /// Runtime form of one AudioData row. Values are set once in the constructor and read-only
    /// afterwards, with Loop turned into a bool and PlayMode into the enum.
    /// </summary>
    public class AudioInfoTemplate
    {
        public int ID                               { get; private set; }
        public string Path                          { get; private set; }
        public int Priority                         { get; private set; }
        public bool Loop                            { get; private set; }

        public EAudioPlayMode PlayMode              { get; private set; }

        //初始化
        public AudioInfoTemplate(AudioData data)
        {
            ID = data.ID;
            Path = data.Path;
            Priority = data.Priority;
            Loop = MathUtility.IsTrue(data.Loop);
            // The int is cast without a range check, so a value with no matching EAudioPlayMode
            // name is kept as an unnamed enum value.
            PlayMode = (EAudioPlayMode)data.PlayMode;
        }
    }

    public class AudioDataProvider : HUSingleton<AudioDataProvider>, IDataManagerInitializer
    {
        public const string ConfigPath = "Assets/Contents/Json/AudioData.txt";

        //原始数据
        List<AudioData> m_TemplateData;
        //转换后的数据
        List<AudioInfoTemplate> m_InfoTemplateList = new List<AudioInfoTemplate>();

        //IDataManagerInitializer
        public void LoadLocalData()
        {
            m_TemplateData = MMJsonHelper.LocalJsonToClasses<AudioData>(ConfigManager.Instance.GetLocalConfigData(ConfigPath));
        }

        public void PackingData()
        {
            // Clearing first means repacking rebuilds the list instead of appending duplicates.
            m_InfoTemplateList.Clear();
            for (int i = 0; i < m_TemplateData.Count; i++)
            {
                AudioInfoTemplate info = new AudioInfoTemplate(m_TemplateData[i]);
                m_InfoTemplateList.Add(info);
            }
        }

        public void UnloadData()
        {
            m_TemplateData.Clear();
        }

        //公共接口
        public AudioInfoTemplate GetInfoTemplate(int nTemplateID)
        {
            // Linear scan in file order: if two rows share an ID the first one wins, and an
            // unknown ID returns null.
            foreach (AudioInfoTemplate info in m_InfoTemplateList)
            {
                if (info.ID == nTemplateID)
                {
                    return info;
                }
            }

            return null;
        }

        public List<AudioData> TemplateData => m_TemplateData;
    }
}
