/*
 * Holds one room's template plus the state RoomManager fills in when the party enters it: chosen
 * layout, entrance, battlefield side and passage. It also picks random points on the terrain
 * inside the room.
 */
using System.Collections.Generic;
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    public class Room
    {
        public RoomInfoTemplate Config;
        public bool           bClean;                   // 是否已经清理房间
        public bool 		  bSpawn;
        public List<Actor>    RoomActorList;
        public TSVector3      CurrentEntrance;
        public bool CurrentReverse;
        public EBattlefield CurrentBattlefield;
        public  PassageData EnterPassage;
        /// <summary>
        /// 本房间当前选择的布局
        /// </summary>
        public RoomLayout CurrentLayout;
        /// <summary>
        /// 当前战场ID的对立面入口
        /// </summary>
        public TSVector3 OppositeEntrance;
        
        /// <summary>
        /// Spreads the point over half the layout size on each axis around the layout position.
        /// Example: a size of 20 on x and 10 on z gives an x offset between -10 and 10 and a z
        /// offset between -5 and 5. The height then comes from the terrain.
        /// </summary>
        public TSVector3 GetRandomPosInsideRoom()
        {
            TSVector3 pos = TSVector3.zero;
            FP f = CurrentLayout.GetSize()[0] * 0.5f;
            FP f1 = CurrentLayout.GetSize()[2] * 0.5f;
            pos.x = RandomMaker.FrameRandomer.FastRand(-f,f);
            pos.z = RandomMaker.FrameRandomer.FastRand(-f1,f1);
            pos.x += CurrentLayout.GetPosition().x;
            pos.z += CurrentLayout.GetPosition().z;
            pos.y = HUSingleton<GridNavManager>.Instance.GetTerrainHeight(pos);
            return pos;
        }

        /// <summary>
        /// 根据战场编号和数量获取内部随机位置,Vector3数组(均匀分布)
        /// </summary>
        /// <param name="battlefield"></param>
        /// <param name="nNumber">向量数量</param>
        public TSVector3[] GetRandomPosInsideRoom(EBattlefield battlefield,int nNumber)
        {
            BattlefieldData battlefieldData = GetBattlefield(battlefield);
            // The centre is the midpoint of the battlefield's assembly and fight points. The
            // radius is the larger of half the layout width and half their XZ distance. Example:
            // assembly (0,0,-10), fight (0,0,10) and width 16 give centre (0,0,0) and radius
            // max(8, 10) = 10.
            TSVector3 centerPos = (battlefieldData.GetAssemblyPosition() + battlefieldData.GetFightPosition()) * FP.Half;
            FP radius = TSMath.Max(CurrentLayout.GetSize()[0] * FP.Half,
                MathUtility.XZDistance(battlefieldData.GetAssemblyPosition(),battlefieldData.GetFightPosition()) * FP.Half);
            TSVector3[] vector3Array = new TSVector3[nNumber];
            // Points are spaced evenly by angle. With nNumber = 4 the step is π/2, and Sin/Cos
            // give directions +z, +x, -z, -x in that order.
            FP ftp = 2 * FP.Pi /nNumber;
            for (int i = 0; i < nNumber; i++)
            {
                TSVector3 vector = new TSVector3(TSMath.Sin(ftp*i),0,TSMath.Cos(ftp*i));
                // Each point lies between 0.2 and 1 radius from the centre along its direction,
                // drawn from the frame-synced randomer.
                TSVector3 result = centerPos + vector * RandomMaker.FrameRandomer.FastRand(0.2f, 1) * radius;
                result.y = HUSingleton<GridNavManager>.Instance.GetTerrainHeight(result);
                vector3Array[i] = result;
            }
            return vector3Array;
        }

        public BattlefieldData GetBattlefield(EBattlefield battlefield)
        {
            // The battlefield's enum integer value is used directly as the index into the current
            // layout's Battlefileds array.
            return CurrentLayout.Battlefileds[(int) battlefield];
        }

    }
}
