/*
 * Stores attach points per model: each group is keyed by a model path and holds named points, each
 * with a local position and rotation. ControlPointProvider parses the JSON into
 * ControlPointGroupData rows. PackingData then builds a dictionary from model path to
 * ControlPointGroupTemplate, and each group holds a dictionary from point name to
 * ControlPointTemplate. Lookups go by model path first, then by point name, and both return null
 * when the key is absent. Rows with an empty key are logged and skipped rather than stored.
 */
using System;
using System.Collections.Generic;
using MMLib;
using TrueSync;
using UnityEngine;

namespace BELVOLOR
{
    //挂点数据（挂点名、挂点位置），Json 定义
    //表格侧字段 [Bypass]
    [Serializable]
    public class ControlPointData
    {
        public string Name;
        public float LocalPosX;
        public float LocalPosY;
        public float LocalPosZ;
        public float LocalRotX;
        public float LocalRotY;
        public float LocalRotZ;
        public float LocalRotW;
    }

    //挂点Group，Json 定义
    [Serializable]
    public class ControlPointGroupData
    {
        public string ModelPath;
        public ControlPointData[] CPDatas;
    }

    //运行时挂点数据，运行时代码 定义
    public class ControlPointTemplate
    {
        public string Name { get; protected set; }
        public Vector3 LocalPosition { get; protected set; }
        public Quaternion LocalRotation { get; protected set; }

        /// <summary>
        /// Only the transform is taken from the row. The four rotation components go straight into
        /// the Quaternion constructor, which does not normalise them, so non-unit values in the
        /// table stay non-unit.
        /// </summary>
        public ControlPointTemplate(ControlPointData data)
        {
            LocalPosition = new Vector3(data.LocalPosX, data.LocalPosY, data.LocalPosZ);
            LocalRotation = new Quaternion(data.LocalRotX, data.LocalRotY, data.LocalRotZ, data.LocalRotW);
        }
    }

    //运行时挂点Group，运行时代码 定义
    public class ControlPointGroupTemplate
    {
        public string ModelPath { get; protected set; }
        public Dictionary<string, ControlPointTemplate> CPDatas { get; protected set; }

        public ControlPointGroupTemplate(ControlPointGroupData data)
        {
            ModelPath = data.ModelPath;
            int nCount= data.CPDatas.Length;
            CPDatas = new Dictionary<string, ControlPointTemplate>();
            for (int i = 0; i < nCount; i++)
            {
                ControlPointData cpData = data.CPDatas[i];
                // A null entry or blank name is logged and skipped, so the rest of the group still
                // loads.
                if (cpData == null || string.IsNullOrEmpty(cpData.Name))
                {
                    MMLogger.LogError("ControlPoint 挂点名为空");
                    continue;
                }
                // The indexer overwrites, so when two points share a name the later one in the
                // array is kept.
                CPDatas[cpData.Name] = new ControlPointTemplate(cpData);
            }
        }

        //挂点接口
        public ControlPointTemplate GetCPTemplate(string strControlPoint)
        {
            ControlPointTemplate template = null;
            // TryGetValue avoids the KeyNotFoundException that a plain indexer would throw for an
            // unknown point name.
            if (CPDatas.TryGetValue(strControlPoint, out template))
            {
                return template;
            }
            return null;
        }
    }

    //挂点Provider，TableProvider 处理
    public class ControlPointProvider : HUSingleton<ControlPointProvider>, IDataManagerInitializer
    {
        public const string ConfigPath = "Assets/Contents/Json/ControlPointData.txt";

        //原始数据
        List<ControlPointGroupData> m_TemplateData;
        //转换后的数据
        Dictionary<string, ControlPointGroupTemplate> m_InfoTemplates = new Dictionary<string, ControlPointGroupTemplate>();

        //IDataManagerInitializer
        public void LoadLocalData()
        {
            m_TemplateData = MMJsonHelper.LocalJsonToClasses<ControlPointGroupData>(ConfigManager.Instance.GetLocalConfigData(ConfigPath));
        }

        public void PackingData()
        {
            m_InfoTemplates.Clear();
            int nCount = m_TemplateData.Count;
            for (int i = 0; i < nCount; i++)
            {
                ControlPointGroupData groupData = m_TemplateData[i];
                if (groupData == null || string.IsNullOrEmpty(groupData.ModelPath))
                {
                    MMLogger.LogError("ControlPointGroup 模型位置为空");
                    continue;
                }
                // Same overwrite rule as for points: if a ModelPath repeats, the last group in the
                // file is kept.
                m_InfoTemplates[groupData.ModelPath] = new ControlPointGroupTemplate(groupData);
            }
        }

        public void UnloadData()
        {
            m_TemplateData.Clear();
        }

        //公共接口
        public ControlPointGroupTemplate GetInfoTemplate(string strModelPath)
        {
            // A null or empty path is logged and returns null before the dictionary is touched,
            // since a null key would make TryGetValue throw.
            if (string.IsNullOrEmpty(strModelPath))
            {
                MMLogger.LogError("挂点数据获取失败: "+strModelPath);
                return null;
            }
            ControlPointGroupTemplate template = null;
            if (m_InfoTemplates.TryGetValue(strModelPath, out template))
            {
                return template;
            }
            return null;
        }

        public List<ControlPointGroupData> TemplateData => m_TemplateData;
    }
}
