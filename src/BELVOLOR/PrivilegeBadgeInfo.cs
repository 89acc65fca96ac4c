/*
 * Holds one privilege badge's id, icon paths and item id group, taken from its config row by the
 * constructor.
 */
namespace BELVOLOR
{
    public class PrivilegeBadgeInfo
    {
        public int PbId;
        public string IconPath;
        public string SmallIconPath;
        public int[] ItemGroup;

        public PrivilegeBadgeInfo(PrivilegeBadgeData data)
        {
            PbId = data.PbId;
            IconPath = data.IconPath;
            SmallIconPath = data.SmallIconPath;
            ItemGroup = CommonUtil.CopyArray(data.ItemGroup);
        }
    }
}
