/*
 * Creates and tracks battle teams and answers formation geometry questions. Every creation helper
 * fills a CreateTeamParams and passes it to CreateTeamInternal. That method assigns the next
 * instance ID, picks the team class and actor category, builds actors through ActorManager,
 * attaches an optional pet and commander, places members by battlefield or by explicit transform,
 * and registers the team. Only two slots are driven: a team typed HostTeam fills HostTeam and any
 * other type fills EnemyTeam, and frame steps, AI, speed and fight notifications go to these two.
 * Initialize must run before creation because it allocates the team list.
 */
using MMLib;
using System;
using System.Collections.Generic;
using TrueSync;

namespace BELVOLOR
{
    /// <summary>
    /// 管理Team
    /// </summary>
    public class TeamManager : MMLib.HUSingleton<TeamManager>
    {
        /// <summary>
        /// Invoked only through NotifyTeamCaptainChange; Terminate drops every subscriber.
        /// </summary>
        public Action<int, Actor, Actor> OnSwitchCaptainEvent;  //int: TeamId;Actor[1]: Old Actor Actor[2]:New Actor

        /// <summary>
        /// Column step along a team's local x: each column index step moves 0.5, so columns 0 and 4
        /// lie 2 units apart.
        /// </summary>
        public const float SPACING_HORIZONTAL = 0.5f;
        /// <summary>
        /// Row step along local z; a higher row index moves backward (negative z) by 2.5 per row.
        /// </summary>
        public const float SPACING_VERTICAL = 2.5f;

        /// <summary>
        /// Extra gap used only for the pet: GetPetPosFromTopCenter puts it at local z = -(2.5 + 1)
        /// = -3.5.
        /// </summary>
        public const float SPACING_PET = 1;

        /// <summary>
        /// Every registered team, searched linearly by FindTeamByID; it can hold more teams than
        /// the two tracked slots.
        /// </summary>
        protected List<BaseTeam> m_TeamList;

        /// <summary>
        /// Shared result object for GetMeanInfoLogic; callers all receive this same instance, so
        /// each call overwrites what earlier callers got.
        /// </summary>
        protected UTransform m_CacheMeanInfo = new UTransform();

        /// <summary>
        /// Incremented before each team is built, so the first team after Terminate (or on a fresh
        /// instance) gets ID 1.
        /// </summary>
        protected int m_nTeamIDCounter;

        /// <summary>
        /// Set whenever a team is created with TeamType HostTeam; a later host team replaces it.
        /// </summary>
        public BaseTeam HostTeam { get; private set; }
        /// <summary>
        /// Set for every created team whose type is not HostTeam, so the most recent such creation
        /// wins, monster or boss teams included.
        /// </summary>
        public BaseTeam EnemyTeam { get; private set; }
        public BaseTeam OperationalTeam
        {
            // Gives the host team only when it exists and is flagged as the operation team;
            // otherwise it gives the enemy slot, which may be null.
            get
            {
                if (HostTeam == null || HostTeam.IsOperationTeam == false)
                    return EnemyTeam;

                return HostTeam;
            }
        }

        /// <summary>
        /// Must run before any creation or lookup; a repeated call discards the previous list of
        /// teams.
        /// </summary>
        public void Initialize()
        {
            m_TeamList = new List<BaseTeam>();
        }

        /// <summary>
        /// Clears the list, slots and subscribers and restarts IDs. It does not call
        /// DestroyImmediateTeam, so actors are not killed here.
        /// </summary>
        public void Terminate()
        {
            m_TeamList.Clear();
            OnSwitchCaptainEvent = null;

            HostTeam = null;
            EnemyTeam = null;

            m_nTeamIDCounter = 0;
        }

        /// <summary>
        /// The host team always steps before the enemy team; each empty slot is skipped.
        /// </summary>
        public void OnKeyFrame(int nFrameDelta)
        {
            if (HostTeam != null)
            {
                HostTeam.OnKeyFrame(nFrameDelta);
            }

            if (EnemyTeam != null)
            {
                EnemyTeam.OnKeyFrame(nFrameDelta);
            }

        }

        public void OnUpdate()
        {
            if (HostTeam != null)
            {
                HostTeam.OnUpdate();
            }
            if (EnemyTeam != null)
            {
                EnemyTeam.OnUpdate();
            }
        }

        /// <summary>
        /// Host team placed from the room and battlefield origin instead of an explicit transform.
        /// The defaults make it the operation team.
        /// </summary>
        public BaseTeam CreateHostTeam(IActorInfo[] actorInfoList, Room room, ECampType campType, bool bEnableAI, EBattlefield battlefield, EOriginPosType originPosType = EOriginPosType.Assembly, ISkillInfo[] fortressSkills = null, IPetInfo petInfo = null, bool bIsOperationTeam = true)
        {
            var createParams = new CreateTeamParams
            {
                ActorInfoList = actorInfoList,
                CurrentRoom = room,
                CampType = campType,
                bEnableAI = bEnableAI,
                TransformType = ETeamMemberTransformType.Battlefield,
                Battlefield = battlefield,
                OriginPosType = originPosType,
                FortressSkills = fortressSkills,
                PetInfo = petInfo,
                bIsOperationTeam = bIsOperationTeam,
                TeamType = ETeamType.HostTeam
            };

            BaseTeam hostTeam = CreateTeamInternal(createParams);
            return hostTeam;
        }

        /// <summary>
        /// Same as the battlefield overload, but places the team at an explicit position and
        /// rotation. Battlefield and OriginPosType keep their defaults.
        /// </summary>
        public BaseTeam CreateHostTeam(IActorInfo[] actorInfoList, Room room, ECampType campType, TSVector3 position, TSQuaternion rotation, bool bEnableAI, ISkillInfo[] fortressSkills = null, IPetInfo petInfo = null, bool bIsOperationTeam = true)
        {
            var createParams = new CreateTeamParams
            {
                ActorInfoList = actorInfoList,
                CurrentRoom = room,
                CampType = campType,
                bEnableAI = bEnableAI,
                TransformType = ETeamMemberTransformType.Position,
                TeamPosition = position,
                TeamRotation = rotation,
                FortressSkills = fortressSkills,
                PetInfo = petInfo,
                bIsOperationTeam = bIsOperationTeam,
                TeamType = ETeamType.HostTeam
            };
            BaseTeam hostTeam = CreateTeamInternal(createParams);
            return hostTeam;
        }

        /// <summary>
        /// Rebuilds an existing team in place, keeping its instance object and slot. Current
        /// members, pet and commander are killed and removed, then new hero actors and the optional
        /// pet are created and placed at the given transform. The new actors are always created as
        /// operation-team heroes with AI enabled. The room argument is not read.
        /// </summary>
        public void ChangeHostTeamMember(BaseTeam team, IActorInfo[] actorInfoList, IPetInfo petInfo, Room room, TSVector3 position, TSQuaternion rotation)
        {
            // Has to run before RemoveAllMember, because the members must still be listed to be
            // killed. It also clears IsActivated, which the next lines set back to true.
            HUSingleton<TeamManager>.Instance.DestroyImmediateTeam(team);
            team.RemoveAllMember(ETeamMemberCategory.All);
            team.IsActivated = true;
            CreateActorParams param = new CreateActorParams
            {
                ActorCategory = EActorCategory.Hero,
                ActorInfoList = actorInfoList,
                bIsOperationTeam = true,
                CampType = team.CampType,
                ExtendFightAttriPet = petInfo != null ? petInfo.PetAttri : null
            };
            List<Actor> actorList = ActorManager.Instance.CreateActorByData(param);
            team.AddTeamMembers(actorList);

            if (petInfo != null)
            {
                Pet pet = ActorManager.Instance.CreatePet(petInfo, team.CampType);
                team.AddPet(pet);
            }
            team.InitMembers(position, rotation, true);
        }

        /// <summary>
        /// Like the battlefield CreateHostTeam, except that isHostTeam decides whether the result
        /// fills HostTeam (HostTeam type) or EnemyTeam (HeroTeam type).
        /// </summary>
        public BaseTeam CreateHeroTeam(IActorInfo[] actorInfoList, Room room, ECampType campType, bool bEnableAI, EBattlefield battlefield, bool isHostTeam, EOriginPosType originPosType = EOriginPosType.Assembly, ISkillInfo[] fortressSkills = null, IPetInfo petInfo = null, bool bIsOperationTeam = true)
        {
            var createParams = new CreateTeamParams
            {
                ActorInfoList = actorInfoList,
                CurrentRoom = room,
                CampType = campType,
                bEnableAI = bEnableAI,
                TransformType = ETeamMemberTransformType.Battlefield,
                Battlefield = battlefield,
                OriginPosType = originPosType,
                FortressSkills = fortressSkills,
                PetInfo = petInfo,
                bIsOperationTeam = bIsOperationTeam,
                TeamType = isHostTeam ? ETeamType.HostTeam : ETeamType.HeroTeam
            };
            BaseTeam heroTeam = CreateTeamInternal(createParams);
            return heroTeam;
        }

        /// <summary>
        /// For callers that fill CreateTeamParams themselves, for example to set
        /// AttributesDebuffMultiple, which none of the helper overloads set.
        /// </summary>
        public BaseTeam CreateTeam(CreateTeamParams InParams)
        {
            return CreateTeamInternal(InParams);
        }

        /// <summary>
        /// teamType picks the team class and actor category through TryGenTeamType. Unlike the host
        /// helpers, bIsOperationTeam defaults to false. Passing ETeamType.HostTeam still fills
        /// HostTeam, not EnemyTeam.
        /// </summary>
        public BaseTeam CreateEnemyTeam(IActorInfo[] actorInfoList, ETeamType teamType, Room room, ECampType campType, bool bEnableAI, EBattlefield battlefield, EOriginPosType originPosType = EOriginPosType.Assembly
            , ISkillInfo[] fortressSkills = null, IPetInfo petInfo = null, bool bIsOperationTeam = false)
        {
            var createParams = new CreateTeamParams
            {
                ActorInfoList = actorInfoList,
                CurrentRoom = room,
                CampType = campType,
                bEnableAI = bEnableAI,
                TransformType = ETeamMemberTransformType.Battlefield,
                Battlefield = battlefield,
                OriginPosType = originPosType,
                FortressSkills = fortressSkills,
                PetInfo = petInfo,
                bIsOperationTeam = bIsOperationTeam,
                TeamType = teamType
            };

            BaseTeam enemyTeam = CreateTeamInternal(createParams);
            return enemyTeam;
        }

        /// <summary>
        /// Explicit-transform variant of the enemy helper; room is stored in the params but not
        /// used for placement.
        /// </summary>
        public BaseTeam CreateEnemyTeam(IActorInfo[] actorInfoList, ETeamType teamType, Room room, ECampType campType, TSVector3 position, TSQuaternion rotation, bool bEnableAI, ISkillInfo[] fortressSkills = null, IPetInfo petInfo = null, bool bIsOperationTeam = false)
        {
            var createParams = new CreateTeamParams
            {
                ActorInfoList = actorInfoList,
                CurrentRoom = room,
                CampType = campType,
                bEnableAI = bEnableAI,
                TransformType = ETeamMemberTransformType.Position,
                TeamPosition = position,
                TeamRotation = rotation,
                FortressSkills = fortressSkills,
                PetInfo = petInfo,
                bIsOperationTeam = bIsOperationTeam,
                TeamType = teamType
            };

            BaseTeam enemyTeam = CreateTeamInternal(createParams);
            return enemyTeam;
        }

        private BaseTeam CreateTeamInternal(CreateTeamParams InParams)
        {
            // Incremented first, so TryGenTeamType constructs the team with the new ID.
            m_nTeamIDCounter++;

            var actorCategory = EActorCategory.Hero;
            // actorCategory is overwritten through ref, so the actors built below use the category
            // that matches the chosen team class.
            BaseTeam team = TryGenTeamType(InParams.TeamType, ref actorCategory, InParams.bIsOperationTeam);

            // Pet attributes, when a pet is given, are passed into every actor through
            // ExtendFightAttriPet; the pet actor itself is created further down.
            CreateActorParams param = new CreateActorParams
            {
                ActorCategory = actorCategory,
                ActorInfoList = InParams.ActorInfoList,
                bIsOperationTeam = InParams.bIsOperationTeam,
                CampType = InParams.CampType,
                ExtendFightAttriPet = InParams.PetInfo != null ? InParams.PetInfo.PetAttri : null,
                AttributesDebuffMultiple = InParams.AttributesDebuffMultiple
            };
            List<Actor> actorList = ActorManager.Instance.CreateActorByData(param);


            team.CampType = InParams.CampType;
            // Any type other than HostTeam, including monster, boss and arena teams, overwrites
            // EnemyTeam.
            if (InParams.TeamType == ETeamType.HostTeam)
            {
                HostTeam = team;
            }
            else
            {
                EnemyTeam = team;
            }
            team.IsOperationTeam = InParams.bIsOperationTeam;
            team.AddTeamMembers(actorList);

            if (InParams.PetInfo != null)
            {
                Pet pet = ActorManager.Instance.CreatePet(InParams.PetInfo, InParams.CampType);
                team.AddPet(pet);
            }

            // A commander exists only when fortress skills are given. It is a virtual actor that
            // carries those skills.
            if (InParams.FortressSkills != null)
            {
                VirtualActor commander = ActorManager.Instance.CreateVirtualActor(InParams.FortressSkills, InParams.CampType);
                team.AddCommander(commander);
            }

            // The Battlefield transform type places members from room, battlefield and origin
            // type. Any other type uses the explicit position and rotation and ignores the room.
            if (InParams.TransformType == ETeamMemberTransformType.Battlefield)
            {
                team.InitMembers(InParams.CurrentRoom, InParams.bEnableAI, InParams.Battlefield, InParams.OriginPosType);
            }
            else
            {
                team.InitMembers(InParams.TeamPosition, InParams.TeamRotation, InParams.bEnableAI);
            }

            // Registered only after members are initialized, so FindTeamByID cannot return this
            // team while InitMembers runs.
            m_TeamList.Add(team);
            return team;
        }

        /// <summary>
        /// Maps a team type to a team class and the matching actor category. An operation team is
        /// always a LocalHostTeam with hero actors, whatever teamType says. Arena, hero and host
        /// types all become HeroTeam. A type with no case returns null and leaves the category as
        /// Hero.
        /// </summary>
        private BaseTeam TryGenTeamType(ETeamType teamType, ref EActorCategory category, bool bIsOperationTeam)
        {
            BaseTeam team = null;

            category = EActorCategory.Hero;

            if (bIsOperationTeam == true)
            {
                category = EActorCategory.Hero;

                team = new LocalHostTeam(m_nTeamIDCounter);
                return team;
            }

            switch (teamType)
            {
                case ETeamType.MonsterTeam:
                    category = EActorCategory.Monster;
                    team = new MonsterTeam(m_nTeamIDCounter);
                    break;
                case ETeamType.BossTeam:
                    category = EActorCategory.Boss;
                    team = new BossTeam(m_nTeamIDCounter);
                    break;
                case ETeamType.ArenaTeam:
                    category = EActorCategory.Hero;
                    team = new HeroTeam(m_nTeamIDCounter);
                    break;
                case ETeamType.GuildBossTeam:
                    category = EActorCategory.GuildBoss;
                    team = new GuildBossTeam(m_nTeamIDCounter);
                    break;
                case ETeamType.HeroTeam:
                    category = EActorCategory.Hero;
                    team = new HeroTeam(m_nTeamIDCounter);
                    break;
                case ETeamType.HostTeam:
                    category = EActorCategory.Hero;
                    team = new HeroTeam(m_nTeamIDCounter);
                    break;
            }

            return team;
        }

        /// <summary>
        /// The ID must belong to a registered team, because the result of the lookup is used
        /// without a null check.
        /// </summary>
        public BaseTeam AddMember(Actor member, int nTeamInstanceID)
        {
            BaseTeam team = FindTeamByID(nTeamInstanceID);
            team.AddTeamMember(member);

            m_TeamList.Add(team);

            return team;
        }

        /// <summary>
        /// Assigns the given actor directly, with no liveness check; an unknown team ID is ignored.
        /// </summary>
        public void SwitchTeamCaptain(int nTeamID, Actor newCaptain)
        {
            BaseTeam team = FindTeamByID(nTeamID);
            if (team == null)
            {
                return;
            }
            team.Captain = newCaptain;
        }

        /// <summary>
        /// Picks the next living member after the current captain, wrapping to the start. For
        /// example, with members A,B,C,D, captain B and C dead, D is chosen; if D is also dead, A
        /// is chosen. If no other member lives, the captain is left unchanged.
        /// </summary>
        public void SwitchTeamCaptain(int nTeamID)
        {
            BaseTeam team = FindTeamByID(nTeamID);
            if (team == null)
            {
                return;
            }

            int count = team.Members.Count;

            // Gives -1 when the captain is not in Members. The first loop then scans from index 0,
            // and the wrap-around loop runs zero times.
            int idx = team.Members.IndexOf(team.Captain);

            Actor newCaptain = null;

            for (int i = idx + 1; i < count; ++i)
            {
                Actor member = team.Members[i];
                if (member != null && member.IsLogicDeath() == false)
                {
                    newCaptain = member;
                    break;
                }
            }

            if (newCaptain == null)
            {
                // Stops before idx, so the current captain is never chosen again even if alive.
                for (int i = 0; i < idx; ++i)
                {
                    Actor member = team.Members[i];
                    if (member != null && member.IsLogicDeath() == false)
                    {
                        newCaptain = member;
                        break;
                    }
                }
            }


            if (newCaptain != null)
            {
                team.Captain = newCaptain;
            }
        }

        /// <summary>
        /// Takes the first living member in list order, regardless of who is captain now. If every
        /// member is null or dead, the captain is left untouched.
        /// </summary>
        public void SwitchTeamCaptainAuto(BaseTeam team)
        {
            int count = team.Members.Count;
            for (int i = 0; i < count; ++i)
            {
                Actor member = team.Members[i];
                if (member != null && member.IsLogicDeath() == false)
                {
                    team.Captain = member;
                    return;
                }
            }
        }



        public void NotifyTeamCaptainChange(int nTeamID, Actor oldCaptain, Actor newCaptain)
        {
            if (OnSwitchCaptainEvent != null)
            {
                OnSwitchCaptainEvent(nTeamID, oldCaptain, newCaptain);
            }
        }

        /// <summary>
        /// Linear scan that returns the first team with the ID, or null when none matches.
        /// </summary>
        public BaseTeam FindTeamByID(int nTeamInstanceID)
        {
            int count = m_TeamList.Count;
            for (int i = 0; i < count; ++i)
            {
                BaseTeam team = m_TeamList[i];
                if (team.InstanceID == nTeamInstanceID)
                {
                    return team;
                }
            }
            return null;
        }

        /// <summary>
        /// Hides and instantly kills the chosen parts of a team without removing them from its
        /// lists. destoryCategory is tested bit by bit, so a mask with Member and Pet kills members
        /// and pet but leaves the commander.
        /// </summary>
        public void DestroyImmediateTeam(BaseTeam team, ETeamMemberCategory destoryCategory = ETeamMemberCategory.All)
        {
            if (team == null) return;
            // Cleared even when no category bit matches.
            team.IsActivated = false;
            if ((destoryCategory & ETeamMemberCategory.Member) != 0)
            {
                // Walks backward, so the remaining indices stay valid if a death handler removes a
                // member from the list.
                for (int i = team.Members.Count - 1; i >= 0; --i)
                {
                    Actor member = team.Members[i];
                    if (member != null)
                    {
                        member.SetVisible(false);
                        member.Death.DeathImmediate();
                    }
                }
            }

            if ((destoryCategory & ETeamMemberCategory.Pet) != 0)
            {
                if (team.Pet != null)
                {
                    team.Pet.SetVisible(false);
                    team.Pet.Death.DeathImmediate();
                }
            }

            if ((destoryCategory & ETeamMemberCategory.Commander) != 0)
            {
                if (team.Commander != null)
                {
                    // The commander is only killed, not hidden.
                    team.Commander.Death.DeathImmediate();
                }
            }
        }

        /// <summary>
        /// The same AI state goes to both tracked teams; an empty slot is skipped.
        /// </summary>
        public void ChangeTeamAIState(ETeamAIType teamState)
        {
            if (HostTeam != null)
            {
                HostTeam.AI.ChangeState(teamState);
            }
            if (EnemyTeam != null)
            {
                EnemyTeam.AI.ChangeState(teamState);
            }
        }

        /// <summary>
        /// 获取角色所对应团队的敌人团队
        /// </summary>
        public BaseTeam GetEnemyTeam(Actor actor)
        {
            // Any actor whose team is not HostTeam gets HostTeam as its opponent, even when its
            // team is in neither slot.
            BaseTeam oppositeTeam;

            if (actor.Team != this.HostTeam)
            {
                oppositeTeam = this.HostTeam;
            }
            else
            {
                oppositeTeam = this.EnemyTeam;
            }
            return oppositeTeam;
        }

        /// <summary>
        /// 获取团队的敌人团队
        /// </summary>
        public BaseTeam GetEnemyTeam(BaseTeam team)
        {
            BaseTeam oppositeTeam;

            // If HostTeam is null, a null team compares equal to it and gets EnemyTeam.
            if (team != this.HostTeam)
            {
                oppositeTeam = this.HostTeam;
            }
            else
            {
                oppositeTeam = this.EnemyTeam;
            }
            return oppositeTeam;
        }

        public TSVector3 GetMemberWorldPosInTeam(Actor member)
        {
            return member.Team.GetMemberWorldPosInTeam(member);
        }

        public UTransform GetTeamCenter(int nTeamInstanceID)
        {
            BaseTeam team = this.FindTeamByID(nTeamInstanceID);

            if (team != null)
            {
                return team.GetTeamCenter();
            }

            return null;
        }

        public UTransform GetTeamCenterLocal(int nTeamInstanceID)
        {
            BaseTeam team = this.FindTeamByID(nTeamInstanceID);

            if (team != null)
            {
                return team.GetTeamCenterLocal();
            }

            return null;
        }

        /// <summary>
        /// Unlike GetTeamCenterLocal, there is no null check, so the ID must exist.
        /// </summary>
        public UTransform GetMeanInfoLocal(int nTeamInstanceID)
        {
            BaseTeam team = this.FindTeamByID(nTeamInstanceID);
            return team.GetMeanInfoLocal();
        }

        public UTransform GetMeanInfoLogic(int nTeamInstanceID)
        {
            // The ID must exist, because the lookup result is used directly.
            BaseTeam team = this.FindTeamByID(nTeamInstanceID);
            return team.GetMeanInfo();
        }


        public UTransform GetMeanInfoLogic(List<Actor> members)
        {
            // Fills the shared m_CacheMeanInfo, so the returned object is overwritten by the next
            // call.
            return GetMeanInfoLogic(m_CacheMeanInfo, members);
        }

        /// <summary>
        /// Averages position and Euler rotation over living, non-null members. It sets the height
        /// from terrain, stores the living count and returns the shared cache object.
        /// </summary>
        public UTransform GetMeanInfoLogic(UTransform cacheMeanInfo, List<Actor> members)
        {
            TSVector3 accumAveragePos = TSVector3.zero;
            TSVector3 accumAverageRotation = TSVector3.zero;

            // A null list is treated as empty and leads to a null result.
            int count = members != null ? members.Count : 0;
            int nActiveCount = 0;
            for (int i = 0; i < count; ++i)
            {
                Actor member = members[i];
                if (member != null && member.IsLogicDeath() == false)
                {
                    accumAveragePos += member.Position;
                    TSVector3 euler = member.Rotation.eulerAngles;
                    // The first living member's angles are used as-is and seed the running mean
                    // for the later ones.
                    if (nActiveCount > 0)
                    {
                        euler = MathUtility.EulerNear(euler, accumAverageRotation / nActiveCount);
                    }
                    accumAverageRotation += euler;
                    nActiveCount++;
                }
            }

            // With no living member the cache is reset to zero position, identity rotation and
            // count 0, but null is returned. Callers must therefore test for null rather than read
            // nCount.
            if (nActiveCount == 0)
            {
                m_CacheMeanInfo.position = TSVector3.zero;
                m_CacheMeanInfo.rotation = TSQuaternion.identity;
                m_CacheMeanInfo.nCount = 0;
                return null;
            }

            // Each angle was taken within 180 of the running mean, so the average is brought back
            // into 0..360 after dividing. For example, 350 and 30 are summed as 350 + 390 = 740,
            // average to 370, and wrap to 10.
            m_CacheMeanInfo.position = accumAveragePos / nActiveCount;
            m_CacheMeanInfo.rotation = TSQuaternion.Euler(MathUtility.WrapEuler(accumAverageRotation / nActiveCount));
            // The height comes from the terrain at the mean x,z point, not from averaging the
            // members' y values.
            m_CacheMeanInfo.position.y = GridNavManager.Instance.GetTerrainHeight(m_CacheMeanInfo.position);
            m_CacheMeanInfo.nCount = nActiveCount;
            return m_CacheMeanInfo;
        }

        public bool IsInHostTeam(Actor member)
        {
            // Compares by reference with the current host slot.
            return member.Team == this.HostTeam;
        }

        /// <summary>
        /// Team-local offset from one formation slot to another: one column adds 0.5 on x, and one
        /// row adds -2.5 on z. For example, from V=0,H=1 to V=1,H=3 gives x = 0.5*2 = 1 and z =
        /// -2.5.
        /// </summary>
        public TSVector3 GetBearingDistance(FormationBearing from, FormationBearing to)
        {
            TSVector3 dist = TSVector3.zero;
            dist.z = SPACING_VERTICAL * -((int)to.V - (int)from.V);
            dist.x = SPACING_HORIZONTAL * ((int)to.H - (int)from.H);
            return dist;
        }

        public TSVector3 GetBearingDistanceBy(Actor member)
        {
            BaseTeam team = member.Team;
            // Offset of the member from its team's captain; the team must have a captain.
            return HUSingleton<TeamManager>.Instance.GetBearingDistance(team.Captain.Bearing, member.Bearing);
        }

        /// <summary>
        /// Offset from the formation center, which lies at column 2 and midway between rows 0 and
        /// 1. For example, V=0,H=4 gives x = 0.5*(4-2) = 1 and z = -2.5*(0-0.5) = 1.25, while
        /// V=1,H=0 gives x = -1 and z = -1.25.
        /// </summary>
        public TSVector3 GetBearingDistanceFromCenter(Actor member)
        {
            TSVector3 dist = TSVector3.zero;
            dist.z = SPACING_VERTICAL * -((int)member.Bearing.V - 0.5f);
            dist.x = SPACING_HORIZONTAL * ((int)member.Bearing.H - 2f);
            return dist;
        }

        public TSVector3 GetBearingDistanceFromCenter(FormationBearing Bearing)
        {
            TSVector3 dist = TSVector3.zero;
            dist.z = SPACING_VERTICAL * -((int)Bearing.V - 0.5f);
            dist.x = SPACING_HORIZONTAL * ((int)Bearing.H - 2f);
            return dist;
        }

        public TSVector3 GetWorldPosFromCenter(FormationBearing Bearing, TSVector3 centerPos, TSQuaternion centerRotate)
        {
            // The local offset is rotated by the team rotation before it is added to the center,
            // so the formation turns with the team.
            var shift = HUSingleton<TeamManager>.Instance.GetBearingDistanceFromCenter(Bearing);
            return centerPos + centerRotate * shift;
        }

        public TSVector3 GetWorldPosFromCenter(Actor memeber, TSVector3 centerPos, TSQuaternion centerRotate)
        {
            var shift = HUSingleton<TeamManager>.Instance.GetBearingDistanceFromCenter(memeber);
            return centerPos + centerRotate * shift;
        }

        /// <summary>
        /// 根据左上角的坐标计算中心偏移后的世界坐标（按照当前站位的左上角的朝向）
        /// </summary>
        public TSVector3 GetWorldPosFromTopCenter(FormationBearing bearing, TSVector3 topCenterPos, TSQuaternion topCenterRotate)
        {
            // Row 0 lies on the top center and column 2 on its axis, so V=1,H=3 gives local (0.5,
            // 0, -2.5).
            TSVector3 dist = TSVector3.zero;
            dist.z = SPACING_VERTICAL * -(int)bearing.V;
            dist.x = SPACING_HORIZONTAL * ((int)bearing.H - 2f);
            return topCenterPos + topCenterRotate * dist;
        }

        /// <summary>
        /// 根据左上角的坐标计算中心偏移后的世界坐标（按照当前站位的左上角的朝向）
        /// </summary>
        public TSVector3 GetWorldPosFromTopCenter(int nBearingIndex, TSVector3 topCenterPos, TSQuaternion topCenterRotate)
        {
            // Builds a bearing from the index, then applies the same offset as the bearing
            // overload.
            FormationBearing bearing = new FormationBearing();
            bearing.Index = nBearingIndex;
            TSVector3 dist = TSVector3.zero;
            dist.z = SPACING_VERTICAL * -(int)bearing.V;
            dist.x = SPACING_HORIZONTAL * ((int)bearing.H - 2f);
            return topCenterPos + topCenterRotate * dist;
        }

        /// <summary>
        /// 根据左上角的坐标计算中心偏移后的世界坐标（按照当前站位的左上角的朝向）
        /// </summary>
        public TSVector3 GetPetPosFromTopCenter(TSVector3 topCenterPos, TSQuaternion topCenterRotate)
        {
            TSVector3 dist = TSVector3.zero;
            dist.z = -(SPACING_VERTICAL + SPACING_PET);
            return topCenterPos + topCenterRotate * dist;
        }

        /// <summary>
        /// 由队伍TopCenter得到CenterPos
        /// </summary>
        public TSVector3 ConvertTopToCenter(TSVector3 topCenterPos, TSQuaternion topCenterRotate)
        {
            TSVector3 dist = TSVector3.zero;
            // Moves half a row spacing (1.25) backward along the rotation; ConvertCenterToTop
            // undoes it for the same rotation.
            dist.z = -(SPACING_VERTICAL * 0.5f);
            return topCenterPos + topCenterRotate * dist;
        }

        /// <summary>
        /// 由队伍CenterPos得到TopCenter
        /// </summary>
        public TSVector3 ConvertCenterToTop(TSVector3 centerPos, TSQuaternion centerRotate)
        {
            TSVector3 dist = TSVector3.zero;
            dist.z = SPACING_VERTICAL * 0.5f;
            return centerPos + centerRotate * dist;
        }

        /// <summary>
        /// 内部转换方法
        /// </summary>
        public TSVector3 GetCenterByBearing(FormationBearing Bearing, TSVector3 position, TSQuaternion rotation)
        {
            FormationBearing bearing = Bearing;
            TSVector3 dist = TSVector3.zero;
            // The negation of GetBearingDistanceFromCenter, so it leads from a member's position
            // back to the formation center. For example, V=0,H=4 gives local (-1, 0, -1.25).
            dist.z = -SPACING_VERTICAL * (0.5f - (int)bearing.V);
            dist.x = SPACING_HORIZONTAL * (2f - (int)bearing.H);
            return position + rotation * dist;
        }

        /// <summary>
        /// Applies the ratio to every non-null member and the pet of both tracked teams; commanders
        /// are not touched.
        /// </summary>
        public void UpdateTeamsSpeedRatio(float fSpeedRatio)
        {
            if (EnemyTeam != null)
            {

                for (int i = 0; i < EnemyTeam.Members.Count; ++i)
                {
                    Actor mem = EnemyTeam.Members[i];
                    if (mem != null)
                    {
                        mem.Attr.UpdateSpeedRatio(fSpeedRatio);
                    }
                }
                if (EnemyTeam.Pet != null)
                {
                    EnemyTeam.Pet.Attr.UpdateSpeedRatio(fSpeedRatio);
                }
            }

            if (HostTeam != null)
            {
                for (int i = 0; i < HostTeam.Members.Count; ++i)
                {
                    Actor mem = HostTeam.Members[i];
                    if (mem != null)
                    {
                        mem.Attr.UpdateSpeedRatio(fSpeedRatio);
                    }
                }

                if (HostTeam.Pet != null)
                {
                    HostTeam.Pet.Attr.UpdateSpeedRatio(fSpeedRatio);
                }
            }

        }

        /// <summary>
        /// The enemy team is notified before the host team, the reverse of the order in OnKeyFrame
        /// and OnUpdate.
        /// </summary>
        public void NotifyTeamsFightBegin()
        {
            if (EnemyTeam != null)
            {
                EnemyTeam.NotifyFightBegin();
            }
            if (HostTeam != null)
            {
                HostTeam.NotifyFightBegin();
            }
        }

        public void NotifyTeamsFightFinish()
        {
            if (EnemyTeam != null)
            {
                EnemyTeam.NotifyFightFinish();
            }
            if (HostTeam != null)
            {
                HostTeam.NotifyFightFinish();
            }
        }



    }
}
