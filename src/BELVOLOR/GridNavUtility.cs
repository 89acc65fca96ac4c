/*
 * Static helpers over GridNavManager for area masks, releasing an actor's grid block and
 * straight-line moves on the XZ plane. The position helpers always replace the returned height
 * with the terrain height.
 */
using MMLib;
using TrueSync;
using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// 寻路工具.
    /// </summary>
    public class GridNavUtility
    {
        /// <summary>
        /// Bit 1, which every area mask below also contains.
        /// </summary>
        public const byte AreaMask_Walkable = 2;

        /// <summary>
        /// Each area mask is the walkable bit plus one more bit: bit 2, 3 or 4.
        /// </summary>
        public const byte AreaMask_1 = (1 << 1) + (1 << 2);     //6
        public const byte AreaMask_2 = (1 << 1) + (1 << 3);     //10
        public const byte AreaMask_3 = (1 << 1) + (1 << 4);     //18

        /// <summary>
        /// The reverse set swaps masks 1 and 3 and keeps mask 2.
        /// </summary>
        public const byte AreaMask_1_Reverse = AreaMask_3;     //18
        public const byte AreaMask_2_Reverse = AreaMask_2;     //10
        public const byte AreaMask_3_Reverse = AreaMask_1;     //6

        /// <summary>
        /// 获取开始结束阵型的区域掩码.
        /// </summary>
        public static byte BearingToAreaMask(FormationBearing bearing, bool bReverse)
        {
            // Example: bearing 1 gives 6 normally and 18 when reversed; bearing 4 gives 10 either
            // way. Indices outside 1 to 5 fall back to the walkable mask 2.
            if (bReverse)
            {
                switch (bearing.Index)
                {
                    case 1: return AreaMask_1_Reverse;
                    case 2: return AreaMask_3_Reverse;
                    case 3: return AreaMask_1_Reverse;
                    case 4: return AreaMask_2_Reverse;
                    case 5: return AreaMask_3_Reverse;
                    default:
                        break;
                }
            }
            else
            {
                switch (bearing.Index)
                {
                    case 1: return AreaMask_1;
                    case 2: return AreaMask_3;
                    case 3: return AreaMask_1;
                    case 4: return AreaMask_2;
                    case 5: return AreaMask_3;
                    default:
                        break;
                }
            }
            return AreaMask_Walkable;
        }

        public static void ReleaseBlock(Actor actor)
        {
            // The grid indices are passed by ref, so the manager can write new values back into
            // the actor's fields.
            HUSingleton<GridNavManager>.Instance.ReleaseBlock(ref actor.GridIndexX, ref actor.GridIndexY, actor.Attr.BlockCount);
        }

        /// <summary>
        /// 查找一条直线路径.
        /// </summary>
        public static bool CanFindStraightPath(TSVector3 beginPosition, TSVector3 targetPosition)
        {
            // Only x and z are used, checked against the walkable mask, so height differences are
            // ignored.
            return HUSingleton<GridNavManager>.Instance.CanFindStraightPath((FP)beginPosition.x.AsFloat(), (FP)beginPosition.z.AsFloat(), (FP)targetPosition.x.AsFloat(), (FP)targetPosition.z.AsFloat(), AreaMask_Walkable);
        }

        /// <summary>
        /// 寻找直线路径.
        /// </summary>
        public static TSVector3 GetStraightPath(TSVector3 beginPosition, TSVector3 targetPosition)
        {
            TSVector3 req = targetPosition;
            bool couldFindStraightPath = CanFindStraightPath(beginPosition, targetPosition);
            if (!couldFindStraightPath)
            {
                // Used only after the straight check has run on the same manager; no arguments are
                // passed, so this point is not computed here from either input.
                req = HUSingleton<GridNavManager>.Instance.GetThroughNearPosition();
            }

            // Height is taken from the terrain on both branches, whatever y the input had.
            req.y = HUSingleton<GridNavManager>.Instance.GetTerrainHeight(req);
            return req;
        }


        /// <summary>
        /// 寻找附近的可行走点.
        /// </summary>
        public static TSVector3 FindNearestWalkableGrid(TSVector3 currentPosition)
        {
            TSVector3 position = currentPosition;
            if (HUSingleton<GridNavManager>.Instance.IsBlocked(position))
            {
                // Searches only when the point is blocked; otherwise the position is kept and only
                // its height is fixed.
                position = HUSingleton<GridNavManager>.Instance.FindNearestWalkableGrid(position, AreaMask_Walkable, 100);
            }
            position.y = HUSingleton<GridNavManager>.Instance.GetTerrainHeight(position);
            return position;
        }
    }
}
