/*
 * Shows a scrolling server broadcast banner. Open stores the data and starts the broadcast. The
 * text width is measured from glyph advances, the banner slides from y 755 down to 685 over one
 * second, and the text scrolls left from x 450 to minus the width minus 250, repeated LoopTimes.
 * When the text tween finishes, EndNewBroadCast slides the banner back to 755 and then closes the
 * window, so the popup closes itself through the two tween callbacks.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class ServerScrollMsgPopupData :UIBaseData
    {
        public string MsgContent;
        /// <summary>
        /// Divisor of the scroll duration: a larger value gives a faster scroll.
        /// </summary>
        public float Speed;
        /// <summary>
        /// Passed to DOTween SetLoops; the close sequence starts only after the last loop.
        /// </summary>
        public int LoopTimes;
    }
    
    [UIWindow("ServerScrollMsgPopup/ServerScrollMsgPopup", uiWindowType: UIWindowType.Popup,
        layer: -900, canNavigateBack: true)]
    public class UIServerScrollMsgPopup : UIBaseWindow
    {
        private Transform uiBg;
        private Text textContent;

        /// <summary>
        /// Holds the slide-in tween, then the slide-out tween once EndNewBroadCast runs.
        /// </summary>
        private Tweener mainPartAni;
        private Tweener textAni;

        private ServerScrollMsgPopupData _windowData;
        protected override void LoadContent()
        {
            this.uiBg =  UIUtil.FindComponent<Transform>(this.transform, "UIContent");
            this.textContent =  UIUtil.FindComponent<Text>(this.transform, "UIContent/TextPart/iconMask/Text");
        }

        protected override void Init()
        {
            base.Init();
            LoadContent();
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _windowData = baseData as ServerScrollMsgPopupData;
            StartNewBroadCast();
        }

        public void StartNewBroadCast()
        {
            textContent.text = _windowData.MsgContent;
            // Only the x component, the summed advance width, is used below.
            Vector2 printSize = CalculatePrintedSize(_windowData.MsgContent);
            float strlength = printSize.x;
            float animationTime = _windowData.Speed;
            // Widens the text rect to the measured width plus 15 so the whole message fits on one
            // line.
            textContent.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, strlength+15);
            uiBg.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 755);
            textContent.GetComponent<RectTransform>().anchoredPosition = new Vector2(450, 0);

            mainPartAni =
                uiBg.GetComponent<RectTransform>().DOLocalMoveY(685, 1).SetEase(Ease.Linear);
            textAni = textContent.GetComponent<RectTransform>()
                .DOLocalMoveX(-strlength - 250, (540+strlength)/animationTime).SetEase(Ease.Linear).SetLoops(_windowData.LoopTimes);
            // DOTween fires OnComplete after all loops, so a LoopTimes of -1 (infinite) would
            // never start the close sequence.
            textAni.OnComplete(() =>
            {
                EndNewBroadCast();
            });

        }
        
        public void EndNewBroadCast()
        {
            mainPartAni = uiBg.GetComponent<RectTransform>().DOLocalMoveY(755, 1)
                .SetEase(Ease.Linear);
            // The window closes only after the slide-out finishes.
            mainPartAni.OnComplete(() =>
            {
                DQWindowManager.Instance.CloseWindow<UIServerScrollMsgPopup>();
            });
        }
        
        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage,
                "Logic2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage,
                "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage,
                "Logic2UI");
        }
        
        private void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
        {
            var code = e.MsgId;
            switch (code)
            {
                default:
                    break;
            }
        }

        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            var code = e.MsgId;
            switch (code)
            {
                default:
                    break;
            }
        }
        
        
        /// <summary>
        /// Measures a string with a fixed font asset at the text's current font size. It requests
        /// the glyphs first so GetCharacterInfo has data, then sums each character's advance. The
        /// width is truncated to int, and the returned y is the font size itself. For example,
        /// advances 10, 12 and 10 give (32, fontSize).
        /// </summary>
        public  Vector2 CalculatePrintedSize(string str)
        {
            Font font = MMSingleton<ResourceManager>.Instance.Load<Font>("Assets/Contents/Fonts/FZY4JW.TTF");
            int fontSize = textContent.fontSize;
            string printedStr = str;
            font.RequestCharactersInTexture(printedStr, fontSize);

            CharacterInfo characterInfo;
            float width = 0;
            for (int i = 0; i < printedStr.Length; i++)
            {
                font.GetCharacterInfo(printedStr[i], out characterInfo, fontSize);
                width += characterInfo.advance;
            }

            return new Vector2((int) width, fontSize);
        }
        
    }
}
