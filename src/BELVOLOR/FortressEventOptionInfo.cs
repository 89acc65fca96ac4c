/*
 * Copies one FortressEventOptionData row for an event option, casting OptionType to
 * FortressOptionType and localizing the description from DesKey on each read; ResultGroup holds
 * the same array object as the row.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class FortressEventOptionInfo
    {
        public int OptionId;
        public FortressOptionType OptionType;
        public string LocalDes { get { return LocalizationHelper.FormatString(DesKey); } }
        public int OperationId;
        public int OptionNeedNum;
        public string RefDes;
        public string DesKey;
        public int[] ResultGroup;

        public FortressEventOptionInfo(FortressEventOptionData data)
        {
            OptionId = data.OptionId;
            OptionType = (FortressOptionType)data.OptionType;
            OptionNeedNum = data.OptionNeedNum;
            RefDes = data.RefDes;
            DesKey = data.DesKey;
            ResultGroup = data.ResultGroup;
            OperationId = data.OperationId;
        }
    }
}
