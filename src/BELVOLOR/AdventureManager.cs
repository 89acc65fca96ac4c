/*
 * Hands out reusable WallPos objects from a stack pool and builds adventure maps from a seed.
 */
using System.Collections.Generic;
using MMLib;

namespace BELVOLOR
{
    public class AdventureManager : HUSingleton<AdventureManager>
    {
        private Stack<WallPos> _wallPosPool = new Stack<WallPos>();

        public WallPos GetWallPos()
        {
            // Popped instances keep the X and Y they had when returned.
            if (_wallPosPool.Count > 0)
            {
                return _wallPosPool.Pop();
            }
            return new WallPos();
        }

        public void ReturnWallPos(WallPos pos)
        {
            _wallPosPool.Push(pos);
        }

        public AdvMapData GenerateMap(int randomSeed)
        {
            var ret = new AdvMapData();
            ret.GenerateMap(randomSeed);
            return ret;
        }
    }
}
