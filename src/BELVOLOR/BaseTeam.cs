/*
 * Holds one team's battle state: its actors, captain, pet, commander, a team AI decision object,
 * an optional navigation module and an energy bar. The constructor builds the AI object and the
 * energy bar, and binds the bar's change callback to the virtual NotifyEnergyValueChange, so
 * subclasses decide what a change broadcasts. InitMembers places each non-null member around a
 * center point by its formation bearing and computes the average level. It then places the pet and
 * commander and finally calls the OnInitializeFinish hook. Adding members, team-center queries,
 * path finding and the energy broadcast are left to subclasses; energy calls otherwise pass
 * straight to the EnergyBar, and captain changes are reported to TeamManager.
 */
using MMLib;
using System;
using System.Collections.Generic;
using TrueSync;
using UnityEngine;

namespace BELVOLOR
{
    public class BaseTeam
    {
        /// <summary>
        /// Identifier sent to TeamManager with each captain change; it is set once in the
        /// constructor.
        /// </summary>
        protected int m_nInstanceID;
        /// <summary>
        /// Subclasses append to this list and entries may be null; every loop in this class skips
        /// null entries.
        /// </summary>
        protected List<Actor> m_MemberList;
        /// <summary>
        /// Private so that subclasses change it only through the Captain property, which reports
        /// each change.
        /// </summary>
        private Actor m_Captain;
        /// <summary>
        /// Stays null in this class. OnUpdate checks for null, but PathList reads the module
        /// directly, so PathList is only usable on subclasses that create one, as HeroTeam does.
        /// </summary>
        protected NavModule m_NavModule;
        /// <summary>
        /// Created in the constructor with this team as owner; alert, fight, reset and skill-status
        /// calls are forwarded to it.
        /// </summary>
        protected AIDecisionTeam m_AIDecision;
        /// <summary>
        /// Set by AddCommander and cleared by RemoveAllMember; UpdateOtherMemberPosition places it
        /// on the exact center point.
        /// </summary>
        protected VirtualActor m_Commander;
        /// <summary>
        /// Set by AddPet and cleared by RemoveAllMember; its energy is refreshed whenever the team
        /// energy is initialized or reset.
        /// </summary>
        protected Pet m_Pet;
        /// <summary>
        /// Created in the constructor; its change callback is bound to NotifyEnergyValueChange.
        /// </summary>
        protected EnergyBar m_EnergyBar;

        /// <summary>
        /// 队伍内部实例ID
        /// </summary>
        public int InstanceID { get { return m_nInstanceID; } }
        /// <summary>
        /// 成员列表
        /// </summary>
        public List<Actor> Members { get { return m_MemberList; } }
        /// <summary>
        /// 队长
        /// </summary>
        public Actor Captain
        {
            get { return m_Captain; }
            set
            {
                // Only a real change is stored and reported, so assigning the current captain
                // again sends no TeamManager notification.
                if (m_Captain != value)
                {
                    // The previous captain is kept so that the notification can carry both the old
                    // and the new captain.
                    Actor oldCaptain = m_Captain;
                    m_Captain = value;
                    NotifyCaptainChanged(oldCaptain, m_Captain);
                }
            }
        }
        /// <summary>
        /// 队伍AI决策对象
        /// </summary>
        public AIDecisionTeam AI { get { return m_AIDecision; } }
        /// <summary>
        /// 队伍阵营类型
        /// </summary>
        public ECampType CampType { get; set; }
        /// <summary>
        /// 队伍是否激活
        /// </summary>
        public bool IsActivated { get; set; }
        /// <summary>
        /// 队伍当前存活玩家数量
        /// </summary>
        public int AliveMemberCount
        {
            get
            {
                // Returns 0 instead of failing if the list is missing. Null entries and logically
                // dead actors are not counted; for example, five slots with one null and one dead
                // actor give 3.
                if (m_MemberList == null) return 0;
                int aliveCount = 0;
                foreach (Actor member in m_MemberList)
                {
                    if (null != member && !member.IsLogicDeath())
                    {
                        aliveCount++;
                    }
                }
                return aliveCount;
            }
        }
        /// <summary>
        /// 统帅对象
        /// </summary>
        public VirtualActor Commander { get { return m_Commander; } }
        /// <summary>
        /// 宠物对象
        /// </summary>
        public Pet Pet { get { return m_Pet; } }
        /// <summary>
        /// 是否允许能量恢复
        /// </summary>
        public bool EnableIncressEnergy { get; set; }
        /// <summary>
        /// 能量条对象
        /// </summary>
        public EnergyBar EnergyBar { get { return m_EnergyBar; } }
        /// <summary>
        /// 是否为操作队伍
        /// </summary>
        public bool IsOperationTeam { get; set; }
        /// <summary>
        /// 队伍平均等级
        /// </summary>
        public int AverageLevel { get; protected set; }
        /// <summary>
        /// 队伍的AI模式（天赋/自动/手动）
        /// </summary>
        public ESkillAIMode TeamAIMode = ESkillAIMode.Auto;
        //缓存队伍平均值信息
        protected UTransform m_CacheMeanInfo = new UTransform();

        /// <summary>
        /// A new team starts activated with energy regeneration allowed, and the member list is
        /// preallocated for five actors.
        /// </summary>
        public BaseTeam(int nInstanceID)
        {
            m_nInstanceID = nInstanceID;
            m_MemberList = new List<Actor>(5);
            m_AIDecision = new AIDecisionTeam(this);
            IsActivated = true;
            EnableIncressEnergy = true;
            m_EnergyBar = new EnergyBar();
            // Because the bound method is virtual, a subclass override such as HeroTeam's
            // broadcast runs each time the bar reports a change.
            m_EnergyBar.OnEnergyValueChangeEvent = this.NotifyEnergyValueChange;
        }

        /// <summary>
        /// 添加队伍成员
        /// </summary>
        /// <param name="member">成员</param>
        public virtual void AddTeamMember(Actor member)
        {

        }

        /// <summary>
        /// 批量添加队伍成员
        /// </summary>
        /// <param name="memberList">成员列表</param>
        public virtual void AddTeamMembers(List<Actor> memberList)
        {

        }

        /// <summary>
        /// 初始化队伍成员(通过队伍的中心位置)
        /// </summary>
        /// <param name="position">位置</param>
        /// <param name="rotation">方向</param>
        /// <param name="bEnableAI">是否开启AI</param>
        public virtual void InitMembers(TSVector3 position, TSQuaternion rotation, bool bEnableAI)
        {
            // The level total is accumulated in AverageLevel itself and divided afterwards. For
            // example, levels 10, 12 and 15 give 37 / 3 = 12 by integer division.
            AverageLevel = 0;
            int nMemberCount = m_MemberList.Count;
            int validMemberCount = 0;
            for (int i = 0; i < nMemberCount; ++i)
            {
                Actor member = m_MemberList[i];
                if (null == member)
                {
                    continue;
                }
                member.Rotation = rotation;
                // The member's point comes from its formation bearing relative to the given center
                // and rotation, and is then snapped onto the terrain surface.
                member.Position = HUSingleton<GridNavManager>.Instance.GetTerrainPosition(HUSingleton<TeamManager>.Instance.GetWorldPosFromTopCenter(member.Bearing, position, rotation));
                // The local (render-side) transform is synced only when the model is loaded; an
                // unloaded member keeps just its logic transform.
                if (member.IsLoaded == true)
                {
                    member.RotationLocal = member.Rotation.ToQuaternion();
                    member.PositionLocal = member.Position.ToVector();
                }
                member.AI.EnableAI = bEnableAI;
                validMemberCount++;
                AverageLevel += member.Attr.Level;
            }
            // Only non-null members are counted. If there are none, or the levels sum to 0 or
            // less, the average is forced to 1.
            if (validMemberCount > 0) AverageLevel /= validMemberCount;
            if (AverageLevel <= 0) AverageLevel = 1;

            // The pet and commander are placed after the members, and the finish hook runs last so
            // that overrides see the final positions.
            UpdateOtherMemberPosition(position, rotation, bEnableAI);

            OnInitializeFinish();
        }

        /// <summary>
        /// 初始化队伍成员(通过战场获取位置和方向)
        /// </summary>
        /// <param name="room">战场</param>
        /// <param name="bEnableAI">是否开启AI</param>
        /// <param name="battlefield">战场</param>
        /// <param name="originPosType">初始位置类型(集合点/战斗点)</param>
        public virtual void InitMembers(Room room, bool bEnableAI, EBattlefield battlefield, EOriginPosType originPosType)
        {
            TSVector3 position = TSVector3.zero;
            TSQuaternion rotation = TSQuaternion.identity;
            // Only the Top and Bottom battlefields supply points; any other value leaves the team
            // at the origin with identity rotation.
            if (battlefield == EBattlefield.Top || battlefield == EBattlefield.Bottom)
            {
                if (originPosType == EOriginPosType.AssemblyPos)
                {
                    position = room.GetBattlefield(battlefield).GetAssemblyPosition();
                }
                else
                {
                    position = room.GetBattlefield(battlefield).GetFightPosition();
                }
                // The team faces from its start point toward the room's current layout position.
                rotation = TSQuaternion.LookRotation(room.CurrentLayout.GetPosition() - position);
            }
            InitMembers(position, rotation, bEnableAI);
        }

        /// <summary>
        /// Categories are bit flags tested one by one, so a combined value clears several groups,
        /// and the default All clears members, pet and commander. Only the team's references are
        /// dropped here.
        /// </summary>
        public void RemoveAllMember(ETeamMemberCategory destoryCategory = ETeamMemberCategory.All)
        {
            if ((destoryCategory & ETeamMemberCategory.Member) != 0)
            {
                m_MemberList.Clear();
            }
            if ((destoryCategory & ETeamMemberCategory.Pet) != 0)
            {
                m_Pet = null;
            }
            if ((destoryCategory & ETeamMemberCategory.Commander) != 0)
            {
                m_Commander = null;
            }
        }

        /// <summary>
        /// 队长死亡，队伍轮换队长
        /// </summary>
        /// <param name="oldCaptain">当前队长</param>
        public void SwitchCaptain(Actor oldCaptain)
        {
            // Takes the first non-null, living member in list order that is not oldCaptain. In
            // HeroTeam the list is sorted by bearing Index, so this is the front-most survivor. If
            // no member qualifies, the captain stays unchanged.
            int teamMemberCount = m_MemberList.Count;
            for (int i = 0; i < teamMemberCount; ++i)
            {
                Actor member = m_MemberList[i];
                if (member != null && member != oldCaptain && !member.IsLogicDeath())
                {
                    Captain = member;
                    break;
                }
            }
        }

        /// <summary>
        /// 获取队伍中心
        /// </summary>
        public virtual UTransform GetTeamCenter()
        {
            // The base version returns null; callers get a transform only from subclasses that
            // override it.
            return null;
        }

        /// <summary>
        /// 获取队伍中心
        /// </summary>
        public virtual UTransform GetTeamCenterLocal()
        {
            return null;
        }

        /// <summary>获取成员在队伍中的世界坐标（忽略地形）</summary>
        /// <param name="member">队伍成员</param>
        /// <returns>队伍成员的世界坐标</returns>
        public virtual TSVector3 GetMemberWorldPosInTeam(Actor member)
        {
            // Ignores the formation and returns the member's current logic position; HeroTeam
            // derives the position from the captain instead.
            return member.Position;
        }

        /// <summary>
        /// 获取队伍平均信息
        /// </summary>
        public virtual UTransform GetMeanInfo()
        {
            // Passes the reusable cached transform and the member list to TeamManager, which
            // computes the result.
            return HUSingleton<TeamManager>.Instance.GetMeanInfoLogic(m_CacheMeanInfo, Members);
        }

        /// <summary>
        /// 获取平均信息
        /// </summary>
        public virtual UTransform GetMeanInfoLocal()
        {
            UTransform transform = new UTransform();
            TSVector3 position = TSVector3.zero;
            // Starts with all components at zero because the member rotations are added component
            // by component below, not multiplied.
            TSQuaternion rotation = new TSQuaternion(0, 0, 0, 0);
            int count = Members.Count;
            int member_cnt = 0;
            for (int i = 0; i < count; ++i)
            {
                Actor member = Members[i];
                if (member != null && !member.IsLogicDeath())
                {
                    // A loaded member contributes its local (render) transform, and an unloaded
                    // one its logic transform.
                    if (member.IsLoaded == true)
                    {
                        position += member.PositionLocal.ToTSVector();
                        TSQuaternion rotationEuler = member.RotationLocal.ToTSQuaternion();
                        rotation = new TSQuaternion(rotation.x + rotationEuler.x, rotation.y + rotationEuler.y, rotation.z + rotationEuler.z, rotation.w + rotationEuler.w);
                    }
                    else
                    {
                        position += member.Position;
                        TSQuaternion rotationEuler = member.Rotation;
                        rotation = new TSQuaternion(rotation.x + rotationEuler.x, rotation.y + rotationEuler.y, rotation.z + rotationEuler.z, rotation.w + rotationEuler.w);
                    }
                    member_cnt++;
                }
            }
            // With no living member, an empty transform is returned rather than null.
            if (member_cnt == 0)
            {
                return transform;
            }
            // Position is the plain mean, while the rotation stays the component sum. For example,
            // two members at x = 2 and x = 6 give x = 4.
            transform.position = position / member_cnt;
            transform.rotation = rotation;
            // Height is replaced by the terrain height at the averaged point, so the result sits
            // on the ground even when members stand at different heights.
            transform.position.y = HUSingleton<GridNavManager>.Instance.GetTerrainHeight(transform.position);
            return transform;
        }

        #region 逻辑

        /// <summary>
        /// Empty per-key-frame hook; HeroTeam uses it to regenerate energy.
        /// </summary>
        public virtual void OnKeyFrame(int nFrameDelta)
        {
        }

        /// <summary>
        /// Navigation advances each update only when a module exists.
        /// </summary>
        public virtual void OnUpdate()
        {
            if (m_NavModule != null)
            {
                m_NavModule.OnUpdate();
            }
        }

        /// <summary>
        /// 切换所有成员警戒状态
        /// </summary>
        public void ChangeMemberAlert(bool bAlert)
        {
            // The change is delegated to the team AI decision object; without one, nothing
            // happens.
            if (m_AIDecision != null)
            {
                m_AIDecision.ChangeMemberAlert(bAlert);
            }
        }

        /// <summary>
        /// 切换所有成员技能AI模式
        /// </summary>
        public void ChangeMemberSkillAIMode(ESkillAIMode skillAIMode)
        {
            int count = Members.Count;
            for (int i = 0; i < count; ++i)
            {
                Actor member = Members[i];
                if (member != null)
                {
                    member.AI.SkillAIMode = skillAIMode;
                }
            }
            // Skill status is reset only when the mode actually changes. The comparison must
            // happen before TeamAIMode is overwritten on the next line.
            if (TeamAIMode != skillAIMode && m_AIDecision != null)
            {
                m_AIDecision.ResetSkillStatus();
            }
            TeamAIMode = skillAIMode;
        }

        #endregion

        #region 导航

        /// 查找行进路径
        /// <param name="startPos">逻辑意义上的起始位置(该位置可能并不存在实体对象)</param>
        /// <param name="targetPos">逻辑意义上的目标位置(该位置可能并不存在实体对象)</param>
        public virtual bool FindNavPath(TSVector3 startPos, TSVector3 targetPos)
        {
            // The base version reports success without computing a path.
            return true;
        }

        public List<TSVector3> PathList
        {
            get { return m_NavModule.Path.PathList; }
        }
        #endregion

        #region 阶段通知

        protected virtual void NotifyCaptainChanged(Actor oldCaptain, Actor newCaptain)
        {
            // Sends this team's instance ID so TeamManager can tell which team's captain changed.
            HUSingleton<TeamManager>.Instance.NotifyTeamCaptainChange(m_nInstanceID, oldCaptain, newCaptain);
        }

        /// <summary>
        /// 队伍是否有人
        /// </summary>
        public bool HasMember()
        {
            // Entries can be null, so a non-empty list still counts as having no member when every
            // slot is null.
            if (m_MemberList.Count <= 0) return false;

            foreach (Actor actor in m_MemberList)
            {
                if (actor != null)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 团灭：队伍是否全部阵亡
        /// </summary>
        public bool IsTeamAced()
        {
            // Starts as true, so an empty or all-null list counts as wiped out. A fake-dead member
            // counts as alive, so it keeps the team from being aced even when it is logically
            // dead.
            bool bIsTeamAced = true;
            int nMemberCount = Members.Count;
            for (int i = 0; i < nMemberCount; ++i)
            {
                Actor member = Members[i];
                if (member == null)
                {
                    continue;
                }
                if (!member.IsLogicDeath() || member.IsFakeDeath())
                {
                    bIsTeamAced = false;
                    break;
                }
            }
            return bIsTeamAced;
        }

        /// <summary>
        /// 重置队伍(复用使用)
        /// </summary>
        public void OnResetStatus()
        {
            if (m_AIDecision != null)
            {
                m_AIDecision.OnResetStatus();
            }
        }

        public bool IsMemebersModelLoaded()
        {
            // Null entries are ignored, and an empty list returns true.
            foreach (Actor member in Members)
            {
                if (member != null && member.IsLoaded == false)
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region 能量

        public int EnergyValue
        {
            get
            {
                return m_EnergyBar.EnergyValue;
            }
        }

        /// <summary>
        /// Called through the EnergyBar callback bound in the constructor; it is empty here.
        /// </summary>
        protected virtual void NotifyEnergyValueChange()
        {
        }

        /// <summary>
        /// 初始化能量数值
        /// </summary>
        /// <param name="bRetain">是否继承上一场的能量</param>
        /// <param name="bClearExtra">是否清除额外的能量Buff</param>
        public void InitEnergyValue(bool bRetain = false, bool bClearExtra = true)
        {
            // The pet is refreshed after the bar is rebuilt, so it is updated against the new
            // energy state.
            m_EnergyBar.InitEnergyValue(bRetain, bClearExtra);
            if (this.Pet != null)
            {
                this.Pet.RefreshPetEnergy();
            }
        }

        /// <summary>
        /// 重置能量数值
        /// </summary>
        /// <param name="bRetain">是否继承上一场的能量</param>
        /// <param name="bClearExtra">是否清除额外的能量Buff</param>
        public void ResetEnergyValue(bool bRetain = false, bool bClearExtra = true)
        {
            // Same order as InitEnergyValue: the bar is reset first, then the pet is refreshed.
            m_EnergyBar.ResetEnergyValue(bRetain, bClearExtra);
            if (this.Pet != null)
            {
                this.Pet.RefreshPetEnergy();
            }
        }

        /// <summary>
        /// 能量是否足够
        /// </summary>
        public virtual bool IsEnergyEnough(int nEnergyValue)
        {
            return m_EnergyBar.IsEnergyEnough(nEnergyValue);
        }

        /// <summary>
        /// 消耗能量
        /// </summary>
        public virtual void CostEnergy(int nEnergyValue)
        {
            m_EnergyBar.CostEnergy(nEnergyValue);
        }

        /// <summary>
        /// 添加能量
        /// </summary>
        public void AddEnergy(int nEnergyValue)
        {
            m_EnergyBar.AddEnergy(nEnergyValue);
        }

        /// <summary>
        /// 添加初始增量
        /// </summary>
        public void AddInitialEnergyValue(int nEnergyValue)
        {
            m_EnergyBar.AddInitialEnergyValue(nEnergyValue);
        }

        /// <summary>
        /// 添加额外加成
        /// </summary>
        public void AddExtraEnergyValue(int nEnergyValue)
        {
            m_EnergyBar.AddExtraEnergyValue(nEnergyValue);
        }

        /// <summary>
        /// 添加额外的能量恢复速度
        /// </summary>
        public void AddExtraEnergyRecoverySpeed(int nEnergySpeed)
        {
            m_EnergyBar.AddExtraEnergyRecoverySpeed(nEnergySpeed);
        }

        /// <summary>
        /// 添加能量恢复速度的百分比(导致恢复时间的变化)
        /// </summary>
        /// <param name="nRecoveryTime">时间百分比,例：100表示不变,90表示恢复速度变慢10%,110表示恢复速度变快10%</param>
        public void AddEnergyRecoveryPer(int nRecoveryTime)
        {
            m_EnergyBar.AddEnergyRecoveryPer(nRecoveryTime);
        }
        #endregion

        /// <summary>
        /// 战斗开始通知
        /// </summary>
        public void NotifyFightBegin()
        {
            if (m_AIDecision != null)
            {
                m_AIDecision.NotifyFightBegin();
            }
        }

        /// <summary>
        /// 战斗结束通知
        /// </summary>
        public void NotifyFightFinish()
        {
            if (m_AIDecision != null)
            {
                m_AIDecision.NotifyFightFinish();
            }
        }

        /// <summary>
        /// 初始化完成
        /// </summary>
        protected virtual void OnInitializeFinish()
        {

        }

        /// <summary>
        /// 成员死亡
        /// </summary>
        /// <param name="deathMemeber">死亡的成员</param>
        public virtual void NotifyMemberDeath(Actor deathMemeber)
        {
        }

        public void AddCommander(VirtualActor commander)
        {
            // The commander must be non-null because its Team back-reference is set at once; any
            // previous commander is replaced.
            m_Commander = commander;
            m_Commander.Team = this;
        }

        public void AddPet(Pet pet)
        {
            // The pet must be non-null because its Team back-reference is set at once; any
            // previous pet is replaced.
            m_Pet = pet;
            m_Pet.Team = this;
        }

        protected void UpdateOtherMemberPosition(TSVector3 position, TSQuaternion rotation, bool bEnableAI)
        {
            if (this.Pet != null)
            {
                // The pet's point comes from TeamManager's pet offset for the center and rotation
                // and is snapped to terrain, with the same loaded-model sync as members.
                this.Pet.Rotation = rotation;
                this.Pet.Position = HUSingleton<GridNavManager>.Instance.GetTerrainPosition(HUSingleton<TeamManager>.Instance.GetPetPosFromTopCenter(position, rotation));
                if (this.Pet.IsLoaded == true)
                {
                    this.Pet.RotationLocal = this.Pet.Rotation.ToQuaternion();
                    this.Pet.PositionLocal = this.Pet.Position.ToVector();
                }
                this.Pet.AI.EnableAI = bEnableAI;
            }

            if (this.Commander != null)
            {
                // The commander is put exactly on the center point, without terrain snapping or
                // local transform sync.
                this.Commander.Rotation = rotation;
                this.Commander.Position = position;
                this.Commander.AI.EnableAI = bEnableAI;
            }
        }
        public bool HasSpecificMember(EActorType actorType, bool bIncludeDeath=true)
        {
            // bIncludeDeath defaults to true, so dead actors of the type count unless the caller
            // passes false.
            if (m_MemberList == null || m_MemberList.Count <= 0)
            {
                return false;
            }
            foreach (Actor actor in m_MemberList)
            {
                if (actor != null)
                {
                    if (bIncludeDeath || !actor.IsLogicDeath())
                    {
                        if (actor.Attr.ActorType == actorType) return true;
                    }
                }
            }
            return false;
        }
    }
}
