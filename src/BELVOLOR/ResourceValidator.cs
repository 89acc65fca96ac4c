/*
 * Checks resource text against MD5 hashes listed in a binary config, and does so only on Android
 * and iPhone players. Intialize records whether the platform is covered and loads the config into
 * a dictionary keyed by asset path, in which the first entry wins for a duplicate path. Until
 * loading succeeds, both IsValid overloads return false. On other platforms, the single-file check
 * returns true without any hashing. The dictionary overload loads each listed asset not yet
 * supplied by the caller, validates it, and adds its text to the caller's dictionary.
 */
using UnityEngine;
using System.IO;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace BELVOLOR
{
    [Serializable]
    public class ResValidatorConfig
    {
        public List<ResValidatorEntity> Entitys = new List<ResValidatorEntity>();
    }

    [Serializable]
    public class ResValidatorEntity
    {
        public string strAssetPath = string.Empty;
        public bool bNeedValidate = false;
        public string strMD5 = string.Empty;
    }

    public class ResourceValidator : MMLib.HUSingleton<ResourceValidator>
    {
        protected const string ConfigPath     = @"Assets/Contents/Json/ResValidator.bytes";
        /// <summary>
        /// Set only after the config has been read successfully; reset at the start of Intialize
        /// and in Terminate.
        /// </summary>
        protected bool m_bIsInitialize        = false;
        protected bool m_bEnableCurrentPlatform = false;
        protected Dictionary<string, ResValidatorEntity> m_PathMapResValidatorEntity = new Dictionary<string, ResValidatorEntity>();

        public void Intialize()
        {
            m_bEnableCurrentPlatform = (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android
                                     || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer);
            // Cleared before loading, so a missing or empty config leaves the validator
            // uninitialized.
            m_bIsInitialize = false;
            LoadResValidatorConfig();
            MMLib.MMLogger.Log("Enable: " + m_bEnableCurrentPlatform + ", Initialize: " + m_bIsInitialize);
        }


        public void Terminate()
        {
            m_bIsInitialize = false;
            m_PathMapResValidatorEntity.Clear();
        }

        private void LoadResValidatorConfig()
        {
            m_PathMapResValidatorEntity.Clear();

            ResValidatorConfig config = ParseConfig();
            if (config == null)
            {
                MMLib.MMLogger.LogError("配置为空");
                return;
            }
            foreach (ResValidatorEntity entity in config.Entitys)
            {
                // Null entries are skipped, and for a repeated path only the first entry is kept.
                if (entity != null && !m_PathMapResValidatorEntity.ContainsKey(entity.strAssetPath))
                {
                    m_PathMapResValidatorEntity.Add(entity.strAssetPath, entity);
                }
            }
            m_bIsInitialize = true;
        }

       private ResValidatorConfig ParseConfig()
       {
            ResValidatorConfig config = null;
            TextAsset textAsset = MMLib.MMSingleton<ResourceManager>.Instance.LoadConfig(ConfigPath);
            if (textAsset == null)
            {
                return null;
            }

            byte[] data = textAsset.bytes;
            if (data == null)
            {
                return null;
            }

            // The layout is a leading string that is read and discarded, an Int32 entry count, and
            // then for each entry a path string, a validate flag and an MD5 string. The strings
            // use BinaryReader's length-prefixed encoding.
            using (MemoryStream ms = new MemoryStream(data))
            {
                using (BinaryReader br = new BinaryReader(ms))
                {
                    config = new ResValidatorConfig();
                    br.ReadString();
                    var count = br.ReadInt32();
                    for (var loop = 0; loop < count; ++loop)
                    {
                        ResValidatorEntity entity = new ResValidatorEntity();
                        entity.strAssetPath = br.ReadString();
                        entity.bNeedValidate = br.ReadBoolean();
                        entity.strMD5 = br.ReadString();
                        config.Entitys.Add(entity);
                    }
                    return config;
                }
            }
       }

        public bool IsValid(string strFullPath, string strContent)
        {
            if (!m_bIsInitialize)
            {
                MMLib.MMLogger.LogError("未初始化");
                return false;
            }

            // On platforms other than Android and iPhone every file passes without hashing; the
            // null-or-empty path check below applies only on the covered platforms.
            if (!m_bEnableCurrentPlatform)
            {
                return true;
            }

            if (string.IsNullOrEmpty(strFullPath))
            {
                return false;
            }

            ResValidatorEntity entity = null;
            // Paths with no entry pass, as do entries whose flag is off; only entries marked for
            // validation are hashed.
            if (m_PathMapResValidatorEntity.TryGetValue(strFullPath, out entity) && entity != null)
            {
                if (!entity.bNeedValidate)
                {
                    return true;
                }

                string strConfigMD5 = GenerateMD5(strContent);
                // The comparison is exact and case-sensitive against the uppercase hex produced by
                // GenerateMD5.
                bool bResult = entity.strMD5 == strConfigMD5;
                if (!bResult)
                {
                    MMLib.MMLogger.LogError(entity.strMD5 + " -> " + strConfigMD5 + ", " + strFullPath);
                }
                return bResult;
            }
            return true;
        }

        /// <summary>
        /// Files the caller already placed in the dictionary are not checked again; assets that
        /// fail to load are skipped rather than treated as invalid.
        /// </summary>
        public bool IsValid(Dictionary<string,string> refFilePathMapContent)
        {
            if (!m_bIsInitialize)
            {
                MMLib.MMLogger.LogError("未初始化");
                return false;
            }

            bool bResult = true;
            // This also calls the single-file overload, so on platforms it does not cover, every
            // loadable listed file is added without hashing.
            foreach (KeyValuePair<string, ResValidatorEntity> kv in m_PathMapResValidatorEntity)
            {
                ResValidatorEntity entity = kv.Value;
                if (entity == null || refFilePathMapContent.ContainsKey(entity.strAssetPath))
                {
                    continue;
                }

                TextAsset textAsset = MMLib.MMSingleton<ResourceManager>.Instance.LoadConfig(entity.strAssetPath);
                if (textAsset == null)
                {
                    continue;
                }

                string strContent = textAsset.text;
                if (IsValid(entity.strAssetPath, strContent))
                {
                    refFilePathMapContent.Add(entity.strAssetPath,strContent);
                }
                else
                {
                    bResult = false;
                    // Stops at the first mismatch; files validated before it stay in the caller's
                    // dictionary.
                    break;
                }
            }

            return bResult;
        }

        public string GenerateMD5(string strContent)
        {
            byte[] data = System.Text.Encoding.UTF8.GetBytes(strContent);
            // BitConverter gives dash-separated uppercase pairs; removing the dashes leaves 32
            // uppercase hex characters, computed over the UTF-8 bytes of the text.
            return BitConverter.ToString(new MD5CryptoServiceProvider().ComputeHash(data)).Replace("-", string.Empty);
        }
    }
}
