/*
 * Grid-based pathfinding over a walkability grid loaded from a binary config asset. It also tracks
 * per-cell dynamic blocks that moving units add, move and release. LoadGridData fills
 * m_GridDataArray and sizes the A* scratch buffers, so Initialize must succeed before any query
 * touches the grid. CalculatePath first tries CanFindStraightPath and falls back to FindAStarPath.
 * FindAStarPath runs a binary-heap A* that writes cell coordinates into m_nPathBank, and
 * SmoothPath then turns them into world waypoints with redundant points removed. Every search
 * reuses the same instance buffers and the shared m_nThroughNear fields, so a search's results
 * must be read before the next search or line check runs.
 */
using System;
using UnityEngine;
using System.IO;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using MMLib;
using TrueSync;

namespace BELVOLOR
{
	/// <summary>
	/// 这个类是用来管理寻路的，以格子为单位搜索路径
	/// </summary>
	public class GridNavManager : HUSingleton<GridNavManager>
	{
		/// <summary>
		/// Cells stored row-major: the cell at column x and row z sits at index z *
		/// m_nGridWidthCount + x.
		/// </summary>
		protected GridNode[]	m_GridDataArray;
		protected int			m_nGridWidthCount;
		protected int			m_nGridHeighCount;
		/// <summary>
		/// Side length of one square cell in world units; world x or z divided by this and cast to
		/// int gives the cell index.
		/// </summary>
		protected FP 			m_fGridSize;
		
		//////////////////////////
		//	  A* Search Data
	    protected int			m_nOnClosedListIndex;
		protected int			m_nOnOpenListIndex;

		//temporary variables dedicated to FindAStarPath in hopes of speeding it a little
		protected int[,]		m_nWhichList;
		/// <summary>
		/// Binary min-heap of open item IDs ordered by F cost, 1-based so the children of slot k
		/// are 2k and 2k+1; slot 0 is never used.
		/// </summary>
		protected int[]			m_nOpenList;
		/// <summary>
		/// Cell x for each item ID; item ID 1 is always the start cell.
		/// </summary>
		protected int[]			m_nOpenX;
		protected int[]			m_nOpenY;
		/// <summary>
		/// Cost from the start per cell [x, z], adding 10 for a straight step and 14 for a diagonal
		/// one.
		/// </summary>
		protected int[,]		m_nGcost;
		/// <summary>
		/// Heuristic per item ID: ten times the Manhattan distance in cells to the target.
		/// </summary>
		protected int[]			m_nHcost;
		protected int[]			m_nFcost;
		/// <summary>
		/// Parent cell per cell [x, z], followed backwards from the target to rebuild the path.
		/// </summary>
		protected int[,]		m_nParentX;
		protected int[,]		m_nParentY;
		/// <summary>
		/// Number of steps from the start to the reached cell, not counting the start cell itself.
		/// </summary>
		protected int			m_nPathLength;
		/// <summary>
		/// Path cells as x, z pairs, from the first step after the start up to the reached cell.
		/// </summary>
		protected int[] 		m_nPathBank;
		protected int 			m_nSearchDepthCounter;

		/// <summary>
		/// Best cell seen so far: in A* it is the closed cell with the lowest heuristic and is used
		/// as the end of a partial path. CanFindStraightPath also overwrites it with the last clear
		/// cell along its line.
		/// </summary>
		protected int 			m_nThroughNearIndexX;
		protected int 			m_nThroughNearIndexY;
		protected int 			m_nThroughNearID;
		/// <summary>
		/// Scratch list used by SmoothPath to hold the raw start, cell-centre and end points before
		/// they are reduced.
		/// </summary>
		protected List<TSVector3>	m_nPathList		= new List<TSVector3>();

        /// <summary>
        /// 用来描述地形高度点的高度值
        /// </summary>
        public FP			TerrainHeight	= 0.05f;
        /// <summary>
        /// Scratch list reused by TryFindNearestWalkableGrid for candidate attack positions.
        /// </summary>
        protected List<TSVector3> m_CacheWalkablePosition	= new List<TSVector3>();

        #region 外部属性
        public int GirdWidthCount
		{
			get { return m_nGridWidthCount; }

		}

		public int GridHeighCount
		{
			get { return m_nGridHeighCount; }
		}
		public FP GridSize
		{
			get { return m_fGridSize; }
		}
		/// <summary>
		/// Returns 0 until grid data has been loaded.
		/// </summary>
		public int GridNodeLength
		{
			get 
			{ 
				if (m_GridDataArray != null)
				{
					return m_GridDataArray.Length; 
				}
				return 0;
			}
		}
        #endregion
        #region 初始化数据
        /// <summary>
        /// A null or empty path skips loading and leaves any previously loaded grid in place.
        /// </summary>
        public void Initialize(string strGridDataPath)
		{
			//加载格子数据
			if (!string.IsNullOrEmpty(strGridDataPath))
			{
				LoadGridData(strGridDataPath);
			}
		}
        #endregion
        #region 加载数据
        /// <summary>
        /// Reads a float cell size, an int32 width and an int32 height, then one byte flag and one
        /// float height per cell. Cells are read row by row (z outer, x inner). If the asset is
        /// missing it returns before changing any state.
        /// </summary>
        protected void LoadGridData(string strGridDataPath)
		{
			MMLogger.Log("加载导航数据: " + strGridDataPath);
			TextAsset Asset = MMSingleton<ResourceManager>.Instance.LoadConfig(strGridDataPath);
			if (Asset == null)
                return;
            //读取被阻挡的数据
            MemoryStream ms = new MemoryStream(Asset.bytes);
            BinaryReader br = new BinaryReader(ms);
            // The float is implicitly converted to the deterministic FP type used for all grid
            // maths.
            m_fGridSize = br.ReadSingle();
            m_nGridWidthCount = br.ReadInt32();
            m_nGridHeighCount = br.ReadInt32();
            // For example, a 200 x 100 grid gives 20000 cells.
            int nLength = m_nGridHeighCount * m_nGridWidthCount;
            m_GridDataArray = new GridNode[nLength];
#region A* search variable
            // Per-cell A* arrays get one spare row and column. The per-item arrays get cells + 2
            // slots because slot 0 is unused and item IDs start at 1.
            m_nWhichList = new int[m_nGridWidthCount + 1, m_nGridHeighCount + 1];
            m_nOpenList = new int[m_nGridWidthCount * m_nGridHeighCount + 2];
            m_nOpenX = new int[m_nGridWidthCount * m_nGridHeighCount + 2];
            m_nOpenY = new int[m_nGridWidthCount * m_nGridHeighCount + 2];
            m_nGcost = new int[m_nGridWidthCount + 1, m_nGridHeighCount + 1];
            m_nHcost = new int[m_nGridWidthCount * m_nGridHeighCount + 2];
            m_nFcost = new int[m_nGridWidthCount * m_nGridHeighCount + 2];
            m_nParentX = new int[m_nGridWidthCount + 1, m_nGridHeighCount + 1];
            m_nParentY = new int[m_nGridWidthCount + 1, m_nGridHeighCount + 1];
            // Two ints per cell, so the longest possible path (every cell once) fits as x, z
            // pairs.
            m_nPathBank = new int[nLength * 2];
#endregion
            int nIndex = 0;
            //阻挡区域
            for (int j = 0; j < m_nGridHeighCount; ++j)
            for (int i = 0; i < m_nGridWidthCount; ++i)
			{
                // For example, column 3 of row 2 in a 200-wide grid is index 2 * 200 + 3 = 403.
                nIndex = j * m_nGridWidthCount + i;
                m_GridDataArray[nIndex].nFlag = br.ReadByte();
                m_GridDataArray[nIndex].fHeight = br.ReadSingle();
                // Dynamic blocks are not stored in the file and start at zero after every load.
                m_GridDataArray[nIndex].nDynamicBlock = 0;
            }
			br.Close();
            ms.Close();
		}

        #endregion
        /// <summary>
        /// Adds one dynamic block to the single cell under pos; positions off the grid are ignored.
        /// Undo it with ReleaseBlock(pos) at the same cell.
        /// </summary>
        public void AddBlock(TSVector3 pos)
		{
            int nGridIndexX = (int)(pos.x / m_fGridSize);
            int nGridIndexZ = (int)(pos.z / m_fGridSize);

            if (nGridIndexX < 0 || nGridIndexX >= m_nGridWidthCount)
			{
				return;
			}
			if (nGridIndexZ < 0 || nGridIndexZ >= m_nGridHeighCount)
			{
				return;
			}
			m_GridDataArray[nGridIndexZ * m_nGridWidthCount + nGridIndexX].AddBlock();
		}
		
		/// <summary>
		/// Counterpart of AddBlock(pos); it acts on the cell under pos and ignores positions off
		/// the grid.
		/// </summary>
		public void ReleaseBlock(TSVector3 pos)
		{
            int nGridIndexX = (int)(pos.x / m_fGridSize);
            int nGridIndexZ = (int)(pos.z / m_fGridSize);
			if (nGridIndexX < 0 || nGridIndexX >= m_nGridWidthCount)
			{
				return;
			}
			if (nGridIndexZ < 0 || nGridIndexZ >= m_nGridHeighCount)
			{
				return;
			}
			m_GridDataArray[nGridIndexZ * m_nGridWidthCount + nGridIndexX].ReleaseBlock();
		}
        /// <summary>
        /// Adds a square nBlockSize-wide footprint of dynamic blocks around the cell under Position
        /// and records that cell in the ref pair, so ReleaseBlock or RefreshBlock can undo the same
        /// square. Nothing happens if the size is zero, the centre cell is off the grid, or the
        /// centre equals the recorded cell.
        /// </summary>
        public void AddBlock(TSVector3 Position, ref int nRefGridIndexX, ref int nRefGridIndexY, int nBlockSize)
		{
            int nGridIndexX = WorldToGridPosX(Position.x);
            int nGridIndexZ = WorldToGridPosY(Position.z);
			if (nBlockSize == 0)
			{
				return;
			}
			if (nGridIndexX < 0 || nGridIndexX >= m_nGridWidthCount)
			{
				return;
			}
			if (nGridIndexZ < 0 || nGridIndexZ >= m_nGridHeighCount)
			{
				return;
			}
            if (nGridIndexX == nRefGridIndexX && nGridIndexZ == nRefGridIndexY)
			{
				return;
			}
            int nLeft = nGridIndexX;
            int nRight = nGridIndexX;
            int nBottom = nGridIndexZ;
			if (nBlockSize == 1)
			{
                int nIndex = nGridIndexZ * m_nGridWidthCount + nGridIndexX;
				m_GridDataArray[nIndex].AddBlock();
			}
			else
			{
                // The square starts size / 2 cells before the centre. Size 3 at column 10 covers
                // 9..11, and size 4 covers 8..11, so even sizes reach one extra cell toward lower
                // indices.
                int nOrigin = nBlockSize / 2;
                nLeft = nGridIndexX - nOrigin;
                nRight = nLeft + nBlockSize - 1;
                int nTop = nGridIndexZ - nOrigin;
                nBottom = nTop + nBlockSize - 1;

                for (int j = nTop; j <= nBottom; ++j)
				{
                    for (int i = nLeft; i <= nRight; ++i)
					{
						// Footprint cells that fall off the grid are skipped, but the centre
						// itself must be on the grid.
						if (i >=0 && i < m_nGridWidthCount && j >= 0 && j < m_nGridHeighCount)
						{
                            int nIndex = j * m_nGridWidthCount + i;
							m_GridDataArray[nIndex].AddBlock();
						}
					}
				}			
			}
            // Recording the centre is what lets the later release remove exactly this square.
            nRefGridIndexX = nGridIndexX;
            nRefGridIndexY = nGridIndexZ;
		}	

		/// <summary>
		/// Moves a footprint: if the cell under Position differs from the recorded one, the old
		/// square is released and a new one added. The refs then point at the new centre.
		/// </summary>
		public void RefreshBlock(TSVector3 Position, ref int nRefGridIndexX, ref int nRefGridIndexY, int nBlockSize)
		{
            int nGridIndexX = WorldToGridPosX(Position.x);
            int nGridIndexZ = WorldToGridPosY(Position.z);
			if (nBlockSize == 0)
			{
				return;
			}
			if (nGridIndexX < 0 || nGridIndexX >= m_nGridWidthCount)
			{
				return;
			}
			if (nGridIndexZ < 0 || nGridIndexZ >= m_nGridHeighCount)
			{
				return;
			}
            if (nGridIndexX == nRefGridIndexX && nGridIndexZ == nRefGridIndexY)
			{
				return;
			}
            // The release runs first and resets the refs to -1. Cells shared by the old and new
            // squares drop and then rise again, so their net count is unchanged.
            ReleaseBlock(ref nRefGridIndexX, ref nRefGridIndexY, nBlockSize);

            int nLeft = nGridIndexX;
            int nRight = nGridIndexX;
            int nBottom = nGridIndexZ;
            if (nBlockSize == 1)
			{
                int nIndex = nGridIndexZ * m_nGridWidthCount + nGridIndexX;
                m_GridDataArray[nIndex].AddBlock();
			}
			else
			{
                int nOrigin = nBlockSize / 2;
                nLeft = nGridIndexX - nOrigin;
                nRight = nLeft + nBlockSize - 1;
                int nTop = nGridIndexZ - nOrigin;
                nBottom = nTop + nBlockSize - 1;

                for (int j = nTop; j <= nBottom; ++j)
				{
                    for (int i = nLeft; i <= nRight; ++i)
					{
						if (i >=0 && i < m_nGridWidthCount && j >= 0 && j < m_nGridHeighCount)
						{
                            int nIndex = j * m_nGridWidthCount + i;
							m_GridDataArray[nIndex].AddBlock();
						}
                    }
                }			
			}
            nRefGridIndexX = nGridIndexX;
            nRefGridIndexY = nGridIndexZ;
        }

        /// <summary>
        /// Removes the square recorded in the ref pair. nBlockSize must match the size used when it
        /// was added, or a different set of cells is released.
        /// </summary>
        public void ReleaseBlock(ref int nRefGridIndexX, ref int nRefGridIndexY, int nBlockSize)
		{
			if (nBlockSize == 0)
			{
				return;
			}
			int nGridIndexX = nRefGridIndexX;
			int nGridIndexZ = nRefGridIndexY;
            // -1 is the "nothing held" value written below, so calling release twice has no effect
            // the second time.
            if (nGridIndexX == -1 || nGridIndexZ == -1)
			{
				return;
			}
			if (nGridIndexX < 0 || nGridIndexX >= m_nGridWidthCount)
			{
				return;
			}
			if (nGridIndexZ < 0 || nGridIndexZ >= m_nGridHeighCount)
			{
				return;
			}
            int nLeft = nGridIndexX;
            int nRight = nGridIndexX;
            int nBottom = nGridIndexZ;
            if (nBlockSize == 1)
			{
				int nIndex = nGridIndexZ * m_nGridWidthCount + nGridIndexX;
				m_GridDataArray[nIndex].ReleaseBlock();
                
			}
			else
			{
                int nOrigin = nBlockSize / 2;
                nLeft = nGridIndexX - nOrigin;
                nRight = nLeft + nBlockSize - 1;
                int nTop = nGridIndexZ - nOrigin;
                nBottom = nTop + nBlockSize - 1;
                for (int j = nTop; j <= nBottom; ++j)
				{
                    for (int i = nLeft; i <= nRight; ++i)
					{
                        if (i >= 0 && i < m_nGridWidthCount && j >= 0 && j< m_nGridHeighCount)
						{
                            int nIndex = j * m_nGridWidthCount + i;
							m_GridDataArray[nIndex].ReleaseBlock();
						}
					}
				}
			}
			// Clearing the refs lets the next AddBlock or RefreshBlock place the footprint even at
			// the same cell.
			nRefGridIndexX = -1;
			nRefGridIndexY = -1;
		}

        /// <summary>
        /// Ignores area masks and uses only IsBlocked, so off-grid positions count as not
        /// traversable.
        /// </summary>
        public bool IsTraversable(TSVector3 pos)
		{
            return !IsBlocked(pos);
		}
        /// <summary>
        /// No bounds check: callers must pass in-range indices. The cell must both match the area
        /// mask and carry no dynamic block.
        /// </summary>
        public bool IsTraversable(int nGridIndexX, int nGridIndexZ, byte nAreaMask)
        {
            int nIndex = nGridIndexZ * m_nGridWidthCount + nGridIndexX;
            GridNode node = m_GridDataArray[nIndex];
			return node.IsEnable(nAreaMask) && !node.IsDynamicBlocked();
		}

        /// <summary>
        /// Same test as the index overload, but with the world position converted and off-grid
        /// positions reported as not traversable.
        /// </summary>
        public bool IsTraversable(TSVector3 pos, byte nAreaMask)
		{
            int nGridIndexX = (int)(pos.x / m_fGridSize);
            int nGridIndexZ = (int)(pos.z / m_fGridSize);
			if (nGridIndexX < 0 || nGridIndexX >= m_nGridWidthCount)
			{
				return false;
			}
			if (nGridIndexZ < 0 || nGridIndexZ >= m_nGridHeighCount)
			{
				return false;
			}
            int nIndex = nGridIndexZ * m_nGridWidthCount + nGridIndexX;
            GridNode node = m_GridDataArray[nIndex];
            return node.IsEnable(nAreaMask) && !node.IsDynamicBlocked();
		}
        public bool IsBlocked(TSVector3 pos)
		{
            int nGridIndexX = (int)(pos.x / m_fGridSize);
            int nGridIndexZ = (int)(pos.z / m_fGridSize);

            return IsBlocked(nGridIndexX, nGridIndexZ);
        }

        /// <summary>
        /// Cells off the grid always count as blocked.
        /// </summary>
        public bool IsBlocked(int nGridIndexX, int nGridIndexZ)
        {
            if (nGridIndexX < 0 || nGridIndexX >= m_nGridWidthCount)
			{
				return true;
			}
			if (nGridIndexZ < 0 || nGridIndexZ >= m_nGridHeighCount)
			{
				return true;
			}
            int nIndex = nGridIndexZ * m_nGridWidthCount + nGridIndexX;
            return m_GridDataArray[nIndex].IsBlocked();
		}

        public bool IsStaticBlocked(int nGridIndexX, int nGridIndexZ)
        {
            if (nGridIndexX < 0 || nGridIndexX >= m_nGridWidthCount)
            {
                return true;
            }
            if (nGridIndexZ < 0 || nGridIndexZ >= m_nGridHeighCount)
            {
                return true;
            }
            int nIndex = nGridIndexZ * m_nGridWidthCount + nGridIndexX;
            return m_GridDataArray[nIndex].IsStaticBlocked();
        }

        /// <summary>
        /// Off-grid cells report int.MaxValue, so every occupancy threshold used below treats them
        /// as full.
        /// </summary>
        public int GetDynamicBlock(int nGridIndexX, int nGridIndexZ)
        {
            if (nGridIndexX < 0 || nGridIndexX >= m_nGridWidthCount)
            {
                return int.MaxValue;
            }
            if (nGridIndexZ < 0 || nGridIndexZ >= m_nGridHeighCount)
            {
                return int.MaxValue;
            }
            int nIndex = nGridIndexZ * m_nGridWidthCount + nGridIndexX;
            return m_GridDataArray[nIndex].GetDynamicBlock();
        }

        /// <summary>
        /// Blocking test for a unit that itself holds a footprint. On the unit's own cell its own
        /// block is already counted, so only a static block or a dynamic count of 2 or more blocks
        /// it. A size of 0 never blocks.
        /// </summary>
        public bool IsBlocked(TSVector3 pos, ref int nRefGridIndexX, ref int nRefGridIndexY, int nBlockSize)
		{
            int nGridIndexX = (int)(pos.x / m_fGridSize);
            int nGridIndexZ = (int)(pos.z / m_fGridSize);
			if (nBlockSize == 0)
			{
				return false;
			}
			if (nBlockSize == 1)
			{
                
                // With size 1 the own-cell rule applies only while pos is still in the recorded
                // cell. Any other cell falls through to the plain IsBlocked check at the end.
                if(nGridIndexX == nRefGridIndexX && nGridIndexZ == nRefGridIndexY)
                {
                    return  IsStaticBlocked(nGridIndexX,nGridIndexZ)  || GetDynamicBlock(nGridIndexX, nGridIndexZ)>=2;
                }            
			}
			else
			{
                int nDiv = nBlockSize / 2;
                int nLeft = nGridIndexX;
                int nRight = nGridIndexX;
                int nTop = nGridIndexZ;
                int nBottom = nGridIndexZ;
                nLeft = nGridIndexX - nDiv;
                nRight = nLeft + nBlockSize - 1;
                nTop = nGridIndexZ - nDiv;
                nBottom = nTop + nBlockSize - 1;

                // For any size of 2 or more, the square always contains the centre cell, so this
                // scan returns the own-cell rule for the cell under pos regardless of the recorded
                // refs.
                for (int j = nTop; j <= nBottom; ++j)
				{
                    for (int i = nLeft; i <= nRight; ++i)
					{
						if (nGridIndexX == i && nGridIndexZ == j)
						{
							return IsStaticBlocked(i, j) || (GetDynamicBlock(i, j) >= 2);
						}
					}	
				}			
			}
			return IsBlocked(nGridIndexX, nGridIndexZ);
        }

        /// <summary>
        /// Returns target unchanged if its cell passes the mask and dynamic checks. Otherwise it
        /// searches squares of growing radius up to nFindDepth and returns the centre of a
        /// traversable cell with y kept. If nothing is found the target is returned unchanged, so
        /// callers must re-check it.
        /// </summary>
        public TSVector3 FindNearestWalkableGrid(TSVector3 target, byte nAreaMask, int nFindDepth = 100)
		{		
            int nCenterX = (int)(target.x / m_fGridSize);
            int nCenterZ = (int)(target.z / m_fGridSize);
			if (IsTraversable(target, nAreaMask))
			{
				return target;
			}
            for (int nDepth = 1; nDepth <= nFindDepth; ++nDepth)
            {
                int nLeftX = nCenterX - nDepth;
                int nRightX = nCenterX + nDepth;
                int nBottomZ = nCenterZ - nDepth;
                int nTopZ = nCenterZ + nDepth;
                bool bTraversable = false;
                int nX = 0;
                int nZ = 0;
                // Each radius rescans the whole square, inner cells included. The break leaves
                // only the x loop, so later rows overwrite the pick: the result is the lowest-x
                // traversable cell in the highest row that has one.
                for (int j = nBottomZ; j <= nTopZ; ++j)
                {
                    for (int i = nLeftX; i <= nRightX; ++i)
                    {
                        if (i >= 0 && i < m_nGridWidthCount && j >= 0 && j < m_nGridHeighCount)
                        {
                            if (IsTraversable(i, j, nAreaMask))
                            {
                                bTraversable = true;
                                nX = i;
                                nZ = j;
                                break;
                            }
                        }
                    }
                }
                if (bTraversable)
                {
					target.x = nX * m_fGridSize + FP.Half * m_fGridSize;
					target.z = nZ * m_fGridSize + FP.Half * m_fGridSize;
					break;
                }
            }
			return target;
		}
        
        /// <summary>
        /// Uses mask 0xff for all areas. A clear straight line yields a single waypoint (the target
        /// itself) with status PathStraight; otherwise the path comes from A* plus smoothing.
        /// </summary>
        public bool CalculatePath(TSVector3 sourcePosition, TSVector3 targetPosition, NavPath path)
        {
            path.PathList.Clear();
            if (CanFindStraightPath(sourcePosition.x, sourcePosition.z, targetPosition.x, targetPosition.z, (byte)0xff))
            {
                path.Status = NavPathStatus.PathStraight;
                path.PathList.Add(targetPosition);
                return true;
            }
            else
            {
                return FindAStarPath(sourcePosition,targetPosition,path,(byte)0xff);   
            }     
        }
        /// <summary>
        /// Same as the overload above but restricted to the given area mask.
        /// </summary>
        public bool CalculatePath(TSVector3 sourcePosition, TSVector3 targetPosition, NavPath path,byte areaMask)
        {
            path.PathList.Clear();
            if (CanFindStraightPath(sourcePosition.x, sourcePosition.z, targetPosition.x, targetPosition.z, areaMask ))
            {
                path.Status = NavPathStatus.PathStraight;
                path.PathList.Add(targetPosition);
                return true;
            }
            else
            {
                return FindAStarPath(sourcePosition, targetPosition, path , areaMask);
            }
        }

        /// <summary>
        /// The search depth caps how many cells are expanded; 2018 is the default. On failure the
        /// list is left empty and false is returned. On a complete or partial result, SmoothPath
        /// fills path.PathList from m_nPathBank.
        /// </summary>
        public bool FindAStarPath(TSVector3 sourcePosition,TSVector3 targetPosition,NavPath path, byte nAreaMask,int nSearchDepth = 2018)
        {
            path.PathList.Clear();
            path.Status = FindAStarPath(sourcePosition.x, sourcePosition.z, targetPosition.x, targetPosition.z, nSearchDepth, nAreaMask );
            if(path.Status == NavPathStatus.PathInvalid)
			{
                path.PathList.Clear();
                return false;
			}
            SmoothPath(sourcePosition, targetPosition,path,nAreaMask);
            return true; 
        }

        /// <summary>
        /// Heap-based A* over cells with eight-way moves and no corner cutting. It ends when the
        /// target enters the open list, when the open list empties, or after nSearchDepth
        /// expansions. Unreached or blocked targets fall back to the closest cell found
        /// (PathPartial), and the path is written into m_nPathBank.
        /// </summary>
        protected NavPathStatus FindAStarPath(FP fStartX, FP fStartZ, FP fTargetX, FP fTargetZ, int nSearchDepth, byte nAreaMask)
        {
            int nG;
            int nH;
            int nLevel;
            int nNewLocation;
            int numberOfOpenListItems = 0;
            int ntempChild = 0;
            int nChildhead = 0;
            int nParrentLocation = 0;
            int nNewOpenListItemID = 1;
            int nParent = 0;
            int tempLocation = 0;
            GridState eLocationState = GridState.Blocked;
            NavPathStatus eStatus = NavPathStatus.PathInvalid;
			int startX = (int)(fStartX / m_fGridSize);
			int startZ = (int)(fStartZ / m_fGridSize);
			int targetX = (int)(fTargetX / m_fGridSize);
			int targetZ = (int)(fTargetZ / m_fGridSize);
			// A start or target cell off the grid can't be searched.
			if (startX < 0 || startX >= m_nGridWidthCount || startZ < 0 || startZ >= m_nGridHeighCount)
			{
				return NavPathStatus.PathInvalid;
			}
			if (targetX < 0 || targetX >= m_nGridWidthCount || targetZ < 0 || targetZ >= m_nGridHeighCount)
			{
				return NavPathStatus.PathInvalid;
			}
            // Before the marker grows toward int overflow, the marker array is cleared and the
            // counter restarts low. This keeps stale marks from colliding with new ones.
            if (m_nOnClosedListIndex > 1000000)
			{
                for (int z = 0; z < m_nGridWidthCount; ++z)
				{
                    for (int y = 0; y < m_nGridHeighCount;++y )
					{
                        m_nWhichList[z, y] = 0;
					}
				}
				m_nOnClosedListIndex = 10;
			}
            // Raising by 2 gives a fresh pair of values. For example, a previous closed value of
            // 12 becomes closed 14 and open 13, and old 11/12 marks match neither, so they read as
            // unvisited.
            m_nOnClosedListIndex += 2;
            m_nOnOpenListIndex = m_nOnClosedListIndex - 1;
            m_nPathLength = 0;
            m_nSearchDepthCounter = 0;
            // Seeds the heap with item ID 1 for the start cell, whose G is 0 and whose H is ten
            // times its Manhattan distance to the target.
            m_nGcost[startX, startZ] = 0;
            m_nHcost[1] = 10 * (Math.Abs(startX - targetX) + Math.Abs(startZ - targetZ));
            numberOfOpenListItems = 1;
            m_nOpenList[1] = 1;
            m_nOpenX[1] = startX;
            m_nOpenY[1] = startZ;
			// 存储寻路中接近目标的点
            m_nThroughNearIndexX = startX;
			m_nThroughNearIndexY = startZ;
            // A nearest ID still equal to 1 at the end means no cell closer than the start was
            // found, which later decides between a partial and an invalid result.
            m_nThroughNearID = 1;
			// 允许查询一定次数, 超过此次数为超远距离寻路, 则不允许
            do
            {
                if (numberOfOpenListItems != 0)
                {
					// The heap root is the open item with the lowest F; it is expanded now and
					// marked closed.
					int currX = m_nOpenX[m_nOpenList[1]];
					int currZ = m_nOpenY[m_nOpenList[1]];
					m_nWhichList[currX, currZ] = m_nOnClosedListIndex;
					// Tracks the closed cell with the smallest heuristic; ties go to the cell with
					// the lower G cost.
					if(m_nHcost[m_nOpenList[1]] < m_nHcost[m_nThroughNearID])
					{
						m_nThroughNearIndexX = currX;
						m_nThroughNearIndexY = currZ;
						m_nThroughNearID = m_nOpenList[1];
					}
					else if (m_nHcost[m_nOpenList[1]] == m_nHcost[m_nThroughNearID])
					{
						int oldX = m_nThroughNearIndexX;
						int oldZ = m_nThroughNearIndexY;
						if(m_nGcost[currX, currZ] < m_nGcost[oldX, oldZ])
						{
							m_nThroughNearIndexX = currX;
							m_nThroughNearIndexY = currZ;
							m_nThroughNearID = m_nOpenList[1];
						}
					}

                    // Pop: the last heap item moves to the root and is sifted down.
                    m_nOpenList[1] = m_nOpenList[numberOfOpenListItems];
                    numberOfOpenListItems -= 1;
                    ntempChild = 1;

                    // Each pass picks the smaller of up to two children (equal F also moves down)
                    // and swaps. The loop stops once the item is no smaller than either child.
                    while (true)
                    {
                        nChildhead = ntempChild;
                        nLevel = 2 * nChildhead;
                        nNewLocation = nLevel + 1;
                        if (nNewLocation <= numberOfOpenListItems)
                        {
                            if (m_nFcost[m_nOpenList[nChildhead]] >= m_nFcost[m_nOpenList[nLevel]])
                            {
                                ntempChild = nLevel;
                            }
                            if (m_nFcost[m_nOpenList[ntempChild]] >= m_nFcost[m_nOpenList[nNewLocation]] )
                           {
                                ntempChild = nNewLocation;
                            }
                        }
                        else if (nLevel <= numberOfOpenListItems)
                        {
                            if (m_nFcost[m_nOpenList[nChildhead]] >= m_nFcost[m_nOpenList[nLevel]])
                            {
                                ntempChild = nLevel;
                            }
                        }
                        if (nChildhead == ntempChild)
                        {
                            break;
                        }
                        else
                        {
                            nG = m_nOpenList[nChildhead];
                            m_nOpenList[nChildhead] = m_nOpenList[ntempChild];
                            m_nOpenList[ntempChild] = nG;
                        }
                    }

                    // Visits the 3 x 3 block around the current cell. The current cell itself is
                    // skipped because it was just closed.
                    for (nParrentLocation = currZ - 1; nParrentLocation <= currZ + 1; ++nParrentLocation)
                    {
                        for (nParent = currX - 1; nParent <= currX + 1; ++nParent)
                        {
                            // Neighbours differ by only one, so checking -1 and the grid size is
                            // enough to reject off-grid cells.
                            if (nParent == -1 || nParent == m_nGridWidthCount || nParrentLocation == -1 || nParrentLocation == m_nGridHeighCount)
                            {
                                continue;
                            }
                            if (m_nWhichList[nParent, nParrentLocation] == m_nOnClosedListIndex)
                            {
                                continue;
                            }
                            // The target is accepted even when not traversable, so a search toward
                            // a blocked target can still reach it; that case is resolved after the
                            // loop.
                            if (IsTraversable(nParent, nParrentLocation, nAreaMask) || (nParent == targetX && nParrentLocation == targetZ))
                            {
                                // GridState.Blocked here means the neighbour may be used. A
                                // diagonal step is switched to GridState.Traversable, and so
                                // rejected, when either orthogonal cell it passes between is not
                                // traversable, so paths never cut a corner.
                                eLocationState = GridState.Blocked;
                                if (nParent == currX - 1)
                                {
                                    if (nParrentLocation == currZ - 1)
                                    {
                                        if (!IsTraversable(currX - 1, currZ, nAreaMask) || !IsTraversable(currX, currZ - 1, nAreaMask))
                                        {
                                            eLocationState = GridState.Traversable;
                                        }
                                    }
                                    else if (nParrentLocation == currZ + 1 && ( !IsTraversable(currX - 1, currZ, nAreaMask) || !IsTraversable(currX, currZ + 1, nAreaMask)))
                                    {
                                        eLocationState = GridState.Traversable;
                                    }
                                }
                                else if (nParent == currX + 1)
                                {
                                    if (nParrentLocation == currZ - 1)
                                    {
                                        if (!IsTraversable(currX + 1, currZ, nAreaMask) || !IsTraversable(currX, currZ - 1, nAreaMask))
                                        {
                                            eLocationState = GridState.Traversable;
                                        }
                                    }
                                    else if (nParrentLocation == currZ + 1)
                                    {
                                        if (!IsTraversable(currX + 1, currZ, nAreaMask) || !IsTraversable(currX, currZ + 1, nAreaMask))
                                        {
                                            eLocationState = GridState.Traversable;
                                        }
                                    }
                                }

                                if (eLocationState == GridState.Blocked)
                                {
                                    // A cell not yet open is appended with a new item ID and
                                    // sifted up. For example, stepping from (5,5) to (6,6) toward
                                    // target (9,5) gives G = 0 + 14, H = 10 * (3 + 1) = 40 and F =
                                    // 54.
                                    if (m_nWhichList[nParent, nParrentLocation] != m_nOnOpenListIndex)
                                    {
                                        nNewOpenListItemID += 1;
                                        tempLocation = numberOfOpenListItems + 1;
                                        m_nOpenList[tempLocation] = nNewOpenListItemID;
                                        m_nOpenX[nNewOpenListItemID] = nParent;
                                        m_nOpenY[nNewOpenListItemID] = nParrentLocation;

										if((Math.Abs(nParent - currX) == 1) && (Math.Abs(nParrentLocation-currZ) ==1))
										{
											nLevel = 14;
										}
										else
										{
											nLevel = 10;
										}

                                        m_nGcost[nParent, nParrentLocation] = m_nGcost[currX, currZ] +nLevel;

                                        m_nHcost[m_nOpenList[tempLocation]] = 10 * (Math.Abs(nParent - targetX) + Math.Abs(nParrentLocation - targetZ));
                                        m_nFcost[m_nOpenList[tempLocation]] = m_nGcost[nParent, nParrentLocation] + m_nHcost[m_nOpenList[tempLocation]]; 

                                        m_nParentX[nParent, nParrentLocation] = currX;
                                        m_nParentY[nParent, nParrentLocation] = currZ;

                                        // Sift up: the new item climbs while its F is not greater
                                        // than its parent's, so equal F values move toward the
                                        // root.
                                        for (; tempLocation != 1; tempLocation = nNewLocation)
                                        {
                                            nNewLocation = tempLocation / 2;
                                            if (m_nFcost[m_nOpenList[tempLocation]] > m_nFcost[m_nOpenList[nNewLocation]])
                                            {
                                                break;
                                            }
                                            nG = m_nOpenList[nNewLocation];
                                            m_nOpenList[nNewLocation] = m_nOpenList[tempLocation];
                                            m_nOpenList[tempLocation] = nG;
                                        }
                                        numberOfOpenListItems += 1;
                                        m_nWhichList[nParent, nParrentLocation] = m_nOnOpenListIndex;
                                    }
                                    else
                                    {
										if((Math.Abs(nParent - currX) == 1) && (Math.Abs(nParrentLocation-currZ) ==1))
										{
											nG = 14;
										}
										else
										{
											nG = 10;
										}
									    nH = m_nGcost[currX, currZ] +nG;
									    if(nH < m_nGcost[nParent, nParrentLocation])
										{
											m_nParentX[nParent, nParrentLocation] = currX;
											m_nParentY[nParent, nParrentLocation] = currZ;

                                            m_nGcost[nParent, nParrentLocation] = nH;
                                            for (int i = 1; i <= numberOfOpenListItems; ++i)
                                            {
                                                if (m_nOpenX[m_nOpenList[i]] == nParent && m_nOpenY[m_nOpenList[i]] == nParrentLocation)
                                                {
                                                    m_nFcost[m_nOpenList[i]] = m_nGcost[nParent, nParrentLocation] + m_nHcost[m_nOpenList[i]];

                                                    for (tempLocation = i; tempLocation != 1; tempLocation = nNewLocation)
                                                    {
                                                        nNewLocation = tempLocation / 2;
                                                        if (m_nFcost[m_nOpenList[tempLocation]] > m_nFcost[m_nOpenList[nNewLocation]])
                                                        {
                                                            break;
                                                        }
                                                        nG = m_nOpenList[nNewLocation];
                                                        m_nOpenList[nNewLocation] = m_nOpenList[tempLocation];
                                                        m_nOpenList[tempLocation] = nG;
                                                    }
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // An empty open list means every reachable cell was expanded without reaching
                    // the target.
                    eStatus = NavPathStatus.PathInvalid;
                    break;
                }
                // Success is declared as soon as the target is placed on the open list, before it
                // is expanded.
                if (m_nWhichList[targetX, targetZ] == m_nOnOpenListIndex)
                {
                    eStatus = NavPathStatus.PathComplete;
                    break;
                }
                // Reaching the depth cap ends the loop with status still PathInvalid, which the
                // partial fallback below handles.
                m_nSearchDepthCounter++;
            } while (m_nSearchDepthCounter < nSearchDepth);
            if (eStatus == NavPathStatus.PathComplete)
            {
                // A target reached but not itself traversable is replaced by the closest closed
                // cell. If that cell is still the start, the search is reported invalid.
                if (!IsTraversable(targetX, targetZ, nAreaMask ))
                {
					if(m_nThroughNearID > 1)	// 如果无法找到路径 并且 存在近点  需要寻找最近点
					{
						targetX = m_nThroughNearIndexX;
						targetZ = m_nThroughNearIndexY;
						eStatus = NavPathStatus.PathPartial;
					}
					else	// 如果没有走到最近点需要返回无效
					{
						eStatus = NavPathStatus.PathInvalid;
                	}
                }
			}
			else if(eStatus == NavPathStatus.PathInvalid)
			{
				// When the search ran out or the open list emptied, any cell closer than the start
				// becomes the end of a partial path.
				if(m_nThroughNearID > 1)	// 如果无法找到路径 并且 存在近点  需要寻找最近点
				{
					targetX = m_nThroughNearIndexX;
					targetZ = m_nThroughNearIndexY;
					eStatus = NavPathStatus.PathPartial;
				}
			}
            nG = 0;
            int nPathZ = 0;
            if (eStatus != NavPathStatus.PathInvalid)
            {
                // First walk counts the steps back along the parents. The second walk fills the
                // bank from the back so it reads forward. For example, start→A→B→target gives
                // length 3 and bank [A, B, target], with the start left out.
                nG = targetX;
                nPathZ = targetZ;
                do
                {
                    int tempx = m_nParentX[nG, nPathZ];
                    nPathZ = m_nParentY[nG, nPathZ];
                    nG = tempx;
                    m_nPathLength++;
                } while (nG != startX || nPathZ != startZ);
                nG = targetX;
                nPathZ = targetZ;
                nH = m_nPathLength * 2;
                do
                {
                    nH -= 2;
                    m_nPathBank[nH] = nG;
                    m_nPathBank[nH + 1] = nPathZ;
                    int tempx = m_nParentX[nG, nPathZ];
                    nPathZ = m_nParentY[nG, nPathZ];
                    nG = tempx;  
                } while (nG != startX || nPathZ != startZ);

            }
            return eStatus;
        }

        /// <summary>
        /// Builds the raw list (start, each banked cell centre, exact destination if complete) and
        /// then keeps only waypoints that CanFindStraightPath confirms. Its line checks overwrite
        /// the through-near fields, so afterwards they hold the last check's cell rather than A*'s
        /// nearest cell.
        /// </summary>
        protected void SmoothPath(TSVector3 startPos, TSVector3 destPos, NavPath path,byte nAreaMask)
        {
            m_nPathList.Clear();
            m_nPathList.Add(startPos);
			TSVector3 nStart = TSVector3.zero;

            for (int i = 0; i < m_nPathLength; ++i)
            {
                int startX = m_nPathBank[i * 2];
                int startZ = m_nPathBank[i * 2 + 1];
                // Cell centres: cell 4 with size 0.5 gives 0.5 * 4.5 = 2.25.
                nStart.x = m_fGridSize * (startX + FP.Half);
                nStart.z = m_fGridSize * (startZ + FP.Half);
                m_nPathList.Add(nStart);
            }
            //最后一个点
            if (path.Status == NavPathStatus.PathComplete)
            {
                m_nPathList[m_nPathList.Count - 1] = destPos;
            }
            TSVector3 nLastStartPoint;
            TSVector3 nPoint;
            //简单的A*路径平滑处理，去掉多余的中间点 
            nLastStartPoint = startPos;
            nPoint = TSVector3.zero;
            bool bAddEnd = false;
            int nCount = m_nPathList.Count;
            // From the current anchor every later point is tested. Each visible point replaces the
            // one just added, so the waypoint kept is the last visible point in the list, and it
            // becomes the next anchor. The first test compares the start with itself, which is
            // always true.
            for (int i = 0; i < nCount; ++i)
            {
                for (int j = i; j < nCount; ++j)
                {
                    nPoint = m_nPathList[j];
                    if (CanFindStraightPath(nLastStartPoint.x, nLastStartPoint.z, nPoint.x, nPoint.z, nAreaMask ))
                    {
                        if (bAddEnd)
                        {
                            path.PathList.RemoveAt(path.PathList.Count - 1);
                            path.PathList.Add(nPoint);
                        }
                        else
                        {
                            path.PathList.Add(nPoint);
                        }
                        i = j;
                        bAddEnd = true;
                    }
                }
                nLastStartPoint = m_nPathList[i];
                bAddEnd = false;
            }
        }

        /// <summary>
        /// Returns the lower-left corner of the cell (x and z times cell size), not its centre,
        /// with y set to zero.
        /// </summary>
        public TSVector3 GetThroughNearPosition()
		{
            return new TSVector3(m_nThroughNearIndexX * m_fGridSize, FP.Zero, m_nThroughNearIndexY * m_fGridSize);
		}
        
        /// <summary>
        /// Tests one cell per step along the major axis, from the cell after the start to the
        /// target cell, with the minor axis taken from the centre line. The start cell is never
        /// checked, and start and target in the same cell returns true. Each cleared cell is stored
        /// in the through-near fields.
        /// </summary>
        public bool CanFindStraightPath(FP fStartX, FP fStartZ, FP fTargetX, FP fTargetZ, byte nAreaMask)
        {
            int startX = (int)(fStartX / m_fGridSize);
            int startZ = (int)(fStartZ / m_fGridSize);
            int targetX = (int)(fTargetX / m_fGridSize);
            int targetZ = (int)(fTargetZ / m_fGridSize);
            m_nThroughNearIndexX = startX;
            m_nThroughNearIndexY = startZ;
			if (startX < 0 || startX >= m_nGridWidthCount || startZ < 0 || startZ >= m_nGridHeighCount)
			{
				return false;
			}
			if (targetX < 0 || targetX >= m_nGridWidthCount || targetZ < 0 || targetZ >= m_nGridHeighCount)
			{
				return false;
			}
			if(startX == targetX && startZ == targetZ)
			{
				return true;
			}   
			// Vertical and horizontal lines walk the cells directly with no interpolation.
			if(startX == targetX)
			{
				if(startZ > targetZ)
				{
					for(int station = startZ - 1; station >= targetZ; station--)
					{
						if(!IsTraversable(startX, station, nAreaMask))
						{
							return false;
						}
						m_nThroughNearIndexX = startX;
						m_nThroughNearIndexY = station;
						
					}
				}
				else
				{
					for(int station = startZ + 1; station <= targetZ; station ++)
					{
						if(!IsTraversable(startX, station, nAreaMask))
						{
							return false;
						}
						m_nThroughNearIndexX = startX;
						m_nThroughNearIndexY = station;
					}
				}
			}
			else if(startZ == targetZ)
			{
				if(startX > targetX)
				{
					for(int station = startX - 1 ; station >= targetX; station--)
					{
						if(!IsTraversable(station ,startZ, nAreaMask))
						{
							return false;
						}
						m_nThroughNearIndexX = station;
						m_nThroughNearIndexY = startZ;
						
					}
				}
				else
				{
					for(int station = startX + 1; station <= targetX; station ++)
					{
						if(!IsTraversable(station, startZ, nAreaMask))
						{
							return false;
						}
						m_nThroughNearIndexX = station;
						m_nThroughNearIndexY = startZ;
					}
				}
			}
            else
            {
                // When x changes more, each x step moves z by dz/dx from the start cell's centre.
                // For example, (2,3)→(6,5) gives a slope of 0.5, z starting at 3.5, and checks
                // (3,4), (4,4), (5,5), (6,5).
                TSVector2 nStep = new TSVector2(targetX - startX,  targetZ - startZ);
                if (TSMath.Abs(nStep.x) > TSMath.Abs(nStep.y))
                {
                    TSVector2 temp = nStep / nStep.x;
                    FP z = startZ + FP.Half;
                    if (startX > targetX)
                    {
                        for (int station = startX - 1; station >= targetX; --station)
                        {
                            int tempx = (int)(z + (station - startX) * temp.y);
                            if (!IsTraversable(station, tempx, nAreaMask))
                            {
                                return false;
                            }
							m_nThroughNearIndexX = station;
							m_nThroughNearIndexY = tempx;
                        }
                    }
                    else
                    {
                        for (int station = startX + 1; station <= targetX; station++)
                        {
                            int tempx = (int)(z + (station - startX) * temp.y);
                            if (!IsTraversable(station, tempx, nAreaMask))
                            {
                                return false;
                            }
							m_nThroughNearIndexX = station;
							m_nThroughNearIndexY = tempx;
                        }
                    }
                }
                else
                {
                    // Mirror of the branch above for lines where z changes at least as much as x,
                    // including exact diagonals.
                    TSVector2 temp = nStep / nStep.y;
                    FP x = startX + FP.Half;
                    if (startZ > targetZ)
                    {
                        for (int station = startZ - 1; station >= targetZ; --station)
                        {
                            int tempx = (int)(x + (station - startZ) * temp.x);
                            if (!IsTraversable(tempx, station, nAreaMask))
                            {
                                return false;
                            }
							m_nThroughNearIndexX = tempx;
							m_nThroughNearIndexY = station;
                        }
                    }
                    else
                    {
                        TSVector2 recVect = nStep / nStep.y;
                        for (int station = startZ + 1; station <= targetZ; station++)
                        {
                            int tempx = (int)(x + (station - startZ) * recVect.x);
                            if (!IsTraversable(tempx, station, nAreaMask))
                            {
                                return false;
                            }
							m_nThroughNearIndexX = tempx;
							m_nThroughNearIndexY = station;
                        }
                    }
                }
            }
            return true;
        }
  

        /// <summary>
        /// No bounds check; the result may lie outside the grid.
        /// </summary>
        public int WorldToGridPosX(FP fWorldPosX)
        {
            return (int)(fWorldPosX / m_fGridSize);
        }

        /// <summary>
        /// Takes the world z coordinate and gives the cell row.
        /// </summary>
        public int WorldToGridPosY(FP fWorldPosZ)
        {           
            return (int)(fWorldPosZ / m_fGridSize);
        }

        /// <summary>
        /// The y of the result is zero.
        /// </summary>
        public TSVector3 GridPosToWorldCenter(int nIndexX, int nIndexY)
        {
            return new TSVector3((nIndexX + FP.Half) * m_fGridSize, FP.Zero, (nIndexY + FP.Half) * m_fGridSize);
        }

        /// <summary>
        /// Snaps a position to the lower-left corner of its cell, with y from the terrain height.
        /// Positions off the grid are returned unchanged.
        /// </summary>
        public TSVector3 ConvertWorldPos2GridPos(TSVector3 worldPos)
        {
            int nGridIndexX = (int)(worldPos.x / m_fGridSize);
            int nGridIndexZ = (int)(worldPos.z / m_fGridSize);
            if (nGridIndexX < 0 || nGridIndexX >= m_nGridWidthCount)
            {
                return worldPos;
            }
            if (nGridIndexZ < 0 || nGridIndexZ >= m_nGridHeighCount)
            {
                return worldPos;
            }
            TSVector3 destPos = TSVector3.zero;
            destPos.x = (nGridIndexX + FP.Zero) * m_fGridSize;
            destPos.z = (nGridIndexZ + FP.Zero) * m_fGridSize;
            destPos.y = MMLib.HUSingleton<GridNavManager>.Instance.GetTerrainHeight(destPos);
            return destPos;
        }
        //根据传入的参数确定攻击的范围（需要进入逻辑之中进行判断）
        public bool TryFindNearestWalkableGrid(TSVector3 attackerPosition, int attackerGridIndexX, int attackerGridIndexY, TSVector3 targetPosition, float fAttackRange, ref TSVector3 attackerDesirePos)
		{
            // The attacker's cell is taken from its position here. The separate index parameters
            // are used only for the own-cell exception in the scan below.
            int nGridIndexX = (int)(attackerPosition.x / m_fGridSize);
            int nGridIndexZ = (int)(attackerPosition.z / m_fGridSize);

            // The attacker stays put if it is already within XZ range and no other occupant shares
            // its cell (dynamic count at most 1).
            if (NavPathUtility.XZDistance(attackerPosition, targetPosition) <= fAttackRange && GetDynamicBlock(nGridIndexX, nGridIndexZ) <= 1)
			{
				attackerDesirePos = attackerPosition;
				return true;
			}
			//得到进入攻击范围的矩形的上下左右的xz坐标值
            int nLeft = (int)((targetPosition.x - fAttackRange) / m_fGridSize);
            int nRight = (int)((targetPosition.x + fAttackRange) / m_fGridSize);
            int nBottom = (int)((targetPosition.z - fAttackRange) / m_fGridSize);
            int nTop = (int)((targetPosition.z + fAttackRange) / m_fGridSize);
			m_CacheWalkablePosition.Clear();
            for (int j = nBottom; j <= nTop; ++j)
            {
                for (int i = nLeft; i <= nRight; ++i)
                {
                    if (i >= 0 && i < m_nGridWidthCount && j >= 0 && j < m_nGridHeighCount)
                    {
                        TSVector3 worldPos = GridPosToWorldCenter(i, j);
                        // A candidate is any unblocked cell, or the attacker's own cell when only
                        // the attacker occupies it.
                        if ((i == attackerGridIndexX && j == attackerGridIndexY && GetDynamicBlock(i, j) <= 1) || !IsBlocked(i, j))
                        {
                            TSVector3 tempDir = worldPos - targetPosition;
							tempDir.y = 0;
                            // Centres outside the circle are pulled onto its edge in the XZ plane.
                            // A centre 3 units away with range 2 becomes the point 2 units from
                            // the target in the same direction.
                            if (tempDir.magnitude > fAttackRange)
                            {
                                worldPos = targetPosition + tempDir.normalized * fAttackRange;
                            }
                            m_CacheWalkablePosition.Add(worldPos);
                        }
                    }
				}
			}
			int count = m_CacheWalkablePosition.Count;
			if(count <= 0)
			{
				return false;
			}
			//寻找最近的点
			TSVector3 attackerPos = attackerPosition;
			// Picks the candidate nearest the attacker by XZ distance, and the earliest candidate
			// wins ties. It returns false only when no candidate cell was found.
			attackerDesirePos = m_CacheWalkablePosition[0];
			FP dist = NavPathUtility.XZDistance(attackerPos, attackerDesirePos);	
			for (int i = 1; i < count; ++i)
			{
				TSVector3 tempDest = m_CacheWalkablePosition[i];
				FP tempDist = NavPathUtility.XZDistance(tempDest, attackerPos);
				if (tempDist < dist)
				{
					attackerDesirePos = tempDest;
					dist = tempDist;
				}
			}
			return true;
        }

        
        /// <summary>
        /// No bounds check; the index is a row-major cell index.
        /// </summary>
        public GridNode GetGridNodeByIndex(int nIndex)
        {            
            return m_GridDataArray[nIndex];
        }

        public string GetCurrentScene()
        {
            return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
        }


        #region Terrain
		
		/// <summary>
		/// Returns the TerrainHeight field for every position.
		/// </summary>
		public FP GetTerrainHeight(TSVector3 pos)
		{
			return TerrainHeight;
		}

		/// <summary>
		/// Returns 0.05 for every position, independent of the TerrainHeight field.
		/// </summary>
		public float GetTerrainHeight(Vector3 pos)
		{
			return 0.05f;
		}
		
		public TSVector3 GetTerrainPosition(TSVector3 pos)
		{
			TSVector3 finalPos = pos;
			finalPos.y = GetTerrainHeight(pos);
			return finalPos;
		}

        /// <summary>
        /// True whenever y is not exactly equal to TerrainHeight.
        /// </summary>
        public bool ShouldSnapToTerrain(TSVector3 pos)
		{
			return pos.y != TerrainHeight;
        }
        #endregion
    }
}
