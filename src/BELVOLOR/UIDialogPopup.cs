/*
 * Plays a sequence of dialog lines in a popup, one line per tap. Open starts at the first line,
 * and each tap on the mask either finishes the line being typed or moves on. After the last line
 * the completion callback runs and the window closes. Each line sets the speaker, starts the text
 * typer and plays a voice clip whose path depends on the current language.
 */
using MMLib;
using MMLib.UI;
using System.Collections.Generic;
using System;
using UnityEngine.UI;
using UnityEngine;


namespace BELVOLOR
{
    public class UIDialogData : UIBaseData
    {
        public List<DialogInfo> DialogSequence = new List<DialogInfo>();
        /// <summary>
        /// Invoked once when the player taps past the last line; may be null.
        /// </summary>
        public Action OnDialogOver;
    }

    [UIWindow("DialogPopup/DialogPopup", UIWindowType.Popup, -1500, false)]
    public class UIDialogPopup : UIBaseWindow
    {
        Text _commonDialogText;
        Text _speakerText;
        GameObject _mask;

        UIDialogData _uiData;
        int _curIndex;

        UITextTyper _textTyper;

        protected override void LoadContent()
        {
            _commonDialogText = UIUtil.FindComponent<Text>(transform, "textBg/Text");
            _speakerText = UIUtil.FindComponent<Text>(transform, "textBg/speakerBg/Text");
            _mask = UIUtil.FindComponent<Transform>(transform, "mask").gameObject;
        }



        protected override void Init()
        {
            base.Init();
            _textTyper = new UITextTyper();
            UIEventListener.Get(_mask).OnClick = (a, b) =>
            {
                // A tap while text is still being typed only reveals the whole line, and only a
                // later tap advances, so a quick tap cannot skip a line before it is fully shown.
                if (_textTyper.IsTyping)
                {
                    _textTyper.ShowImmediately();
                }
                else
                {
                    _curIndex += 1;
                    if (_uiData.DialogSequence.Count > _curIndex)
                    {
                        SetDialog();
                    }
                    else
                    {
                        EndDialog();
                    }
                    
                }
                

            };
        }

        public override void Open(UIBaseData data)
        {
            base.Open(data);

            _uiData = data as UIDialogData;

            _curIndex = 0;
            // With an empty sequence nothing is shown; the first tap then moves the index to 1 and
            // ends the dialog at once.
            if (_uiData.DialogSequence.Count > _curIndex)
            {
                SetDialog();
            }
        }

        private void SetDialog()
        {
            var dialogInfo = _uiData.DialogSequence[_curIndex];
            _speakerText.text = dialogInfo.LocalSpeaker;
            _textTyper.StartTyper(_commonDialogText, dialogInfo.LocalDialog);
            // AudioPath is used as a format string, with the current language's name put in place
            // of {0}.
            HUSingleton<AudioManager>.Instance.PlayDialog(String.Format(dialogInfo.AudioPath,MMSingleton<LocalizationHelper>.Instance.CurLanguage.ToString()));
        }

        private void EndDialog()
        {
            // The callback runs before the typer is closed and the window shut.
            if (_uiData.OnDialogOver != null)
            {
                _uiData.OnDialogOver();
            }
            _textTyper.CloseTyper();

            DQWindowManager.Instance.CloseWindow<UIDialogPopup>();
        }
    }
}
