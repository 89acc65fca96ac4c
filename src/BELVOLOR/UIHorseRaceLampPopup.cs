/*
 * Shows a queue of broadcast messages as a scrolling marquee. Open slides the panel down from y
 * 755 to 680 over one second, then reads the HorseRaceLampInfoList queue from the blackboard.
 * CheckNext takes messages one at a time for ShowBroadCast, which sizes the text by its measured
 * glyph width and scrolls it right to left. When the queue is empty, the panel slides back up and
 * the window closes itself.
 */
using System.Collections.Generic;
using DG.Tweening;
using MMLib;
using UnityEngine;
using UnityEngine.UI;
using MMLib.UI;

namespace BELVOLOR
{
    [UIWindow("HorseRaceLampPopup/HorseRaceLampPopup", UIWindowType.Popup, -900, true)]
    public class UIHorseRaceLampPopup : UIBaseWindow
    {
        private RectTransform _mainBg;

        private Text _textContent;

        private Font _currentFont;

        private List<HorseRaceLampInfo> _cachedList;

        protected override void LoadContent()
        {
            _mainBg = UIUtil.FindComponent<RectTransform>(transform, "UIContent");

            _textContent = UIUtil.FindComponent<Text>(transform, "UIContent/TextPart/iconMask/Text");
            
        }

        protected override void Init()
        {
            base.Init();
            // This font is used only by CalculatePrintedLength to measure text width. It is loaded
            // once in Init.
            _currentFont = MMSingleton<ResourceManager>.Instance.Load<Font>("Assets/Contents/Fonts/FZY4JW.TTF", EUnloadResType.Immediate);
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _mainBg.anchoredPosition = new Vector2(0, 755);
            _mainBg.DOAnchorPosY(680, 1).OnComplete(() =>
            {
                // The queue is read only after the slide-in animation finishes, so messages start
                // once the panel is in place.
                _cachedList = GS2CSHandler.BlackBoard.GetInfo<List<HorseRaceLampInfo>>("HorseRaceLampInfoList");
                CheckNext();
            });
        }

        public override void Close()
        {
            base.Close();
            // Clearing the list makes any later CheckNext take the slide-out-and-close branch.
            _cachedList = null;
        }

        public void ShowBroadCast(HorseRaceLampInfo info)
        {
            var text = info.GetLocalString();
            var textLength = CalculatePrintedLength(text);
            // For these lamp types the measured width is shortened by a fixed amount before it
            // sets the text box size.
            switch (info.Template.LampType)
            {
                case HRLampType.勇士赛:
                    textLength -= 282;
                    break;
                case HRLampType.充值返还转盘:
                case HRLampType.高级召唤:
                case HRLampType.击杀公会首领:
                    textLength -= 564;
                    break;
            }
            _textContent.rectTransform.sizeDelta = new Vector2(textLength + 10, 56);
            _textContent.text = text;
            _textContent.GetComponent<RectTransform>().anchoredPosition = new Vector2(475, 0);
            float targetX = - _textContent.rectTransform.sizeDelta.x;
            // The text starts at x 475 and moves until its own width is past the left edge, at 100
            // units per second. For example, width 800 gives a 810-wide box, a target of -810 and
            // (475+810)/100 = 12.85 seconds per loop.
            var duration = (475 + _textContent.rectTransform.sizeDelta.x) / 100.0f;
            // OnComplete fires after all LoopTimes repetitions, and then the next queued message
            // starts.
            _textContent.rectTransform.DOAnchorPosX(targetX, duration).SetEase(Ease.Linear).SetLoops(info.Template.LoopTimes).OnComplete(()=>{
                CheckNext();
            });

        }
        /// <summary>
        /// 检查剩余队列并执行
        /// </summary>
        private void CheckNext()
        {
            // Messages are taken from the front, so they show in list order. An empty or null
            // queue closes the window.
            if (_cachedList != null && _cachedList.Count > 0)
            {
                MMLogger.Log("check next");
                var msg = _cachedList[0];
                _cachedList.Remove(msg);
                ShowBroadCast(msg);
            }
            else
            {
                _mainBg.DOAnchorPosY(755, 1).OnComplete(() => { DQWindowManager.Instance.CloseWindow<UIHorseRaceLampPopup>();});
            }
        }

        public int CalculatePrintedLength(string str)  
        {  
            int _size = _textContent.fontSize;
            string strRef = str;  
            // Makes sure each glyph exists at this size, so GetCharacterInfo returns real
            // advances. Summing the advances gives the line width, which is truncated to an int.
            _currentFont.RequestCharactersInTexture(strRef, _size, UnityEngine.FontStyle.Normal);
            CharacterInfo info;
            float length = 0.0f;
            for (int i = 0; i < strRef.Length; i++)
            {
                _currentFont.GetCharacterInfo(strRef[i], out info, _size);
                length += info.advance;
            }
            return (int)length;  
        }  
    }
}
