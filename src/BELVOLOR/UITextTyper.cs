/*
 * Types text into a Unity Text one character at a time from a coroutine run on the shared
 * CoroutineManager, keeping the first color tag from appearing half typed. StartTyper resets the
 * per-line state but starts the coroutine only when none is active, so later calls reuse the
 * running loop, which picks up the new text. ShowImmediately ends typing early, and CloseTyper
 * blanks the text and ends the loop.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UITextTyper
    {
        private enum TextState
        {
            NONE = 0,
            BEFORE_COLOR_AREA = 1,
            IN_COLOR_AREA = 2,
            AFTER_COLOR_AREA = 3
        }

        private int _typerIndex = 0;
        private Text _textCpt = null;//控制打字机控件
        private string _nextText = null;//下一行

        /// <summary>
        /// One character per 0.05 seconds of scaled time; this one instance is reused by every
        /// wait.
        /// </summary>
        private WaitForSeconds _waitSeconds = new WaitForSeconds(0.05f);//打字等待时间

        private int _colorStartIndex = -1;
        private int _colorEndIndex = -1;

        private bool _showImme = false;//立即显示
        private bool _active = false;
        private IEnumerator _typerRoutine = null;

        private bool _isTyping;

        private TextState _colorTextState = TextState.NONE;//当前颜色文本的状态

        public bool IsTyping
        {
            get { return _isTyping; }
        }

        IEnumerator TyperEffect()
        {
            while (_active)
            {
                while (_typerIndex < _nextText.Length && !_showImme)//最后一个字符还没打印完毕
                {
                    yield return _waitSeconds;
                    _typerIndex++;

                    if (_colorTextState != TextState.NONE)
                    {
                        // Example with "ab<color=…>cd</color>e", a 15-character opening tag, start
                        // index 2 and end index 19: index 3 jumps to 18 so the whole tag and "c"
                        // appear together, 19 shows "cd" with a closing tag appended, and 20 jumps
                        // past the 8-character "</color>" to 28 to show "e".
                        if (_typerIndex > _colorStartIndex && _typerIndex <= _colorEndIndex && _colorTextState == TextState.BEFORE_COLOR_AREA)
                        {
                            _typerIndex = _typerIndex + 15; // 颜色头 fce85c
                            _colorTextState = TextState.IN_COLOR_AREA;
                        }
                        else if (_typerIndex > _colorEndIndex && _colorTextState == TextState.IN_COLOR_AREA)
                        {
                            _typerIndex = _typerIndex + 8; // 颜色尾 </color>
                            _colorTextState = TextState.AFTER_COLOR_AREA;
                        }
                    }
                    // A jump can overshoot, for example when the closing tag ends the text, and
                    // clamping keeps Substring in range.
                    if (_typerIndex > _nextText.Length)
                    {
                        _typerIndex = _nextText.Length;
                    }
                    // Inside the color area a closing tag is appended so the partial text stays
                    // balanced rich text.
                    _textCpt.text = _colorTextState == TextState.IN_COLOR_AREA ? _nextText.Substring(0, _typerIndex) + "</color>" : _nextText.Substring(0, _typerIndex);

                }
                // After typing ends, the full text is written and the loop idles one frame at a
                // time, so a later StartTyper resumes typing in this same coroutine.
                _textCpt.text = _nextText;
                _isTyping = false;
                yield return null;
            }
        }

        /// <summary>
        /// 立即显示全部文本
        /// </summary>
        public void ShowImmediately()
        {
            // Takes effect when the typing loop next tests its condition, after the pending wait
            // and one more character.
            _showImme = true;
        }

        /// <summary>
        /// Clears _active and stops the running loop through the enumerator it was started with.
        /// </summary>
        public void CloseTyper()
        {
            _active = false;
            if (_textCpt != null)
            {
                _textCpt.text = string.Empty;
            }

            if (_typerRoutine != null)
            {
                MMLib.MMSingleton<CoroutineManager>.Instance.StopCoroutine(_typerRoutine);
                _typerRoutine = null;
            }
        }

        /// <summary>
        /// 打字机效果，逐字显示文本
        /// </summary>
        /// <param name="cpt">显示文本的控件</param>
        /// <param name="nextText">要显示的文本</param>
        public void StartTyper(Text cpt, string nextText)
        {
            this._textCpt = cpt;
            this._nextText = nextText;

            _typerIndex = 0;
            _isTyping = true;
            _showImme = false;

            // Only the first color tag pair is tracked, and a null nextText throws here.
            _colorStartIndex = nextText.IndexOf("<color=");
            if (_colorStartIndex != -1)
            {
                _colorEndIndex = nextText.IndexOf("</color>");
                _colorTextState = TextState.BEFORE_COLOR_AREA;
            }
            else
            {
                _colorTextState = TextState.NONE;
            }

            if (!_active)
            {
                _active = true;
                _typerRoutine = TyperEffect();
                MMLib.MMSingleton<CoroutineManager>.Instance.StartCoroutine(_typerRoutine);
            }
        }
    }
}
