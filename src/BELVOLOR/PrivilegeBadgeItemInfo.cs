/*
 * Wraps one badge item config row, keeping its localization keys private and exposing localized
 * name, target and bonus texts that are formatted on each read.
 */
using MMLib;

namespace BELVOLOR
{
    public class PrivilegeBadgeItemInfo
    {
        public int PbItemId;
        public int IndexTag;
        public int TargetValue;
        public PbBaseBonusType PbBaseBonusType;
        public int PbBaseBonusValue;
        public int ExtraBonusType;
        public string SpineAniName;
        private string _targetDesKey;
        private string _bonusDesKey;
        private string _nameKey;

        public string LocalTargetDes { get { return LocalizationHelper.FormatString(_targetDesKey, TargetValue); } }

        public string LocalBonusDes
        {
            get
            {
                // Bonuses of type 快速战斗次数增加 show the raw value. Every other type shows
                // PbBaseBonusValue / 100 in integer division, so 250 displays as 2.
                if (PbBaseBonusType == PbBaseBonusType.快速战斗次数增加)
                {
                    return LocalizationHelper.FormatString(_bonusDesKey, PbBaseBonusValue);
                }
                else
                {
                    return LocalizationHelper.FormatString(_bonusDesKey, (PbBaseBonusValue/100));
                }
            }
        }

        public string LocalName
        {
            get { return LocalizationHelper.FormatString(_nameKey); }
        }

        public PrivilegeBadgeItemInfo(PrivilegeBadgeItemData data)
        {
            PbItemId = data.PbItemId;
            IndexTag = data.IndexTag;
            TargetValue = data.TargetValue;
            // PbBaseBonusType is cast straight from the row's int, while ExtraBonusType stays a
            // plain int.
            PbBaseBonusType = (PbBaseBonusType)data.PbBaseBonusType;
            PbBaseBonusValue = data.PbBaseBonusValue;
            ExtraBonusType = data.ExtraBonusType;
            SpineAniName = data.SpineAniName;

            _targetDesKey = data.TargetDesKey;
            _bonusDesKey = data.BonusDesKey;
            _nameKey = data.NameKey;
        }
    }
}
