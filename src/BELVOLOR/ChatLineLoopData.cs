/*
 * Splits one chat message into text and emotion segments and lays them out in rows no wider than
 * MaxWidth pixels, so the scroll list can ask each row for its height. GetSize triggers
 * CutAndShowEmotionLabel, which finds every emotion token and fills the text between them. It then
 * wraps text and emotions onto lines, using glyph advances from CalculatePrintedSize. Finally it
 * gives each segment a y position and sums the line heights into TotalHeight. The resulting
 * contentList stays on the instance: once it is non-empty, later layout calls return at once, and
 * ChatLineText reads the same list to create the visuals.
 */
using System;
using System.Collections.Generic;
using MMLib;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class ChatLineLoopData : LoopScrollBaseData
    {
        public ChatLineData chatLine;
        public DateTime lastTime;
        public RectTransform spineRefer;

        /// <summary>
        /// Filled once by CutAndShowEmotionLabel with positioned segments in reading order; being
        /// non-empty is what stops the layout from running a second time.
        /// </summary>
        public List<ContentPartData> contentList = new List<ContentPartData>();

        //表情文字切割识别
        private int FontSize = 22; //设计聊天内容为22字号
        private int VerticalSpace = 5;
        private int HorizonalSpace = 0;
        private int MaxWidth = 440; //最大宽为440
        /// <summary>
        /// Sum of all line heights, where each line is FontSize or its tallest emotion, plus
        /// VerticalSpace; written by the layout pass.
        /// </summary>
        public int TotalHeight = 0;
        private int TotalLineCount = 0;
        /// <summary>
        /// MaxWidth as soon as the message uses more than one line, otherwise the cursor width left
        /// on the single line, truncated to int.
        /// </summary>
        public int TotalWidth = 0;

        public override float GetSize()
        {
            // The layout runs before the type check, so 录像 rows are still laid out but report a
            // fixed 300; other rows add 149 to the text height, e.g. one plain line of 22 + 5 = 27
            // gives 176.
            CutAndShowEmotionLabel(chatLine.Content);
            if (chatLine.ChatType==ChatLineTypeEnum.录像)
            {
                return 300;
            }
            MMLogger.Log("总体高度为" + (TotalHeight + 149));
            return TotalHeight + 149;
        }

        public bool isPlaying;

        public ChatLineLoopData(ChatLineData data, DateTime lastTime, RectTransform spineRefer, bool isPlayingVoice = false)
        {
            chatLine = data;
            this.lastTime = lastTime;
            this.spineRefer = spineRefer;

            this.isPlaying = isPlayingVoice;
        }

        public void CutAndShowEmotionLabel(string str)
        {
            // Every completed pass adds at least the trailing text segment, so a non-empty list
            // means the layout is already done and must not be appended to again.
            if (contentList.Count > 0)
            {
                return; //锁定
            }

            // Tokens come from the EmotionManager singleton; each entry's EmoText drives matching,
            // and its Width and Height drive layout.
            List<EmotionInfo> emotionList = HUSingleton<EmotionManager>.Instance.emotionInfoList;
            //切割 将切割后文字和图像都放入contentPartList
            List<ContentPartData> contentPartList = new List<ContentPartData>();

            //对表情进行切割并记录表情位置
            foreach (EmotionInfo item in emotionList)
            {
                // Scans a shrinking tail for each occurrence; tmpIndex counts the characters
                // already consumed and turns tail-relative indices into absolute ones. Example: in
                // "ab:)c:)" with token ":)", the first match is at 2 (End 3), tmpIndex becomes 4,
                // and the tail "c:)" matches at 1, i.e. absolute 5 to 6.
                string tmpString = str;
                int tmpIndex = 0;
                while (tmpString.IndexOf(item.EmoText) != -1)
                {
                    ContentPartData contentData = new ContentPartData();
                    contentData.BaseInfo = item;
                    contentData.Start_Index = tmpString.IndexOf(item.EmoText) + tmpIndex;
                    contentData.End_Index = tmpString.IndexOf(item.EmoText) + item.EmoText.Length - 1 + tmpIndex;
                    contentPartList.Add(contentData);

                    tmpIndex += tmpString.IndexOf(item.EmoText) + item.EmoText.Length;
                    tmpString = tmpString.Substring(tmpString.IndexOf(item.EmoText) + item.EmoText.Length);
                }
            }

            //先对表情ContenData按Start_Index排序
            List<ContentPartData> sortedList = new List<ContentPartData>();
            // Selection sort by Start_Index: each pass removes the earliest remaining match.
            // Because the comparison is strict, the first-listed match wins when starts are equal.
            while (contentPartList.Count > 0)
            {
                ContentPartData tmpData = contentPartList[0];
                foreach (ContentPartData item in contentPartList)
                {
                    if (item.Start_Index < tmpData.Start_Index)
                    {
                        tmpData = item;
                    }
                }
                sortedList.Add(tmpData);
                contentPartList.Remove(tmpData);
            }

            //单独取出文字并跟新contentPartList，然后contentPartList按Start_Index排序
            List<ContentPartData> sortedByAllList = new List<ContentPartData>();
            // tmpIndex_Front is the first character after the last emitted emotion; any gap before
            // the next emotion becomes a text segment with BaseInfo null.
            int tmpIndex_Front = 0;
            for (int i = 0; i < sortedList.Count; i++)
            {
                if (sortedList[i].Start_Index > tmpIndex_Front)//当文字前头多出来的几个
                {
                    string tmpString = str.Substring(tmpIndex_Front, sortedList[i].Start_Index - tmpIndex_Front);
                    ContentPartData tmpData = new ContentPartData();
                    tmpData.BaseInfo = null;
                    tmpData.Start_Index = tmpIndex_Front;
                    tmpData.End_Index = sortedList[i].Start_Index - 1;
                    tmpData.thisString = tmpString;
                    sortedByAllList.Add(tmpData);
                }
                sortedByAllList.Add(sortedList[i]);
                tmpIndex_Front = sortedList[i].End_Index + 1;
            }
            // A trailing text segment is always added, even when the message ends with an emotion;
            // then Start equals str.Length, End is one less, the string is empty and it measures
            // zero width.
            ContentPartData tmpData2 = new ContentPartData();
            tmpData2.BaseInfo = null;
            tmpData2.Start_Index = tmpIndex_Front;
            tmpData2.End_Index = str.Length - 1;
            tmpData2.thisString = str.Substring(tmpIndex_Front);
            sortedByAllList.Add(tmpData2);

            //根据sortedByAllList布局contentList
            int Current_Line = 0;
            float Current_Width = 0;
            for (int i = 0; i < sortedByAllList.Count; i++)
            {
                if (sortedByAllList[i].BaseInfo == null)
                {
                    // Re-cut from the original string using the stored indices, which are
                    // inclusive at both ends.
                    string tmpString = str.Substring(sortedByAllList[i].Start_Index, sortedByAllList[i].End_Index - sortedByAllList[i].Start_Index + 1);

                    sortedByAllList[i].thisString = tmpString;
                    Vector2 tmpPrintedSize = CalculatePrintedSize(tmpString);
                    // The whole text segment fits in the space left on this line, so it is placed
                    // at the cursor and the cursor advances.
                    if (tmpPrintedSize.x <= (MaxWidth - Current_Width))
                    {
                        sortedByAllList[i].Pos.x = Current_Width;
                        sortedByAllList[i].Line_Index = Current_Line;
                        Current_Width += tmpPrintedSize.x + HorizonalSpace; //原始长度加了左右间隔

                        // Only spacing can push the cursor past MaxWidth here, because the text
                        // itself fitted.
                        if (Current_Width > MaxWidth)
                        {
                            Current_Width = 0;
                            Current_Line++;
                        }

                        contentList.Add(sortedByAllList[i]);
                        sortedByAllList[i].thisString = tmpString;
                    }
                    else//宽度不够便换行，每次摊都会换行，所以不需要判定特大字符串的情况
                    {
                        // The segment is too wide, so it is split: a first piece that fills the
                        // rest of the current line, middle pieces of a full line each, and a last
                        // piece that starts a fresh line.
                        int tmpIndex = sortedByAllList[i].Start_Index;

                        //处理特大字符串，确保可以大于一行
                        for (int j = sortedByAllList[i].Start_Index; j <= sortedByAllList[i].End_Index; j++)
                        {
                            string tmpString3 = str.Substring(sortedByAllList[i].Start_Index, j - sortedByAllList[i].Start_Index + 1);
                            if ((CalculatePrintedSize(tmpString3) * 1).x < (MaxWidth - Current_Width) && (CalculatePrintedSize(tmpString3) * 1).x + FontSize > (MaxWidth - Current_Width))
                            {
                                ContentPartData tmpData3 = new ContentPartData();
                                tmpData3.BaseInfo = null;
                                tmpData3.thisString = tmpString3;
                                tmpData3.Pos.x = Current_Width;
                                tmpData3.Line_Index = Current_Line;
                                tmpData3.Start_Index = sortedByAllList[i].Start_Index;
                                tmpData3.End_Index = j;
                                contentList.Add(tmpData3);
                                Current_Width = 0;
                                Current_Line++;

                                tmpString = str.Substring(j + 1, (sortedByAllList[i].End_Index - j));
                                tmpIndex = j + 1;
                                break;
                            }
                        }

                        // The width is still non-zero only when no prefix was placed on a line
                        // that already had content; the whole segment then moves to a new line.
                        if (Current_Width != 0) 
                        {
                            Current_Width = 0;
                            Current_Line++;
                        }

                        // While the rest is wider than a full line, cuts the longest prefix that
                        // fits, puts it on its own line at x 0, and moves tmpIndex past it.
                        while ((CalculatePrintedSize(tmpString) * 1).x > MaxWidth) //如果剩余还有过控值
                        {
                            for (int j = tmpIndex; j <= (sortedByAllList[i].End_Index - 1); j++)
                            {
                                string tmpString3_1 = str.Substring(tmpIndex, j - tmpIndex + 1);
                                string tmpString3_2 = str.Substring(tmpIndex, j - tmpIndex + 2);
                                if ((CalculatePrintedSize(tmpString3_1) * 1).x <= (MaxWidth - Current_Width) && (CalculatePrintedSize(tmpString3_2) * 1).x > (MaxWidth - Current_Width))
                                {
                                    ContentPartData tmpData3 = new ContentPartData();
                                    tmpData3.BaseInfo = null;
                                    tmpData3.thisString = tmpString3_1;
                                    tmpData3.Pos.x = 0f;
                                    tmpData3.Line_Index = Current_Line;
                                    tmpData3.Start_Index = tmpIndex;
                                    tmpData3.End_Index = j;
                                    contentList.Add(tmpData3);
                                    Current_Width = 0;
                                    Current_Line++;

                                    tmpString = str.Substring(j + 1, (sortedByAllList[i].End_Index - j));
                                    tmpIndex = j + 1;
                                    break;
                                }
                            }
                        }

                        //此刻的tmpString已经小于最大值了
                        ContentPartData tmpData4 = new ContentPartData();
                        tmpData4.BaseInfo = null;
                        tmpData4.thisString = tmpString;
                        tmpData4.Pos.x = 0f;
                        float width = CalculatePrintedSize(tmpString).x;
                        tmpData4.Line_Index = Current_Line;
                        tmpData4.Start_Index = tmpIndex;
                        tmpData4.End_Index = sortedByAllList[i].End_Index;
                        contentList.Add(tmpData4);

                        Current_Width = width + HorizonalSpace;
                        if (Current_Width > MaxWidth)
                        {
                            Current_Width = 0;
                            Current_Line++;
                        }
                    }
                }
                else//加的是文字缀符,那么按文字缀符来远
                {
                    // Emotions are never split: one that fits goes at the cursor; otherwise it
                    // opens a new line at x 0 and the width restarts from its own Width.
                    int tmpWidth = sortedByAllList[i].BaseInfo.Width;
                    if (tmpWidth <= (MaxWidth - Current_Width))
                    {
                        sortedByAllList[i].Pos.x = Current_Width;
                        sortedByAllList[i].Line_Index = Current_Line;
                        Current_Width += tmpWidth + HorizonalSpace;
                        if (Current_Width > MaxWidth)
                        {
                            Current_Width = 0;
                            Current_Line++;
                        }
                    }
                    else//如果符号长度比当前可用长度长，则换行重算
                    {
                        sortedByAllList[i].Pos.x = 0;
                        Current_Line++;
                        sortedByAllList[i].Line_Index = Current_Line;
                        Current_Width = tmpWidth + HorizonalSpace;
                    }
                    contentList.Add(sortedByAllList[i]);
                }
            }
            
            //根据行数，计算每行Y坐标，进而获取TotalHeight,然后再布局
            TotalHeight = 0;
            float tmpJustPreHeight = 0;
            float PreHeigt = 0;

            // Runs through Current_Line inclusive, so a line reached by a wrap with nothing on it
            // still adds FontSize + VerticalSpace to TotalHeight; lines stack downward from y 0,
            // each shifted by the previous line's height.
            for (int i = 0; i <= Current_Line; i++)
            {
                tmpJustPreHeight -= PreHeigt;

                float currentHeight = FontSize;

                foreach (ContentPartData item in contentList)
                {
                    if (item.Line_Index == i)
                    {
                        if (item.BaseInfo != null && item.BaseInfo.Height > currentHeight)
                        {
                            currentHeight = item.BaseInfo.Height;
                        }
                    }
                }

                currentHeight += VerticalSpace;//加上上下间隔

                PreHeigt = currentHeight;

                //每行开始布局坐标了
                foreach (ContentPartData item in contentList)
                {
                    if (item.Line_Index == i)
                    {
                        if (item.BaseInfo != null)
                        {
                            item.Pos.y = tmpJustPreHeight;
                        }
                        else
                        {
                            item.Pos.y = tmpJustPreHeight - (currentHeight - VerticalSpace - FontSize);
                        }

                    }
                }
                TotalHeight += (int)PreHeigt;
            }

            TotalLineCount = Current_Line + 1;

            if (TotalLineCount > 1)
            {
                TotalWidth = MaxWidth;
            }
            else
            {
                TotalWidth = (int)Current_Width;
            }
        }

        /// <summary>
        /// Loads the chat font through ResourceManager on every call, asks for its glyphs at
        /// FontSize, and sums each character's advance; the width is truncated to int and the
        /// height is always FontSize.
        /// </summary>
        public Vector2 CalculatePrintedSize(string str)
        {
            UnityEngine.Font targetFont = MMSingleton<ResourceManager>.Instance.Load<UnityEngine.Font>("Assets/Contents/Fonts/FZY4JW.TTF", EUnloadResType.Delay, 300f);
            int fontsize = FontSize;
            string text = str;
            targetFont.RequestCharactersInTexture(text, fontsize, FontStyle.Normal);

            CharacterInfo characterInfo;
            float width = 0f;
            for (int i = 0; i < text.Length; i++)
            {
                targetFont.GetCharacterInfo(text[i], out characterInfo, fontsize);
                width += characterInfo.advance;
            }

            return new Vector2((int)width, fontsize); //向下取整数
        }
    }
}
