/*
 * Builds a random adventure map on a 10-wide grid where a position is y*10+x. GenerateMap runs a
 * seeded random walk that places 31 connected cells, backing up to earlier cells when the current
 * one is boxed in, then puts walls on every free spot among each cell's eight neighbours.
 * GetAroundPosIndex answers neighbour queries against the placed cells. GenerateMap does not clear
 * the wall list, so without a ReleaseMapData call in between, old walls stay and block new ones at
 * the same coordinates.
 */
using System.Collections.Generic;

namespace BELVOLOR
{
    public class AdvMapData
    {
        /// <summary>
        /// Grid positions of the placed cells, in placement order. Slots at or past _index are
        /// ignored by IndexOfValue, so stale values from an earlier map never count.
        /// </summary>
        private int[] _cells = new int[31];

        /// <summary>
        /// Scratch buffer for CheckAround, holding free orthogonal neighbour positions from index 0
        /// up to _dirCount.
        /// </summary>
        private int[] _dir = new int[4];

        /// <summary>
        /// Reused result buffer of GetAroundPosIndex. Each call clears it, so callers must copy it
        /// before calling again.
        /// </summary>
        private List<int> _around = new List<int>(4);

        private List<WallPos> _walls = new List<WallPos>();

        private int _index;

        /// <summary>
        /// Index of the cell the walk grows from. GetNextPos moves it backwards when that cell has
        /// no free neighbour.
        /// </summary>
        private int _baseIndex;

        /// <summary>
        /// Last valid index in _dir, or -1 when CheckAround found no free neighbour.
        /// </summary>
        private int _dirCount;

        private System.Random _ran;

        public int[] Cells
            {
                get { return _cells; }
            }

        public List<WallPos> Walls
            {
                get { return _walls; }
            }

        public void ReleaseMapData()
        {
            for (int i = 0; i < _walls.Count; i++)
            {
                MMLib.HUSingleton<AdventureManager>.Instance.ReturnWallPos(_walls[i]);
            }
            _walls.Clear();
        }

        public void GenerateMap(int randomSeed)
        {
            // Resetting _index first makes IndexOfValue treat the map as empty, so old cells don't
            // block the new walk.
            _index = 0;
            // The same seed always gives the same map, because every random choice below comes
            // from this generator.
            _ran = new System.Random(randomSeed);
            int startPos = _ran.Next(0, 99);
            _cells[_index] = startPos;
            _baseIndex = _index;
            _index++;
            // Each pass takes a free neighbour of the current base cell and makes the new cell the
            // next base, so the walk keeps extending from its newest cell.
            while (_index < _cells.Length)
            {
                int newPos = GetNextPos();
                // -1 means no placed cell has a free orthogonal neighbour, and generation stops
                // with fewer than 31 cells.
                if (newPos == -1)
                {
                    MMLib.MMLogger.LogError("创建地图时出现错误");
                    break;
                }
                _cells[_index] = newPos;
                _baseIndex = _index;
                _index++;
            }
            // 创建墙壁
            for (int i = 0; i < _cells.Length; i++)
            {
                // Splits the position into column and row. For example, 47 gives x=7 and y=4, and
                // the eight calls below try 48, 38, 58, 46, 36, 56, 37 and 57.
                int x = _cells[i]%10;
                int y = _cells[i]/10;
                TryAddWall(x + 1, y);
                TryAddWall(x + 1, y - 1);
                TryAddWall(x + 1, y + 1);
                TryAddWall(x - 1, y);
                TryAddWall(x - 1, y - 1);
                TryAddWall(x - 1, y + 1);
                TryAddWall(x, y - 1);
                TryAddWall(x, y + 1);
            }
        }

        /// <summary>
        /// Returns indexes into Cells, not positions, of up to eight placed neighbours of
        /// Cells[baseIndex]. Left, right, up and down come first, then the four diagonals, and each
        /// one is tried only if its column and row stay inside the grid.
        /// </summary>
        public List<int> GetAroundPosIndex(int baseIndex)
        {
            _around.Clear();
            var basePos = _cells[baseIndex];
            int aroundIndex;
            
            var checkLeft = false;
            var checkRight = false;
            var checkTop = false;
            var checkBottom = false;
            // A position ending in 0 is in the first column; without this check, pos-1 would wrap
            // onto the previous row's last column.
            if (basePos%10 != 0)
            {
                checkLeft = true;
                aroundIndex = IndexOfValue(basePos - 1);
                if (aroundIndex != -1)
                {
                    _around.Add(aroundIndex);
                }
            }
            if (basePos%10 != 9)
            {
                checkRight = true;
                aroundIndex = IndexOfValue(basePos + 1);
                if (aroundIndex != -1)
                {
                    _around.Add(aroundIndex);
                }
            }
            if (basePos >= 10)
            {
                checkTop = true;
                aroundIndex = IndexOfValue(basePos - 10);
                if (aroundIndex != -1)
                {
                    _around.Add(aroundIndex);
                }
            }
            if (basePos <= 89)
            {
                checkBottom = true;
                aroundIndex = IndexOfValue(basePos + 10);
                if (aroundIndex != -1)
                {
                    _around.Add(aroundIndex);
                }
            }
            // Diagonals are tried only when both of their edge checks passed, which keeps them
            // from wrapping across rows or leaving the grid.
            if (checkLeft)
            {
                if (checkTop)
                {
                    aroundIndex = IndexOfValue(basePos - 10 - 1);
                    if (aroundIndex != -1)
                    {
                        _around.Add(aroundIndex);
                    }
                }
                if (checkBottom)
                {
                    aroundIndex = IndexOfValue(basePos + 10 - 1);
                    if (aroundIndex != -1)
                    {
                        _around.Add(aroundIndex);
                    }
                }
            }
            if (checkRight)
            {
                if (checkTop)
                {
                    aroundIndex = IndexOfValue(basePos - 10 + 1);
                    if (aroundIndex != -1)
                    {
                        _around.Add(aroundIndex);
                    }
                }
                if (checkBottom)
                {
                    aroundIndex = IndexOfValue(basePos + 10 + 1);
                    if (aroundIndex != -1)
                    {
                        _around.Add(aroundIndex);
                    }
                }
            }
            return _around;
        }
        private bool CheckIsInMap(int newPos)
        {
            return IndexOfValue(newPos) != -1;
        }

        private int IndexOfValue(int pos)
        {
            for (int i = 0; i < _index && i < _cells.Length; i++)
            {
                if (_cells[i] == pos)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Collects the free orthogonal neighbours of basePos into _dir in the order up, down,
        /// left, right. Grid edges and positions already in the map are skipped.
        /// </summary>
        private void CheckAround(int basePos)
        {
            _dirCount = -1;
            if (basePos >= 10 && !CheckIsInMap(basePos - 10))
            {
                _dirCount++;
                _dir[_dirCount] = basePos - 10;
            }
            if (basePos <= 89 && !CheckIsInMap(basePos + 10))
            {
                _dirCount++;
                _dir[_dirCount] = basePos + 10;
            }
            if (basePos%10 != 0 && !CheckIsInMap(basePos - 1))
            {
                _dirCount++;
                _dir[_dirCount] = basePos - 1;
            }
            if (basePos%10 != 9 && !CheckIsInMap(basePos + 1))
            {
                _dirCount++;
                _dir[_dirCount] = basePos + 1;
            }
        }

        /// <summary>
        /// Walks _baseIndex back one cell at a time until it finds a cell with a free neighbour,
        /// then returns one of those neighbours. Returns -1 if no cell has any.
        /// </summary>
        private int GetNextPos()
        {
            CheckAround(_cells[_baseIndex]);
            while (_dirCount == -1)
            {
                _baseIndex--;
                if (_baseIndex < 0)
                {
                    return -1;
                }
                CheckAround(_cells[_baseIndex]);
            }
            // Draws from the shared generator, so the pick depends on the seed and on how many
            // draws came before.
            var dirIndex = _ran.Next(0, _dirCount);
            return _dir[dirIndex];
        }

        private bool IsInWallList(int x, int y)
        {
            for (int i = 0; i < _walls.Count; i++)
            {
                if (_walls[i].X == x && _walls[i].Y == y)
                {
                    return true;
                }
            }
            return false;
        }

        private WallPos GetWallPos(int x, int y)
        {
            var wallPos = MMLib.HUSingleton<AdventureManager>.Instance.GetWallPos();
            wallPos.X = x;
            wallPos.Y = y;
            return wallPos;
        }

        /// <summary>
        /// Adds a wall at (x, y) unless that spot is a placed cell or already has a wall. x and y
        /// may be -1 or 10, which gives walls just outside the grid edge.
        /// </summary>
        private void TryAddWall(int x, int y)
        {
            int pos = y*10 + x;
            // 确定它不在地图里
            if (x >= 0 && x <= 9 && CheckIsInMap(pos))
            {
                return;
            }
            // 确定它不在墙壁列表里
            if (!IsInWallList(x, y))
            {
                _walls.Add(GetWallPos(x, y));
            }
        }
    }
}
