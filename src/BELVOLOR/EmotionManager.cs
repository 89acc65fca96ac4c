/*
 * Turns the local emotion JSON into chat lookups. LoadLocalData parses the raw rows; PackingData
 * must then build an EmotionInfo per row and load each row's prefab, plus the chat text prefab,
 * through ResourceManager. UnloadData drops only the raw rows, so the packed lists and loaded
 * prefabs stay usable.
 */
using System;
using System.Collections.Generic;
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// Pairs a key with a loaded prefab. PackingData stores the prefab name as the key, not the
    /// emotion text.
    /// </summary>
    public class EmotionObj
    {
        public string emoText;
        public GameObject emoObj;

    }
    
    public class EmotionManager : HUSingleton<EmotionManager>, IDataManagerInitializer
    {
        private string _emotionDataPath = "Assets/Contents/Json/EmotionData.txt";

        private List<EmotionData> _emotionData = new List<EmotionData>();

        public List<EmotionInfo> emotionInfoList = new List<EmotionInfo>();

        public List<EmotionObj> emotionObjList = new List<EmotionObj>();
        
        private GameObject textObj;

        public void LoadLocalData()
        {
            _emotionData = MMJsonHelper.LocalJsonToClasses<EmotionData>(HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_emotionDataPath));
        }
        
        public void UnloadData()
        {
            _emotionData.Clear();
        }
        
        public void PackingData()
        {
            emotionInfoList.Clear();
            for (var i = 0; i < _emotionData.Count; i++)
            {
                EmotionInfo emotionInfo = new EmotionInfo(_emotionData[i]);
                emotionInfoList.Add(emotionInfo);
            }
            emotionObjList.Clear();
            for (int i = 0; i < emotionInfoList.Count; i++)
            {
                EmotionObj emotionObj = new EmotionObj();
                emotionObj.emoText = emotionInfoList[i].PrefebName;
                
                string emoObjPath = "Assets/Contents/Prefab/UI/Spine/Emotions/" + emotionInfoList[i].PrefebName + ".prefab";
                emotionObj.emoObj = MMSingleton<ResourceManager>.Instance.Load<GameObject>(emoObjPath,EUnloadResType.UnloadWhenChapterChanged,300);

                emotionObjList.Add(emotionObj);
            }
            string textObjPath = "Assets/Contents/Prefab/UIWindowPrefab/ChatWindow/ChatContentTextPrefab.prefab";
            textObj = MMSingleton<ResourceManager>.Instance.Load<GameObject>(textObjPath,EUnloadResType.UnloadWhenChapterChanged,300);
        }

        /// <summary>
        /// Indexes the list directly, so an ID outside it throws ArgumentOutOfRangeException.
        /// </summary>
        public EmotionInfo GetEmotionInfo(int ID)
        {
            return emotionInfoList[ID];
        }

        /// <summary>
        /// Searches the list by key. "text" falls back to the chat text prefab only when no emotion
        /// prefab has that key, and any other unmatched key gives null.
        /// </summary>
        public GameObject GetEmotionObject(string emoText)
        {
            foreach (var emotionObj in emotionObjList)
            {
                if (emotionObj.emoText == emoText)
                {
                    return emotionObj.emoObj;
                }
            }
            if (emoText == "text")
            {
                return textObj;
            }
            return null;
        }

        /// <summary>
        /// For each emotion, counts the non-overlapping matches of its token by cutting the string
        /// after each match, and sums the counts. For example, "ab ab" with token "ab" counts 2.
        /// Text that matches two tokens adds to both counts.
        /// </summary>
        public int CountEmotion(string str)
        {
            int count = 0;
            foreach (var emoInfo in emotionInfoList)
            {
                var emotionStr = str;
                while (emotionStr.IndexOf(emoInfo.EmoText) != -1)
                {
                    count++;
                    emotionStr = emotionStr.Substring(emotionStr.IndexOf(emoInfo.EmoText) + emoInfo.EmoText.Length);
                }
            }
            return count;
        }
    }
}
