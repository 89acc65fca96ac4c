/*
 * Drives one speech bubble of the guider window: it positions the bubble vertically, types out the
 * tutorial's localized text, and optionally plays a localized voice line. Initialize must run
 * before SetGuider, IsTyping or ShowImmeidately, because it finds the child components and creates
 * the typer.
 */
using MMLib.UI;
using MMLib;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIGuiderGroup:DecorateMono
    {
        private RectTransform _textBg;

        private Text _textContent;

        private UITextTyper _textTyper;

        public bool IsTyping
        {
            get { return _textTyper.IsTyping; }
        }

        private void LoadContent()
        {
            // Expects a child "textBg" under this object with a child "Text" under it.
            _textBg = UIUtil.FindComponent<RectTransform>(transform, "textBg");
            _textContent = UIUtil.FindComponent<Text>(_textBg.transform, "Text");
        }

        public void Initialize()
        {
            LoadContent();
            _textTyper = new UITextTyper();
        }

        public void Close()
        {
            // Stops typing only if Initialize has created the typer, then hides the bubble.
            if (_textTyper != null)
            {
                _textTyper.CloseTyper();
            }

            gameObject.SetActive(false);
        }

        public void SetGuider(TutoInfo tuto)
        {
            gameObject.SetActive(true);
            // Keeps x and sets y to TextYPos minus 70. Example: TextYPos 300 places the bubble at
            // y = 230.
            _textBg.anchoredPosition = new Vector2(_textBg.anchoredPosition.x, tuto.TextYPos - 70);
            _textTyper.StartTyper(_textContent, tuto.LocalText);

            // An empty AudioPath means no voice. Otherwise AudioPath is a format string whose {0}
            // receives the current language name.
            if (tuto.AudioPath != string.Empty)
            {
                HUSingleton<AudioManager>.Instance.PlayDialog(string.Format(tuto.AudioPath, MMSingleton<LocalizationHelper>.Instance.CurLanguage.ToString()));
            }
        }

        public void ShowImmeidately()
        {
            _textTyper.ShowImmediately();
        }
    }
}
