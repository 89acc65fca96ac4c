/*
 * Tracks which room the party is in, which rooms it has visited, and how it moves between them.
 * Rooms are built from templates in Initialize, which then drops the party into a random room.
 * GetNextPassage picks an exit, preferring rooms not yet entered. Each move (MoveToNextRoom,
 * MoveToPVPRoom, BlinkToRandomRoom) then sets the new room's layout, entrances and battlefield.
 * ForecastNextRoom can fix the exit in advance; the next move uses it and then clears it.
 */
using System.Collections.Generic;
using MMLib;
using TrueSync;

namespace BELVOLOR
{

    public class RoomManager : HUSingleton<RoomManager>
    {
        public const int INDEX_ROOM_OUT = -999;

        protected Dictionary<int, Room> m_NormalRoomDict = new Dictionary<int, Room>();
        protected List<int> m_NormalRoomIDList = new List<int>();
        /// <summary>
        /// Room IDs entered so far. Moves add to it; BlinkToRandomRoom clears it once every loaded
        /// room is in it.
        /// </summary>
        protected HashSet<int> m_HasEnterRooms = new HashSet<int>();
        /// <summary>
        /// Scratch lists refilled on each GetNextPassage call: passages to rooms already entered,
        /// and passages to rooms not yet entered.
        /// </summary>
        protected List<PassageData> m_CacheDoorList = new List<PassageData>();
        protected List<PassageData> m_CacheNeverEnterList = new List<PassageData>();
        
        protected List<Actor> m_CurRoomList;

        /// <summary>
        /// Set by ForecastNextRoom and cleared by every move; while set, GetNextPassage returns it
        /// unchanged.
        /// </summary>
        protected PassageData m_ForecastNextPassage;

        // 当前房间的上个房间
        protected Room m_LastRoom;
        
        // 当前房间
        protected Room m_CurrentRoom;
        
        public PassageData ForecastNextPassage
        {
            get
            {
                return m_ForecastNextPassage;
            }
        }

        public Room CurrentRoom
        {
            get { return m_CurrentRoom; }
        }

        /// <summary>
        /// 主角穿越到下个房间过程<br/>
        /// 1. 选择下一个房间,并确定入口位置<br/>
        /// 2. 创建下一个房间的静态物（门、地板、墙等）,并挂接到当前地图上<br/>
        /// 3. 传送主角到下一个房间入口点<br/>
        /// 4. 主角设置冰冻状态,持续数秒后解除<br/>
        /// 主角在穿越过程中播放一个特效<br/>
        /// 5. 播放新房间创建表现<br/>
        /// 6. 创建下一个房间的怪物动态物和静态物（门、地板、墙等）<br/>
        /// <br/>
        /// 玩家穿越战斗地震流程
        /// 1. 玩家移动穿越地震采集点,触发创建战斗地震流程,<br/>
        /// 2. 玩家和队友瞬间定位到地震入口,队友保持待机,玩家可以操作<br/>
        /// </summary>
        /// <returns></returns>
        public PassageData GetNextPassage()
        {
           
            if (m_ForecastNextPassage != null)
            {
                //已经预知了门的位置
                return m_ForecastNextPassage;
            }

            // From here on CurrentRoom must be non-null, which Initialize ensures through
            // BlinkToRandomRoom.
            int nNum = CurrentRoom.Config.Passages.Length;
           
            // 所有的入口
            m_CacheDoorList.Clear();
            m_CacheNeverEnterList.Clear();
            for (int i = 0; i < nNum; ++i)
            {
                PassageData passageData = CurrentRoom.Config.Passages[i];
                // A passage leading back to the previous room is never offered.
                if (m_LastRoom != null && passageData.NextRoomID == m_LastRoom.Config.ID)
                {
                    continue;
                }

                if (m_HasEnterRooms.Contains(passageData.NextRoomID)) //已经进入过的目标房间
                {
                    m_CacheDoorList.Add(passageData);
                }
                else
                {
                    m_CacheNeverEnterList.Add(passageData);//没有进入的目标房间
                }
            }

            // Example: passages to rooms 2, 3 and 4, previous room 2, visited {3}. Room 2 is
            // skipped, 4 goes to the never-entered list, and 4 is chosen.
            nNum = m_CacheNeverEnterList.Count;
            if (nNum > 0)//没有进入的目标房间优先进入
            {
                var index = RandomMaker.FrameRandomer.FastRand(0, nNum);
                return m_CacheNeverEnterList[index];
            }            
                      
            nNum = m_CacheDoorList.Count;
            if (nNum > 0)
            {
                var index = RandomMaker.FrameRandomer.FastRand(0, nNum);
                return m_CacheDoorList[index];
            }

            // Reached when the room has no passages or all of them lead back to the previous room.
            return null;
        }

        public void Initialize(RoomInfoTemplate[] rooms)
        {
            m_HasEnterRooms.Clear();;
            LoadRoomData(rooms);    
        }

        public void Terminate()
        {
            m_HasEnterRooms.Clear();
        }

        protected void LoadRoomData(RoomInfoTemplate[] rooms)
        {
            int nNum = rooms.Length;
            m_NormalRoomIDList.Clear();
            m_NormalRoomDict.Clear();    
            for (int i = 0; i < nNum; ++i)
            {
                Room room = new Room();
                room.Config = rooms[i];
                m_NormalRoomDict.Add(room.Config.ID, room);
                m_NormalRoomIDList.Add(room.Config.ID);
            }

            // Every Initialize ends by placing the party in a random room, so CurrentRoom is set
            // as soon as loading finishes.
            BlinkToRandomRoom();
        }

        public void OnKeyFrame(int nFrameDelta)
        {

        }

        public void OnUpdate()
        {
            return;
            
        }

        /// <summary>
        /// 预知下个房间入口
        /// </summary>
        /// <returns></returns>
        public PassageData ForecastNextRoom()
        {
            // Fixing the passage here makes the following MoveToNextRoom take exactly this exit
            // instead of drawing a new random one.
            m_ForecastNextPassage = GetNextPassage();
            return m_ForecastNextPassage;
        }

        /// <summary>
        /// 进入PVP房间(第一个房间),并从指定战场入口进入
        /// </summary>
        /// <returns></returns>
        public Room MoveToPVPRoom(EBattlefield battlefield)
        {
            // Always the room loaded first, in its first layout. This move does not add the room
            // to the visit history.
            Room room = GetRoomByIndex(0);
            m_LastRoom = m_CurrentRoom;
            m_CurrentRoom = room;
            m_ForecastNextPassage = null;

            CurrentRoom.CurrentLayout = CurrentRoom.Config.RoomLayouts[0];
            BattlefieldData battlefieldData = CurrentRoom.CurrentLayout.Battlefileds[(int)battlefield];
            CurrentRoom.CurrentEntrance = battlefieldData.GetAssemblyPosition();
            CurrentRoom.CurrentReverse = false;
            CurrentRoom.CurrentBattlefield = battlefield;
            // GetOppositeEntrance reads CurrentRoom.CurrentLayout, so it must run after the layout
            // is assigned above.
            CurrentRoom.OppositeEntrance = GetOppositeEntrance(CurrentRoom.CurrentBattlefield);
            return CurrentRoom;
        }
        
        /// <summary>
        /// 获取进入下一房间的入口
        /// </summary>
        /// <returns></returns>
        public Room MoveToNextRoom()
        {
            // A one-shot override: while it is set, one call keeps the current room and resets the
            // flag.
            if (TriggerForceKeepCurrentRoom)
            {
                // 清除标红标记
                TriggerForceKeepCurrentRoom = false;
                return CurrentRoom;
            }
            PassageData passage = this.GetNextPassage();
            if (passage == null)
            {
                return null;
            }
            m_LastRoom = m_CurrentRoom;
            // The previous room is remembered here so the next GetNextPassage will not lead
            // straight back.
            m_CurrentRoom = GetNormalRoomByID(passage.NextRoomID);
            m_ForecastNextPassage = null;

            if (!m_HasEnterRooms.Contains(passage.NextRoomID))
            {
                m_HasEnterRooms.Add(passage.NextRoomID);
            }
            
            // The passage picks which layout of the new room to use and which battlefield side the
            // party enters by.
            CurrentRoom.CurrentLayout = CurrentRoom.Config.RoomLayouts[passage.LayoutIndex];
            BattlefieldData battlefield = CurrentRoom.CurrentLayout.Battlefileds[(int)passage.Battlefield];
            CurrentRoom.CurrentEntrance = battlefield.GetAssemblyPosition();
            CurrentRoom.CurrentReverse = passage.Reverse;
            CurrentRoom.CurrentBattlefield = passage.Battlefield;
            CurrentRoom.EnterPassage = passage;
            CurrentRoom.OppositeEntrance = GetOppositeEntrance(CurrentRoom.CurrentBattlefield);
            return CurrentRoom;
        }

        #region 主角瞬移

        /// <summary>
        /// 瞬移到随机的房间
        /// </summary>
        /// <returns></returns>
        public Room BlinkToRandomRoom()
        {
            // Splits all loaded room IDs into visited and unvisited; unvisited rooms are chosen
            // first.
            List<int> noneEnterMap = new List<int>();
            List<int> enterMap = new List<int>();
            int nNum = this.m_NormalRoomIDList.Count;
            for (int i = 0; i < nNum; ++i)
            {
                int nID = m_NormalRoomIDList[i];
                if (m_HasEnterRooms.Contains(nID))
                {
                    enterMap.Add(nID);
                }
                else
                {
                    noneEnterMap.Add(nID);
                }
            }
            nNum = noneEnterMap.Count;
            int nRoomID = 0;
            if (nNum > 0)
            {
                var index = RandomMaker.FrameRandomer.FastRand(0, noneEnterMap.Count);
                nRoomID = noneEnterMap[index];
            }
            else
            {
                var index = RandomMaker.FrameRandomer.FastRand(0, enterMap.Count);
                nRoomID = enterMap[index];
            }
            // Drawing the current room again does not re-enter it; the move goes through the
            // normal passage rules instead.
            if (CurrentRoom != null && nRoomID == CurrentRoom.Config.ID)
            {
                return MoveToNextRoom();
            }
            // No previous room after a blink, so the next GetNextPassage may offer any passage.
            m_LastRoom = null;
            m_CurrentRoom = GetNormalRoomByID(nRoomID);
            m_ForecastNextPassage = null;
            // The check runs before the new room is added. Example with rooms {1,2,3}: visited
            // {1,2}, and 3 is drawn; 2 ≠ 3, so 3 is added. On the next blink 3 == 3, so the
            // history is cleared and holds only the room drawn then.
            if (m_HasEnterRooms.Count == m_NormalRoomIDList.Count)
            {
                m_HasEnterRooms.Clear(); //进入的房间数量和全部房间数量相等,清空记录
            }
            if (!m_HasEnterRooms.Contains(nRoomID))
            {
                m_HasEnterRooms.Add(nRoomID);
            }

            // A blink always uses layout 0 and the Bottom battlefield, with no entry passage.
            CurrentRoom.CurrentLayout = CurrentRoom.Config.RoomLayouts[0];
            BattlefieldData battlefield = CurrentRoom.CurrentLayout.Battlefileds[(int)EBattlefield.Bottom];
            CurrentRoom.CurrentEntrance = battlefield.GetAssemblyPosition();
            CurrentRoom.CurrentReverse = false;
            CurrentRoom.CurrentBattlefield = EBattlefield.Bottom;
            CurrentRoom.EnterPassage = null;

            CurrentRoom.OppositeEntrance = GetOppositeEntrance(CurrentRoom.CurrentBattlefield);
            return CurrentRoom;
        }
        #endregion
        

        public Room GetNormalRoomByID(int nRoomID)
        {
            Room room = null;
            if (m_NormalRoomDict.TryGetValue(nRoomID, out room))
            {
                return room;
            }

            return null;
        }
        
        /// <summary>
        /// nIndex is a position in load order; an out-of-range value throws from the List indexer.
        /// </summary>
        public Room GetRoomByIndex(int nIndex)
        {
            int id = m_NormalRoomIDList[nIndex];
            return GetNormalRoomByID(id);
        }
        
        public Room GetPVPRoomByID(int nPVPRoomID)
        {
            return null;
        }

        public Room GetRandomNormalRoom()
        {
            // Draws from all loaded rooms without consulting or updating the visit history.
            var index = RandomMaker.FrameRandomer.FastRand(0, m_NormalRoomIDList.Count);
            return m_NormalRoomDict[m_NormalRoomIDList[index]];
        }
        
        /// <summary>
        /// 检查小队中是否有人在房间中
        /// 将房间扩大一个角色的radius,用正方形算法判断角色的位置是否在区域内
        /// </summary>
        public bool IsInRoom(BaseTeam team, Room room)
        {
            // The area is taken from the room argument's current layout.
            RoomLayout roomLayout = room.CurrentLayout;
            
            // The rectangle is centred on the layout position, uses the layout's total x and z
            // sizes, and is turned by AngleY.
            var area = GeometryArea.CreateGeometryArea(roomLayout.GetPosition(), FP.Zero, FP.Zero, EAreaType.Rectangle,  roomLayout.GetTotalSize()[0],  roomLayout.GetTotalSize()[2], 0, roomLayout.AngleY, EAreaPivot.Center);
            
            int nNum = team.Members.Count;
            for (int i = 0; i < nNum; ++i)
            {
                var member = team.Members[i];
                if (member == null)
                {
                    continue;
                }

                // Each member is tested as a circle of its own radius, and the first match returns
                // true. Null members are skipped, and a team with no matching member gives false.
                if (area.IsCircleInArea(member.Position, member.Attr.Radius))
                {
                    return true;
                }
            }

            return false;
        }
            
        /// <summary>
        /// 获取红蓝战场对立面入口
        /// </summary>
        /// <param name="currentBattlefield"></param>
        /// <returns></returns>
        public TSVector3 GetOppositeEntrance(EBattlefield currentBattlefield)
        {
            // Bottom maps to Top and every other value maps to Bottom. The entrance is read from
            // CurrentRoom's current layout.
            EBattlefield oppoeiteBattlefiled = currentBattlefield == EBattlefield.Bottom ? EBattlefield.Top : EBattlefield.Bottom;
            var battlefield = CurrentRoom.CurrentLayout.Battlefileds[(int)oppoeiteBattlefiled];
            return battlefield.GetAssemblyPosition() ;
        }

        /// <summary>
        /// 触发强制使用当前房间(Test Code)
        /// </summary>
        public bool TriggerForceKeepCurrentRoom { get; set; }
    }
}
