/*
 * Copies one FortressEventData row for a fortress event. Name and description are localized from
 * their keys on every read. OptionList holds the same array object as the row, so changes to
 * either are seen by both.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class FortressEventInfo
    {
        public int EventId;
        public int[] OptionList;
        public string LocalName { get { return LocalizationHelper.FormatString(NameKey); } }

        public string LocalDes { get { return LocalizationHelper.FormatString(DesKey); } }
        public string RefName;

        public string TexturePath;

        public string DesKey;
        public string NameKey;

        public enum ESpecialEvent
        {
            宝箱事件 = 1,
            温泉事件 = 2
        };

        public FortressEventInfo(FortressEventData data)
        {
            EventId = data.EventId;
            OptionList = data.OptionList;
            RefName = data.RefName;
            TexturePath = data.TexturePath;
            DesKey = data.DesKey;
            NameKey = data.NameKey;
        }
    }
}
