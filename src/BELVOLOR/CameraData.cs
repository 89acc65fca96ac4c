/*
 * Holds per-ID camera settings: vertical angle, distance, field of view, look offset and two sets
 * of shake parameters. CameraData is the flat JSON row, with each vector split into X/Y/Z columns.
 * CameraInfoTemplate rebuilds those columns into UnityEngine Vector3 values and turns the shake
 * flag into a bool. CameraDataProvider loads the rows from the config file, packs one template per
 * row, and serves them by ID.
 */
using MMLib;
using System;
using System.Collections.Generic;
using TrueSync;
using UnityEngine;

namespace BELVOLOR
{
    //表格侧字段 [Bypass]
    [Serializable]
    public class CameraData
    {
        public int ID;
        public float AngleV;
        public float Distance;
        public float FieldOfView;
        public float LookOffsetX;
        public float LookOffsetY;
        public float LookOffsetZ;

        //震动效果
        public int SupportShaked;
        //大震动
        public float ShakeDuration;
        public float ShakeFrequency;
        public float ShakeAmplitude;
        public float ShakeStrengthX;
        public float ShakeStrengthY;
        public float ShakeStrengthZ;
        //小震动
        public float ShakeSmallDuration;
        public float ShakeSmallFrequency;
        public float ShakeSmallAmplitude;
        public float ShakeSmallStrengthX;
        public float ShakeSmallStrengthY;
        public float ShakeSmallStrengthZ;
    }

    public class CameraInfoTemplate
    {
        public int ID                       { get; set; }
        public float FieldOfView            { get; protected set; }
        /// <summary>
        /// AngleV and Distance are plain public fields rather than properties, so any holder can
        /// overwrite them at runtime. Because GetInfoTemplate hands out the same instance each
        /// time, that change is seen by every caller.
        /// </summary>
        public float AngleV;
        public float Distance;
        public Vector3 LookOffset           { get; private set; }

        //震动效果
        public bool SupportShaked           { get; private set; }
        //大震动
        public float ShakeDuration          { get; private set; }
        public float ShakeFrequency         { get; private set; }
        public float ShakeAmplitude         { get; private set; }
        public Vector3 ShakeStrength        { get; private set; }
        //小震动
        public float ShakeSmallDuration     { get; private set; }
        public float ShakeSmallFrequency    { get; private set; }
        public float ShakeSmallAmplitude    { get; private set; }
        public Vector3 ShakeSmallStrength   { get; private set; }

        //初始化
        public CameraInfoTemplate(CameraData data)
        {
            ID = data.ID;
            FieldOfView = data.FieldOfView;
            AngleV = data.AngleV;
            Distance = data.Distance;
            // Three table columns become one vector: for example LookOffsetX 0, LookOffsetY 1.5
            // and LookOffsetZ -2 give a LookOffset of (0, 1.5, -2).
            LookOffset = new Vector3(data.LookOffsetX, data.LookOffsetY, data.LookOffsetZ);
            // The shake values below are copied whether or not this flag is set; the flag alone
            // records whether shaking is enabled.
            SupportShaked = MathUtility.IsTrue(data.SupportShaked);
            //震动
            ShakeDuration = data.ShakeDuration;
            ShakeFrequency = data.ShakeFrequency;
            ShakeAmplitude = data.ShakeAmplitude;
            ShakeStrength = new Vector3(data.ShakeStrengthX, data.ShakeStrengthY, data.ShakeStrengthZ);

            // The small shake uses the same layout as the large one, read from its own set of
            // columns.
            ShakeSmallDuration = data.ShakeSmallDuration;
            ShakeSmallFrequency = data.ShakeSmallFrequency;
            ShakeSmallAmplitude = data.ShakeSmallAmplitude;
            ShakeSmallStrength = new Vector3(data.ShakeSmallStrengthX, data.ShakeSmallStrengthY, data.ShakeSmallStrengthZ);
        }
    }

    public class CameraDataProvider : HUSingleton<CameraDataProvider>, IDataManagerInitializer
    {
        public const string ConfigPath = "Assets/Contents/Json/CameraData.txt";

        //原始数据
        List<CameraData> m_TemplateData;
        //转换后的数据
        List<CameraInfoTemplate> m_InfoTemplateList = new List<CameraInfoTemplate>();

        //IDataManagerInitializer
        public void LoadLocalData()
        {
            m_TemplateData = MMJsonHelper.LocalJsonToClasses<CameraData>(ConfigManager.Instance.GetLocalConfigData(ConfigPath));
        }

        public void PackingData()
        {
            // Clearing first keeps repeated packing from stacking up duplicate templates.
            m_InfoTemplateList.Clear();
            for (int i = 0; i < m_TemplateData.Count; i++)
            {
                CameraInfoTemplate info = new CameraInfoTemplate(m_TemplateData[i]);
                m_InfoTemplateList.Add(info);
            }
        }

        public void UnloadData()
        {
            // Packed templates survive this call; only the parsed rows are released.
            m_TemplateData.Clear();
        }

        //公共接口
        public CameraInfoTemplate GetInfoTemplate(int nTemplateID)
        {
            // Returns the first template whose ID matches, in file order, or null if none does.
            foreach (CameraInfoTemplate info in m_InfoTemplateList)
            {
                if (info.ID == nTemplateID)
                {
                    return info;
                }
            }

            return null;
        }

        public List<CameraData> TemplateData => m_TemplateData;
    }
}
