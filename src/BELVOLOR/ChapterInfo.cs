/*
 * Copies a chapter config record (id, name tag, reference name, start and end stage ids) into
 * read-only properties; LocalName re-formats the tag through localization on every read.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class ChapterInfo
    {
        public int ChapterId { get; private set; }
        public string ChapterNameTag { get; private set; }
        public string RefName { get; private set; }
        public int StartStageID { get; private set; }
        public int EndStageID { get; private set; }
        public string LocalName
        {
            get { return LocalizationHelper.FormatString(ChapterNameTag); }
        }
        public ChapterInfo(ChapterData sData)
        {
            ChapterId = sData.ChapterID;
            ChapterNameTag = sData.ChapterNameTag;
            RefName = sData.RefName;
            StartStageID = sData.StartStageID;
            EndStageID = sData.EndStageID;
        }
    }
}
