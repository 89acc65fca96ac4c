/*
 * Keeps a coarse occupancy grid of actors on the x-z plane and uses it to find a free spot near a
 * desired position. UpdateMap2D rebuilds the grid from every actor and keeps the first actor found
 * in each 0.5-unit cell. GetShiftedPosition then rotates the desired point around a center in
 * 45-degree steps until it reaches an empty cell or one owned by the same actor. Results reflect
 * the grid as of the last UpdateMap2D call.
 */
using TrueSync;
using System.Collections.Generic;

namespace BELVOLOR
{

    /// <summary>
    /// Integer cell coordinates, where one unit is 0.5 world units.
    /// </summary>
    public struct MapId2D
    {
        public int X;
        public int Y;

        public bool EqualTo(MapId2D mapId)
        {
            return X == mapId.X && Y == mapId.Y;
        }

        public override string ToString()
        {
            return string.Format("[MapId2D] = {0}, {1}", X, Y);
        }
    }

    public class TerrainManager : MMLib.HUSingleton<TerrainManager>
    {
        /// <summary>
        /// Maps each cell to the first actor placed in it during the last rebuild; later actors in
        /// the same cell are not recorded.
        /// </summary>
        private Dictionary<MapId2D, Actor> _map2dInfo = new Dictionary<MapId2D, Actor>();

        private const float MAP_DISTANCE_DELTA = 0.5f;
        private const int AI_SHIFT_ANGLE_DELTA = 45;

        public TSVector3 GetShiftedPosition(TSVector3 firstPosV3, TSVector3 centerV3, Actor actor, float aiRange)
        {
            var firstPos = new TSVector2(firstPosV3.x, firstPosV3.z);
            var center = new TSVector2(centerV3.x, centerV3.z);

            var mapId = this.PositionToMapId(firstPos);
            var pos = firstPos;

            var vec = firstPos - center;
            // Checks the original cell and the rotations at 45 through 315 degrees. If all are
            // taken by other actors, the loop ends on the 360-degree point, which is the original
            // cell, so that cell is returned.
            for(var angle = 0; angle < 360;)
            {
                if(!_map2dInfo.ContainsKey(mapId))
                {
                    break;
                }

                if(_map2dInfo[mapId] == actor)
                {
                    // Returns the unsnapped input when the actor already owns the cell; every
                    // other result is snapped to a cell.
                    return firstPosV3;
                }

                angle += AI_SHIFT_ANGLE_DELTA;

                FP radian = (FP)angle * TSMath.Deg2Rad;
                FP sin = TSMath.Sin(radian);
                FP cos = TSMath.Cos(radian);

                pos = new TSVector2(vec.x * cos - vec.y * sin, vec.x * sin + vec.y * cos) + center;
                mapId = this.PositionToMapId(pos);
            }

            // Snaps x and z to the cell grid and keeps the input height.
            return new TSVector3(mapId.X * MAP_DISTANCE_DELTA, firstPosV3.y, mapId.Y * MAP_DISTANCE_DELTA);
        }

        public void UpdateMap2D()
        {
            _map2dInfo.Clear();

            var actors = ActorManager.Instance.GetAllActors();
            for(int i = 0; i < actors.Count; i++)
            {
                var actor = actors[i];
                var mapId = this.PositionToMapId(new TSVector2(actor.Position.x, actor.Position.z));

                if(!_map2dInfo.ContainsKey(mapId))
                {
                    _map2dInfo.Add(mapId, actor);
                }
            }
        }

        public MapId2D PositionToMapId(TSVector2 pos)
        {
            // Rounds to the nearest cell, with halves going up: x = 0.3 leaves remainder 0.3 ≥
            // 0.25, giving cell 1, and x = 0.2 gives cell 0. For negative values the remainder is
            // negative, so the coordinate truncates toward zero; x = -0.4 gives cell 0.
            return new MapId2D
            {
                X = (pos.x % MAP_DISTANCE_DELTA) >= (MAP_DISTANCE_DELTA/2) ? (int)(pos.x / MAP_DISTANCE_DELTA) + 1 : (int)(pos.x / MAP_DISTANCE_DELTA),
                Y = (pos.y % MAP_DISTANCE_DELTA) >= (MAP_DISTANCE_DELTA/2) ? (int)(pos.y / MAP_DISTANCE_DELTA) + 1 : (int)(pos.y / MAP_DISTANCE_DELTA)
            };
        }

        public TSVector2 MapIdToPosition(MapId2D mapId)
        {
            return new TSVector2(mapId.X * MAP_DISTANCE_DELTA, mapId.Y * MAP_DISTANCE_DELTA);
        }
    }
}
