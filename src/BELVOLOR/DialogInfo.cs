/*
 * Holds one dialog line copied from a DialogData row; the text and speaker tags stay raw and are
 * resolved through LocalizationHelper each time LocalDialog or LocalSpeaker is read.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class DialogInfo
    {
        public int DialogId;
        public int GroupId;
        public string DialogTextTag;
        public string LocalDialog { get { return LocalizationHelper.FormatString(DialogTextTag); } }
        public string SpeakerTag;
        public string LocalSpeaker { get { return LocalizationHelper.FormatString(SpeakerTag); } }

        public string AudioPath;

        public DialogInfo(DialogData data)
        {
            DialogId = data.DialogId;
            GroupId = data.GroupId;
            DialogTextTag = data.TextTag;
            SpeakerTag = data.SpeakerTag;
            AudioPath = data.AudioPath;
        }
    }
}
