/*
 * Lists loadable scenes with their ID, bundle flag, build value, name and resource path.
 * SceneDataProvider parses the JSON config into SceneData rows, packs each row into a
 * SceneInfoTemplate, and lets callers find a scene by ID or by exact name. Both finders scan the
 * packed list, so each returns null until PackingData has run after LoadLocalData.
 */
using System;
using System.Collections.Generic;

namespace BELVOLOR
{
    //原始数据
    //表格侧字段 [Bypass]
    [Serializable]
    public class SceneData
    {
        public int ID;                          //模型ID
        public int FromBundle;                  //Bundle标志
        public int Build;
        public string SceneName;                //场景名
        public string ScenePath;                //场馆的资源路径
        public int CameraID;                    //场景摄像机参数
    }

    /// <summary>
    /// A read-only snapshot of one row: values are set only in the constructor.
    /// </summary>
    public class SceneInfoTemplate
    {
        public int ID                       { get; private set; }
        public int FromBundle               { get; private set; }
        public int Build                    { get; private set; }
        public string SceneName             { get; private set; }
        public string ScenePath             { get; private set; }

        //初始化
        public SceneInfoTemplate(SceneData data)
        {
            ID = data.ID;
            SceneName = data.SceneName;
            FromBundle = data.FromBundle;
            Build = data.Build;
            ScenePath = data.ScenePath;
        }
    }

    public class SceneDataProvider : MMLib.HUSingleton<SceneDataProvider>, IDataManagerInitializer
    {
        public const string ConfigPath = "Assets/Contents/Json/SceneData.txt";

        // 已转换的数据
        List<SceneInfoTemplate> m_InfoTemplateList= new List<SceneInfoTemplate>();

        // 原始数据
        List<SceneData> m_TemplateData;

        //IDataManagerInitializer
        public void LoadLocalData()
        {
            m_TemplateData = MMLib.MMJsonHelper.LocalJsonToClasses<SceneData>(MMLib.HUSingleton<ConfigManager>.Instance.GetLocalConfigData(ConfigPath));
        }

        public void PackingData()
        {
            // Cleared first, so repacking after a reload does not duplicate scenes.
            m_InfoTemplateList.Clear();
            for (int i = 0; i < m_TemplateData.Count; i++)
            {
                SceneInfoTemplate info = new SceneInfoTemplate(m_TemplateData[i]);
                m_InfoTemplateList.Add(info);
            }
        }

        public void UnloadData()
        {
            m_TemplateData.Clear();
        }

        /// <summary>
        /// The first scene with a matching ID is returned, or null if no scene has that ID.
        /// </summary>
        public SceneInfoTemplate GetInfoTemplate(int nTemplateID)
        {
            foreach (SceneInfoTemplate info in m_InfoTemplateList)
            {
                if (info.ID == nTemplateID)
                {
                    return info;
                }
            }

            return null;
        }

        //公共属性
        public List<SceneInfoTemplate> Data => m_InfoTemplateList;

        /// <summary>
        /// The raw rows as parsed: null before LoadLocalData and empty after UnloadData, while the
        /// packed list remains.
        /// </summary>
        public List<SceneData> TemplateData => m_TemplateData;

        /// <summary>
        /// Matching uses ordinal string equality, so case must match exactly. The first scene with
        /// that name wins, and a miss returns null.
        /// </summary>
        public SceneInfoTemplate GetSceneInfoBySceneName(string sceneName)
        {
            foreach (SceneInfoTemplate info in m_InfoTemplateList)
            {
                if (info.SceneName == sceneName)
                {
                    return info;
                }
            }

            return null;
        }
    }
}
