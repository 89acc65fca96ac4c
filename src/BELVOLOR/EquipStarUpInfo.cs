/*
 * Copies one EquipStarUpData row, turning its numeric Type into EquipStarUpType with a plain cast,
 * so a number with no named member becomes an unnamed enum value rather than an error.
 */
using UnityEngine;

namespace BELVOLOR
{
    public class EquipStarUpInfo
    {
        public int GroupId;
        public EquipStarUpType Type;
        public int DetailId;
        public int Star;
        public int NumNeed;

        public EquipStarUpInfo(EquipStarUpData data)
        {
            GroupId = data.GroupId;
            Type = (EquipStarUpType)data.Type;
            DetailId = data.DetailId;
            Star = data.Star;
            NumNeed = data.NumNeed;
        }
    }
}
