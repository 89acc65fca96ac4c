/*
 * Turns the segments laid out by ChatLineLoopData into scene objects under this transform. Each
 * text segment becomes an instance of a text prefab, and each emotion an instance of its spine
 * prefab, placed at the segment's computed position. ContentPartData is the segment record that
 * both classes read and write.
 */
using MMLib;
using MMLib.UI;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// One run of a message, either an emotion (BaseInfo set) or plain text (BaseInfo null), with
    /// inclusive character indices, its line, its position and the object created for it.
    /// </summary>
    public class ContentPartData
    {
        public EmotionInfo BaseInfo;
        public int Start_Index;
        public int End_Index;
        public string thisString;
        public int Line_Index;
        public GameObject EmoGo;
        public Vector3 Pos = new Vector3(0, 0, 0);
    }

    public class ChatLineText : DecorateMono
    {
        public StyleText BaseStyleText;

        private List<ContentPartData> contentList = new List<ContentPartData>();

        private float fontTrueSize;
        public int VerticalSpace = 5;
        public int TotalHeight = 0;
        public int TotalWidth = 0;
        public int TotalLineCount = 0;
        public RectTransform spineRefer;
        public int HorizonalSpace;

        public void ShowEmotionLabel(ChatLineLoopData lData)
        {
            if (BaseStyleText == null)
            {
                BaseStyleText = transform.GetComponent<StyleText>();
            }

            // Takes a reference to the loop data's list, so the EmoGo values set below are stored
            // on those same segment objects.
            contentList = lData.contentList;

            SortAllContentPart();
        }

        //布局
        private void SortAllContentPart()
        {
            //按contentList来的
            foreach (var t in contentList)
            {
                if (t.BaseInfo == null)
                {
                    t.EmoGo = MMSingleton<ObjectManager>.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/ChatWindow/ChatContentTextPrefab.prefab", gameObject.transform, 300f);
                    t.EmoGo.GetComponent<Text>().text = t.thisString;
                    t.EmoGo.transform.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                    t.EmoGo.GetComponent<RectTransform>().anchoredPosition3D = t.Pos;
                }
                else
                {
                    var spineSize = transform.GetComponent<RectTransform>().rect.size.x;
                    var spineSizeHeight = transform.GetComponent<RectTransform>().rect.size.y;
                    t.EmoGo = MMSingleton<ObjectManager>.Instance.Instantiate("Assets/Contents/Prefab/UI/Spine/Emotions/" + t.BaseInfo.PrefebName + ".prefab", gameObject.transform, 300f);
                    t.EmoGo.transform.GetComponent<RectTransform>().localScale = new Vector3(0.75f, 0.75f, 0.75f);
                    // Emotions are centred on their slot and moved into this rect's space: x =
                    // Pos.x + integer half of Width - half the rect width, and y = Pos.y - Height
                    // - 5 + rect height. E.g. Pos (100, -27), a 40x40 emotion and a 440x100 rect
                    // give (-100, 28).
                    t.EmoGo.GetComponent<RectTransform>().anchoredPosition3D =
                           new Vector3(t.Pos.x + (t.BaseInfo.Width / 2) - spineSize / 2,
                              t.Pos.y - t.BaseInfo.Height - 5f + spineSizeHeight, t.Pos.z);
                }
            }
        }

        private void Update()
        {
          
        }

        //Utility
        public GameObject GetEmoPrefeb(string name)
        {
            return HUSingleton<EmotionManager>.Instance.GetEmotionObject(name);
        }
    }
}
