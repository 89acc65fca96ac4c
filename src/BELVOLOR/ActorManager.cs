/*
 * Keeps the battle's actors in one live list and drives their lifetimes. The creation methods
 * build heroes, monsters, pets, summons and virtual actors, give each an increasing instance ID
 * and park it in a pending list. OnKeyFrame then moves pending actors into the live list, destroys
 * actors queued for death and advances every remaining actor. Initialize must run before anything
 * else because it creates the lists and subscribes to UI messages that refresh heroes; Terminate
 * destroys every actor and clears all subscribers. Target queries walk the live list through one
 * filter chain into a reused scratch list, which a priority sorter may reorder and trim. The
 * public delegate fields act as events that other code subscribes to and that the notify and death
 * methods raise.
 */
using MMLib;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace BELVOLOR
{

    /// <summary>
    /// Actor管理器
    /// </summary>
    public class ActorManager : HUSingleton<ActorManager>
    {
        /// <summary>
        /// Raised from AddActor as each pending actor enters the live list during OnKeyFrame, even
        /// when that actor was already present.
        /// </summary>
        public Action<Actor> OnActorBornEvent;              // 角色诞生事件
        public Action OnEnemyCleanEvent;                    // 场上的敌人(不包含小怪)全部死亡
        public Action<Actor> OnActorDeathEvent;             // 角色死亡事件
        /// <summary>
        /// OnActorDeath passes the attacker first and the dying actor second, and raises this
        /// before the team's captain check and member-death notice.
        /// </summary>
        public Action<Actor, Actor> OnActorDeathPreEvent;   // 角色死亡之前触发角色
        /// <summary>
        /// Only AddActor and the death phase of OnKeyFrame change this list. That is why loops
        /// elsewhere can cache its Count, as long as new actors arrive through the pending list.
        /// </summary>
        private List<Actor> m_ActorList;                  // 所有的角色列表
        private List<Actor> m_ActorDeathList;             // 刚经历死亡的角色,客户端要求的是播放死亡动作,表现上完成,这里保存一帧,下帧取出,真正移除.
        /// <summary>
        /// Every creation method ends by queuing here. A new actor is not updated, found by queries
        /// or announced until the next OnKeyFrame.
        /// </summary>
        private List<Actor> m_DelayAddActorList;			// 延时添加的角色，在下一帧处理
        /// <summary>
        /// Scratch list shared by the area, range and priority searches; each search clears it
        /// first. A caller holding this list itself sees it emptied by the next search.
        /// </summary>
        protected List<Actor> m_FindActorsCahce = new List<Actor>(15);
        /// <summary>
        /// Kept apart from the area search list so that FindActorsById never disturbs a result
        /// still held in it.
        /// </summary>
        protected List<Actor> m_FindActorsCache2 = new List<Actor>(15);

        public Action<Actor> OnPositionChangeEvent;         // 角色位置变化事件
        public Action<Actor> OnChangeHPEvent;               // 改变血量事件
        public Action<Actor, BaseSkill> OnEnterSkillPhaseEvent;     // 进入技能事件
        public Action<Actor, EBuffStatus> OnEnableBuffStatusEvent;  // 角色进入Buff状态的通知
        public Action<Actor, BaseBuff, BuffStackData> OnStartBuffEvent;	// 角色开始时
        public Action<Actor, BaseBuff, BuffStackData> OnStopBuffEvent;	// 角色递归停止时

        public Action<Actor, Actor, ECharacterMessage> OnCharacterMsgEvent;	// 角色消息
        public Action<Actor, BaseSkill, ESkillState, ESkillState> OnSkillPhaseChangeEvent;// 进入技能事件


        #region Override Lifecycle
        /// <summary>
        /// OnInitialize
        /// </summary>
        public void Initialize()
        {
            // IDs are pre-incremented before use, so after this reset the first actor created gets
            // ID 1 and no actor has ID 0.
            m_nInstanceIDGen = 0;
            // FliterByProirity sorts through this factory, so it is readied before any query can
            // run.
            HUSingleton<SelectFliterFactory>.Instance.Initialize();
            // 消息处理
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleMessageUI2Battle, "UI2Battle");
            // The lists exist only after this point; queries, creation or OnKeyFrame called before
            // Initialize would hit null lists.
            m_ActorList = new List<Actor>();
            m_ActorDeathList = new List<Actor>();
            m_DelayAddActorList = new List<Actor>();

        }

        /// <summary>
        /// OnTerminal
        /// </summary>
        public void Terminate()
        {
            // Every live, dying and pending actor is destroyed; pending actors are not in the live
            // list, and a dying actor still in it is met twice, which OnDestroy ignores.
            for (int i = m_ActorList.Count - 1; i >= 0; i--)
            {
                m_ActorList[i].OnDestroy();
            }
            m_ActorList.Clear();

            foreach (Actor actor in m_ActorDeathList)
            {
                actor.OnDestroy();
            }
            m_ActorDeathList.Clear();

            foreach (Actor actor in m_DelayAddActorList)
            {
                actor.OnDestroy();
            }
            m_DelayAddActorList.Clear();

            // 消息处理
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleMessageUI2Battle, "UI2Battle");

            // Dropping every subscriber leaves no handler from this session behind for the next
            // Initialize.
            CleanEvent();
        }

        /// <summary>
        /// Nulls all twelve delegate fields the class declares; it is reached only from Terminate.
        /// </summary>
        void CleanEvent()
        {
            OnPositionChangeEvent = null;
            OnActorBornEvent = null;
            OnActorDeathEvent = null;
            OnEnemyCleanEvent = null;
            OnActorDeathPreEvent = null;
            OnChangeHPEvent = null;
            OnEnterSkillPhaseEvent = null;
            OnEnableBuffStatusEvent = null;
            OnStartBuffEvent = null;
            OnStopBuffEvent = null;
            OnCharacterMsgEvent = null;
            OnSkillPhaseChangeEvent = null;
        }
        #endregion

        /// <summary>
        /// 添加延时角色(主要是虚拟单位)
        /// </summary>
        public void AddActorDelay(Actor actor)
        {
            // No duplicate check here. AddActor's Contains guard keeps the live list free of
            // repeats, but the born event fires once per queued entry.
            m_DelayAddActorList.Add(actor);
        }

        #region Actor Create
        /// <summary>
        /// 根据角色类型创建角色
        /// </summary>
        /// <param name="category">角色类型</param>
        /// <returns>创建的角色</returns>
        public Actor GetMainActorByType(EActorCategory category)
        {
            // Maps each category to a fresh, uninitialized instance. GuildBoss builds a
            // SpecialBoss, and any other value yields null.
            switch (category)
            {
                case EActorCategory.Hero:
                    return new Hero();
                case EActorCategory.Monster:
                    return new Monster();
                case EActorCategory.Boss:
                    return new Boss();
                case EActorCategory.GuildBoss:
                    return new SpecialBoss();
                default:
                    return null;
            }
        }

        /// <summary>
        /// 创建虚拟角色
        /// </summary>
        /// <param name="skillInfos"></param>
        /// <param name="campType"></param>
        /// <returns>添加延时角色(因为发射是虚拟角色，射击出来的子弹需要)</returns>
        public VirtualActor CreateVirtualActor(ISkillInfo[] skillInfos, ECampType campType)
        {
            // Order matters here. Identity fields are set before Initialize, skills are loaded
            // after Initialize but before AfterInitialize, and resources are preloaded unless the
            // game manager says loading is skipped. Every virtual actor takes formation slot 4.
            VirtualActor virtualActor = new VirtualActor();
            m_nInstanceIDGen++;
            virtualActor.Bearing = new FormationBearing(4);
            virtualActor.CampType = campType;
            virtualActor.nInstanceID = m_nInstanceIDGen;
            virtualActor.Initialize(null, null, null, false);
            virtualActor.Skill.LoadSpecialSkill(skillInfos, ESkillSourceTag.Fortress);
            virtualActor.AfterInitialize();
            if (!HUSingleton<GameManager>.Instance.ShouldIgnoreLoadRes())
            {
                virtualActor.PreloadResource();
            }
            // The actor is returned to the caller at once but enters the live list only on the
            // next OnKeyFrame.
            AddActorDelay(virtualActor);
            return virtualActor;
        }

        /// <summary>
        /// 造宠物
        /// </summary>
        /// <param name="petInfo"></param>
        /// <param name="campType"></param>
        /// <returns></returns>
        public Pet CreatePet(IPetInfo petInfo, ECampType campType)
        {
            // A null info yields null without using up an instance ID.
            if (petInfo == null)
            {
                return null;
            }
            Pet pet = new Pet();
            m_nInstanceIDGen++;
            // Pets also take fixed slot 4 and use the single-argument Initialize, unlike the other
            // creation paths.
            pet.Bearing = new FormationBearing(4);
            pet.CampType = campType;
            pet.nInstanceID = m_nInstanceIDGen;
            pet.Initialize(petInfo);

            if (!HUSingleton<GameManager>.Instance.ShouldIgnoreLoadRes())
            {
                pet.PreloadResource();
            }

            AddActorDelay(pet);
            return pet;
        }

        /// <summary>
        /// Builds one actor per non-null entry, all of the category and camp in the params, and
        /// returns them sorted by formation slot. The same actors are queued for the next key
        /// frame. A null array gives an empty list and creates nothing.
        /// </summary>
        public List<Actor> CreateActorByData(CreateActorParams InParams)
        {
            List<Actor> results = new List<Actor>();

            if (InParams.ActorInfoList == null)
            {
                return results;
            }

            // Six or more entries only log an error naming the first entry's user. Processing
            // continues, and only monsters and bosses are capped further down.
            if (InParams.ActorInfoList.Length >= 6)
            {
                MMLogger.LogError("提供的角色 " + InParams.ActorInfoList.Length + "个，超过5个, 玩家ID: " + (InParams.ActorInfoList[0] != null && InParams.ActorInfoList[0].OptionData != null ? InParams.ActorInfoList[0].OptionData.UserId : "unknown"));
            }

            int nActorLength = InParams.ActorInfoList.Length;
            IActorInfo actorInfo;
            for (int i = 0; i < nActorLength; i++)
            {
                actorInfo = InParams.ActorInfoList[i];
                if (actorInfo == null)
                {
                    continue;
                }

                // The slot comes from the remote PositionId when OptionData exists, otherwise from
                // the array index plus one. Null entries still use up an index, so for [null, X]
                // without option data, X gets slot 2.
                FormationBearing formation = null;
                if (actorInfo.OptionData != null)
                {
                    // 如果远程发送了格子位置则使用远程的
                    formation = new FormationBearing(actorInfo.OptionData.PositionId);
                }
                else
                {
                    formation = new FormationBearing(i + 1);
                }

                // Each actor takes the next instance ID in array order, so IDs follow the input
                // order, not the slot order produced by the later sort.
                Actor actor = GetMainActorByType(InParams.ActorCategory);
                m_nInstanceIDGen++;
                actor.Bearing = formation;
                actor.CampType = InParams.CampType;
                actor.nInstanceID = m_nInstanceIDGen;
                actor.Initialize(actorInfo, InParams.ExtendFightAttriPet, InParams.AttributesDebuffMultiple, true);

                // The direction indicator is made only for the operated team and starts hidden.
                // Like preloading, it is skipped entirely when resource loading is skipped.
                if (!HUSingleton<GameManager>.Instance.ShouldIgnoreLoadRes())
                {
                    actor.PreloadResource();
                    if (InParams.bIsOperationTeam)
                    {
                        actor.CreateDirectionIndicator();
                        actor.ShowDirectionIndicator(false);
                    }
                }
                results.Add(actor);
                // 小怪和老板最多5名
                if (InParams.ActorCategory == EActorCategory.Monster ||
                    InParams.ActorCategory == EActorCategory.Boss)
                {
                    // For monsters and bosses the loop stops once five actors are built. With
                    // seven non-null monster entries, the last two are never created and never
                    // take IDs.
                    if (results.Count >= 5)
                    {
                        break;
                    }
                }
            }


            // 排序，生成的角色按Position从小到大排序
            results.Sort(CompareActorByPositionId);
            // Queued after sorting, so the pending list holds ascending slots. OnKeyFrame drains
            // it from the end, so queued slots 1,2,3 join the live list in the order 3,2,1.
            foreach (Actor actor1 in results)
            {
                AddActorDelay(actor1);
            }

            return results;
        }


        /// <summary>
        /// Orders ascending by Bearing.Index and ranks equal indices as equal. List.Sort is not
        /// stable, so actors sharing an index may come out in either order.
        /// </summary>
        protected int CompareActorByPositionId(Actor lhs, Actor rhs)
        {
            int lhsIndex = lhs.Bearing.Index;
            int rhsIndex = rhs.Bearing.Index;

            if (lhsIndex > rhsIndex)
            {
                return 1;
            }
            if (lhsIndex < rhsIndex)
            {
                return -1;
            }
            return 0;
        }


        /// <summary>
        /// 添加角色
        /// </summary>
        /// <param name="actor">需要添加的角色</param>
        protected void AddActor(Actor actor)
        {
            // The Contains guard makes re-adding harmless to the list, but the born event below
            // still fires on every call.
            if (!m_ActorList.Contains(actor))
            {
                m_ActorList.Add(actor);
            }

            if (OnActorBornEvent != null)
            {
                OnActorBornEvent(actor);
            }
        }

        /// <summary>
        /// Shared by every creation path, including CreateSummon, and reset only by Initialize, so
        /// IDs stay unique within one session.
        /// </summary>
        int m_nInstanceIDGen;
        /// <summary>
        /// 创建子角色
        /// </summary>
        /// <param name="nSummonID">召唤物ID</param>
        /// <param name="master">召唤者</param>
        /// <param name="position">创建时角色的位置</param>
        /// <param name="rotate">创建时角色的旋转</param>
        /// <returns>创建的角色</returns>
        public Invoked CreateSummon(int nSummonID, Actor master, int nLifeTime, TrueSync.TSVector3 position, TrueSync.TSQuaternion rotate)
        {
            // Team and camp are copied from the master, and BindInvoker links the summon to it,
            // before Initialize runs with the freshly refreshed monster info.
            MonsterInfo monsterInfo  = HUSingleton<MonsterManager>.Instance.GetNewMonsterInstance(nSummonID);
            monsterInfo.UpdateAllInfo();
            Invoked invoked = GetInvokedType(monsterInfo.BaseConfig.ActorType);

            invoked.Team = master.Team;
            invoked.CampType = master.CampType;
            m_nInstanceIDGen++;
            invoked.nInstanceID = m_nInstanceIDGen;
            invoked.BindInvoker(master);

            invoked.Initialize(monsterInfo, null, null, true);

            // A positive FlyHeight replaces the given y, so a spawn at y 0 with FlyHeight 2 starts
            // at y 2. Zero or negative keeps the given y.
            if (invoked.Attr.FlyHeight > 0)
            {
                position.y = invoked.Attr.FlyHeight;
            }

            // The TrueSync values and their converted engine copies are both set from the same
            // input, so logic and local transform start equal.
            invoked.Position = position;
            invoked.PositionLocal = position.ToVector();

            invoked.Rotation = rotate;
            invoked.RotationLocal = rotate.ToQuaternion();

            // The summon starts with AI on and in the fight decision state, and lives for
            // nLifeTime.
            invoked.AI.EnableAI = true; 

            invoked.LifeTime = nLifeTime;
            invoked.InvokedType = EInvokedType.Invoked;

            invoked.AI.ChangeDecisionState(EDecisionState.Fight);

            // 添加子角色
            master.AddChildDelay(invoked);

            // 延时添加整体角色列表
            HUSingleton<ActorManager>.Instance.AddActorDelay(invoked);

            // The summon was queued twice, on the master's children and on this manager; neither
            // takes effect until a later frame.
            return invoked;
        }

        /// <summary>
        /// Only the dark-minion type has its own class; melee and every other type build a plain
        /// Invoked.
        /// </summary>
        Invoked GetInvokedType(EActorType actorType)
        {
            switch (actorType)
            {
                case EActorType.Invoked_Melee:
                    return new Invoked();
                case EActorType.Invoked_DarkMinions:
                    return new InvokedDarkminions();
                default:
                    return new Invoked();
            }
        }


        /// <summary>
        /// 预加载模型资源
        /// </summary>
        /// <param name="nConfigId"></param>
        /// <param name="nCount"></param>
        public void PreloadModelResource(int nConfigId, int nCount, EActorCategory category = EActorCategory.Monster)
        {
            // Does nothing when resource loading is skipped. Only the Monster category is handled,
            // so other categories return without loading anything.
            if (HUSingleton<GameManager>.Instance.ShouldIgnoreLoadRes())
            {
                return;
            }

            if (category == EActorCategory.Monster)
            {
                MonsterInfo monsterInfo = HUSingleton<MonsterManager>.Instance.GetNewMonsterInstance(nConfigId);
                if (monsterInfo == null || monsterInfo.BaseConfig == null)
                {
                    return;
                }
                PreloadMutiModelRes(monsterInfo.BaseConfig.ModelPath, nCount);
            }
        }

        /// <summary>
        /// An empty path or a count of zero or less does nothing. All nCount instances are created
        /// first and only then released, so nCount exist at the same time rather than one being
        /// made and released in turn.
        /// </summary>
        void PreloadMutiModelRes(string modelPath, int nCount)
        {
            if (string.IsNullOrEmpty(modelPath) || nCount <= 0)
            {
                return;
            }
            // The field is reused across calls and cleared first, so only this call's models get
            // released.
            m_CachePreloadModles.Clear();
            for(int i = 0; i < nCount; ++i)
            {
                UnityEngine.GameObject model = MMSingleton<ObjectManager>.Instance.Instantiate(modelPath, null, 300);
                m_CachePreloadModles.Add(model);
            }

            foreach (var model in m_CachePreloadModles)
            {
                MMSingleton<ObjectManager>.Instance.ReleaseObject(model);
            }
        }

        /// <summary>
        /// 每次循环检测更新角色的状态机
        /// </summary>
        public void OnUpdate()
        {
            // Walks only the live list, so actors still pending are not updated until a key frame
            // moves them in.
            int nCount = m_ActorList.Count;
            for (int i = 0; i < nCount; i++)
            {
                m_ActorList[i].OnUpdate();
            }
        }
        /// <summary>
        /// Reused holder for models made by PreloadMutiModelRes between instantiation and release.
        /// </summary>
        private List<UnityEngine.GameObject> m_CachePreloadModles = new List<UnityEngine.GameObject>(5);


        /// <summary>
        /// 帧循环
        /// </summary>
        public void OnKeyFrame(int nFrameDelta)
        {
            // Three phases run in fixed order. First pending actors join and raise born events,
            // then actors queued for death leave and are destroyed, then every remaining actor
            // steps by nFrameDelta. An actor queued for death during this step stays in the list
            // until the next call.
            int nCount = m_DelayAddActorList.Count;
            for (int i = nCount - 1; i >= 0; i--)
            {
                Actor actor = m_DelayAddActorList[i];
                AddActor(actor);
                // Removing from the end while walking backwards keeps the remaining indices valid
                // as the list drains.
                m_DelayAddActorList.RemoveAt(i);
            }

            nCount = m_ActorDeathList.Count;
            for (int i = nCount - 1; i >= 0; i--)
            {
                Actor actor = m_ActorDeathList[i];
                // Removed before OnDestroy, so the stepping phase below never reaches a destroyed
                // actor.
                m_ActorList.Remove(actor);
                actor.OnDestroy();
                m_ActorDeathList.RemoveAt(i);
            }

            //宠物也在list中，同逻辑推进
            nCount = m_ActorList.Count;
            // Count is read after the first two phases. Actors created during the step go to the
            // pending list, so the cached count stays right.
            for (int i = 0; i < nCount; i++)
            {
                m_ActorList[i].OnKeyFrame(nFrameDelta);
            }
        }
        #endregion


        #region Cache FindActor Result
        /// <summary>
        /// 获取列表
        /// </summary>
        /// <returns></returns>
        public List<Actor> GetAllActors()
        {
            // Returns the live list itself, not a copy; its contents change on each OnKeyFrame.
            return m_ActorList;
        }

        /// <summary>
        /// Builds a fresh list of every living, selectable actor other than source whose camp
        /// relation matches targetTeam. No area or type filter applies.
        /// </summary>
        public List<Actor> GetRoomActorsByTeam(Actor source, EUnitTargetTeam targetTeam)
        {
            List<Actor> results = new List<Actor>();

            int nLength = m_ActorList.Count;
            for (int j = 0; j < nLength; j++)
            {
                Actor target = m_ActorList[j];
                if (CheckCommonFindCondition(source, target, false))
                {

                    if (IsFilterByTeam(source.CampType, target.CampType, targetTeam))
                    {
                        results.Add(target);
                    }
                }
            }

            return results;

        }

        /// <summary>
        /// True means keep the target. Both keeps everything; otherwise the camp relation must
        /// equal targetTeam exactly.
        /// </summary>
        public bool IsFilterByTeam(ECampType source, ECampType target, EUnitTargetTeam targetTeam)
        {
            if (targetTeam == EUnitTargetTeam.Both)
                return true;
            EUnitTargetTeam relation = CalculateRelation(source, target);
            if (targetTeam != relation)
                return false;
            return true;
        }

        /// <summary>
        /// Same camp is friendly, and Neutral is friendly with any camp; every other pair is enemy.
        /// Red against Blue gives Enemy, Neutral against Red gives Friendly. Only Friendly or Enemy
        /// can come back.
        /// </summary>
        public EUnitTargetTeam CalculateRelation(ECampType source, ECampType target)
        {
            EUnitTargetTeam realTeam = EUnitTargetTeam.Enemy;
            if (source == target)
            {
                realTeam = EUnitTargetTeam.Friendly;
            }
            else if (source == ECampType.Neutral || target == ECampType.Neutral)
            {
                realTeam = EUnitTargetTeam.Friendly;
            }
            else
            {
                realTeam = EUnitTargetTeam.Enemy;
            }
            return realTeam;
        }
        /// <summary>
        /// 查找角色通过实例化ID
        /// </summary>
        /// <param name="nInstanceID">实例化ID</param>
        /// <returns>目标角色</returns>
        public Actor FindActorById(int nInstanceID)
        {

            // Linear scan of the live list only, so an actor still pending or already removed
            // gives null.
            int nLength = m_ActorList.Count;
            for (int j = 0; j < nLength; j++)
            {
                Actor target = m_ActorList[j];
                if (target.nInstanceID == nInstanceID)
                {
                    return target;
                }
            }

            return null;
        }

        public List<Actor> FindActorsById(List<int> instanceIDs)
        {
            // Results follow the order of instanceIDs and skip unknown IDs; a copy is returned.
            m_FindActorsCache2.Clear();
            foreach (int instanceid in instanceIDs)
            {
                Actor actor = FindActorById(instanceid);
                if (actor != null)
                {
                    m_FindActorsCache2.Add(actor);
                }
            }
            return SNewList(m_FindActorsCache2);
        }


        /// <summary>
        /// 根据区域的类型查找目标，返回第一个
        /// </summary>
        /// <param name="source"></param>
        /// <param name="areaInfo"></param>
        /// <returns></returns>
        public Actor FindActorByArea(Actor source, GeometryAreaInfoTemplate areaInfo)
        {
            // Runs the area search, which already applies the priority filter, then applies it
            // again to the same cached list and takes the first entry. An invalid area leaves the
            // cache empty, giving null.
            FindActorsByArea(source, areaInfo);
            FliterByProirity(source, ref m_FindActorsCahce, areaInfo.SelectPriority, areaInfo.TargetMaxNum);
            if (m_FindActorsCahce != null && m_FindActorsCahce.Count > 0)
            {
                return m_FindActorsCahce[0];
            }
            return null;
        }

        // 添加搜索区域类型
        public Actor FindActorByArea(Actor source, GeometryAreaInfoTemplate areaInfo, EAreaType seekAreaType)
        {
            // Like the overload above but builds the area with the given area type; an invalid
            // area returns null before any search.
            GeometryArea area = GeometryArea.CreateGeometryArea(source.Position, source.Attr.Radius, source.ForwardAngle, areaInfo, seekAreaType);
            // 搜索区域为非法值
            if (area == null)
            {
                return null;
            }

            FindActorByGeometryArea(source, area, areaInfo.UnitTargetTeam, areaInfo.UnitTargetType, areaInfo.IncludeSelf, areaInfo.SelectFliter);
            FliterByProirity(source, ref m_FindActorsCahce, areaInfo.SelectPriority, areaInfo.TargetMaxNum);
            if (m_FindActorsCahce != null && m_FindActorsCahce.Count > 0)
            {
                return m_FindActorsCahce[0];
            }
            return null;
        }

        /// <summary>
        /// Shared tail of the area overloads: filter into the cache, trim by the template's
        /// priority and maximum, then return a copy so later queries cannot change the caller's
        /// list.
        /// </summary>
        protected List<Actor> FindActorsByAreaFilter(Actor source, GeometryArea area, GeometryAreaInfoTemplate areaInfo)
        {
            FindActorByGeometryArea(source, area, areaInfo.UnitTargetTeam, areaInfo.UnitTargetType, areaInfo.IncludeSelf, areaInfo.SelectFliter);
            FliterByProirity(source, ref m_FindActorsCahce, areaInfo.SelectPriority, areaInfo.TargetMaxNum);
            return SNewList(m_FindActorsCahce);
        }

        /// <summary>
        /// 查找角色通过几何区域
        /// </summary>
        /// <param name="source">搜索者</param>
        /// <param name="areaInfo">几何搜索区域信息</param>
        /// <param name="seekAreaType">搜索区域类型</param>
        /// <returns>返回符合的角色</returns>
        public List<Actor> FindActorsByArea(Actor source, GeometryAreaInfoTemplate areaInfo, EAreaType seekAreaType)
        {
            GeometryArea area = GeometryArea.CreateGeometryArea(source.Position, source.Attr.Radius, source.ForwardAngle, areaInfo, seekAreaType);
            // An invalid area returns the shared cache itself after clearing it, not a copy. The
            // next query reuses and refills this same list.
            if (area == null)
            {
                m_FindActorsCahce.Clear();
                return m_FindActorsCahce;
            }
            return FindActorsByAreaFilter(source, area, areaInfo);
        }

        public List<Actor> FindActorsByArea(Actor source, GeometryAreaInfoTemplate areaInfo, 
                                            ESelectPriority selectPriority,
                                            bool bIncludeSelf,
                                            int nTargetMaxNum,
                                            bool bForceSort)
        {
            // This overload ignores the template's priority, self flag and maximum and uses the
            // passed values instead; the area is built without an area type.
            GeometryArea area = GeometryArea.CreateGeometryArea(source.Position, source.Attr.Radius, source.ForwardAngle, areaInfo);
            if (area == null)
            {
                m_FindActorsCahce.Clear();
                return m_FindActorsCahce;
            }
            FindActorByGeometryArea(source, area, areaInfo.UnitTargetTeam, areaInfo.UnitTargetType, bIncludeSelf, areaInfo.SelectFliter);

            // bForceSort reaches the priority filter but changes nothing there: the normal-priority
            // sorter keeps the found order anyway.
            FliterByProirity(source, ref m_FindActorsCahce, selectPriority, nTargetMaxNum, bForceSort);
            return SNewList(m_FindActorsCahce);
        }


        
        /// <summary>
        /// 优先级过滤, 剔除多余数量
        /// </summary>
        protected void FliterByProirity(Actor source, ref List<Actor> findActorList, ESelectPriority priority, int maxNum, bool bForceSort = false)
        {
            // 具体怎么过滤，各种类型的搜索器内部有逻辑
            if (findActorList == null)
            {
                return;
            }

            // Sorting is skipped for an empty list. It is also skipped for Normal priority when
            // there is no limit or the count already fits: Normal with maxNum 3 and 2 found
            // returns as is, while 5 found goes to the sorter. Any other priority always sorts.
            var tempCount = findActorList.Count;
            if (tempCount == 0)
            {
                return;
            }
            if (priority == ESelectPriority.Normal
                && (maxNum <= 0 || tempCount <= maxNum))
            {
                return;
            }

            // The list goes by ref, so the factory may replace it. Callers therefore re-read
            // m_FindActorsCahce and check it for null afterwards.
            HUSingleton<SelectFliterFactory>.Instance.Sort(source, ref findActorList, priority, maxNum);
        }
        /// <summary>
        /// 查找角色通过几何区域
        /// </summary>
        /// <param name="position">指定的位置</param>
        /// <param name="fRadius">搜索区域的半径</param>
        /// <param name="fForwardAngle">前方角度</param>
        /// <param name="areaInfo">几何搜索区域信息</param>
        /// <returns>返回符合的角色</returns>
        public Actor FindActorByArea(
            Actor source,
            TrueSync.TSVector3 position, TrueSync.FP fRadius, TrueSync.FP fForwardAngle, GeometryAreaInfoTemplate areaInfo)
        {
            // The area is built here only to test validity; FindActorsByArea builds it again and
            // fills the cache, whose first entry is returned.
            if (GeometryArea.CreateGeometryArea(position, fRadius, fForwardAngle, areaInfo) == null)
            {
                return null;
            }
            FindActorsByArea(source, position, fRadius, fForwardAngle, areaInfo);
            if (m_FindActorsCahce != null && m_FindActorsCahce.Count > 0)
            {
                return m_FindActorsCahce[0];
            }
            return null;
        }

        /// <summary>
        /// 查找角色通过几何区域
        /// </summary>
        /// <param name="position">指定的位置</param>
        /// <param name="fRadius">搜索区域的半径</param>
        /// <param name="fForwardAngle">前方角度</param>
        /// <param name="areaInfo">几何搜索区域信息</param>
        /// <returns>返回符合的角色</returns>
        public List<Actor> FindActorsByArea(
            Actor source,
            TrueSync.TSVector3 position, TrueSync.FP fRadius, TrueSync.FP fForwardAngle, GeometryAreaInfoTemplate areaInfo)
        {

            // Uses the given centre, radius and angle instead of the source's, while the source
            // still drives the self, team and attackability checks.
            GeometryArea area = GeometryArea.CreateGeometryArea(position, fRadius, fForwardAngle, areaInfo);
            if (area == null)
            {
                m_FindActorsCahce.Clear();
                return m_FindActorsCahce;
            }
            return FindActorsByAreaFilter(source, area, areaInfo);
        }

        /// <summary>
        /// 查找角色通过几何区域
        /// </summary>
        /// <param name="targetPosition">需要创建几何区域的位置</param>
        /// <param name="areaInfo">几何搜索区域信息</param>
        /// <returns>目标角色的列表</returns>
        public List<Actor> FindActorsByArea(
            Actor source,
            TrueSync.TSVector3 targetPosition, GeometryAreaInfoTemplate areaInfo)
        {

            // The area is centred on targetPosition with zero radius and faces the source's
            // forward angle.
            GeometryArea area = GeometryArea.CreateGeometryArea(targetPosition, 0, source.ForwardAngle, areaInfo);
            if (area == null)
            {
                m_FindActorsCahce.Clear();
                return m_FindActorsCahce;
            }
            return FindActorsByAreaFilter(source, area, areaInfo);
        }

        public List<Actor> FindActorsByArea(Actor source, GeometryAreaInfoTemplate areaInfo)
        {

            // The area is built at the source's position, radius and facing from the template
            // alone, with no area type.
            GeometryArea area = GeometryArea.CreateGeometryArea(source.Position, source.Attr.Radius, source.ForwardAngle, areaInfo);
            if (area == null)
            {
                m_FindActorsCahce.Clear();
                return m_FindActorsCahce;
            }
            return FindActorsByAreaFilter(source, area, areaInfo);

        }
        /// <summary>
        /// 查找角色通过几何区域
        /// </summary>
        /// <param name="area">几何搜索区域</param>
        /// <param name="targetTeam">目标队伍</param>
        /// <param name="targetType">角色类型</param>
        /// <returns>符合条件的角色列表</returns>
        protected List<Actor> FindActorByGeometryArea(
            Actor source,
            GeometryArea area, EUnitTargetTeam targetTeam, EUnitTargetType targetType, 
            bool includeSelf, ESelectFliter fliter)
        {
            // Clears the shared cache on every call, so any list returned earlier as the cache
            // itself is emptied too.
            m_FindActorsCahce.Clear();
            if (area == null)
            {
                return m_FindActorsCahce;
            }

            int nLength = m_ActorList.Count;
            for (int j = 0; j < nLength; j++)
            {
                Actor target = m_ActorList[j];
                // Cheaper checks run first and the geometric test last; a target must pass all
                // five to be kept.
                if (CheckCommonFindCondition(source, target, includeSelf))
                {
                    if (!IsFilterByTeam(source.CampType, target.CampType, targetTeam))
                    {
                        continue;
                    }
                    // Type is a bit mask. A target whose type bits share none with targetType is
                    // dropped, and any shared bit keeps it.
                    if ((targetType & target.UnitTargetType) == 0)
                    {
                        continue;
                    }
                    if (!IsFliterByBeAttack(source, target, fliter))
                    {
                        continue;
                    }
                    if (IsActorInArea(target, area))
                    {
                        m_FindActorsCahce.Add(target);
                    }
                }
            }

            return m_FindActorsCahce;
        }

        protected bool IsFliterByBeAttack(Actor source, Actor target, ESelectFliter fliter)
        {
            // Attackable targets always pass. For unattackable ones, the relation picks the friend
            // or enemy flag, and a set flag drops them. The default fliter of the range and
            // priority searches drops unattackable enemies but keeps unattackable friends.
            if (target.Attr.IsEnableAbility(EAbilityFlag.BeAttack))
            {
                return true;
            }
            EUnitTargetTeam team = CalculateRelation(source.CampType, target.CampType);
            if (team == EUnitTargetTeam.Friendly)
            {
                if ((fliter & ESelectFliter.Ignore_BeAttack_Friend) != 0)
                    return false;
            }
            else if (team == EUnitTargetTeam.Enemy)
            {
                if ((fliter & ESelectFliter.Ignore_BeAttack_Enemy) != 0)
                    return false;
            }
            return true;
        }

        public bool IsActorInArea(Actor actor, GeometryArea area)
        {
            // Passes the actor's position and radius, so the area test treats the actor as a
            // circle, not a point.
            return area.IsCircleInArea(actor.Position, actor.Attr.Radius);
        }
        /// <summary>
        ///  查找角色通过范围
        /// </summary>
        /// <param name="source"></param>
        /// <param name="position"></param>
        /// <param name="fRange"></param>
        /// <param name="targetTeam"></param>
        /// <param name="targetType"></param>
        /// <returns></returns>
        public List<Actor> FindActorsByRange(Actor source, TrueSync.TSVector3 position, TrueSync.FP fRange, 
            EUnitTargetTeam targetTeam, EUnitTargetType targetType, bool bIncludeSelf, ESelectFliter fliter = ESelectFliter.Ignore_BeAttack_Enemy)
        {
            m_FindActorsCahce.Clear();
            int nLength = m_ActorList.Count;
            for (int j = 0; j < nLength; j++)
            {
                Actor target = m_ActorList[j];
                if (CheckCommonFindCondition(source, target, bIncludeSelf))
                {
                    if (!IsFilterByTeam(source.CampType, target.CampType, targetTeam))
                    {
                        continue;
                    }
                    if ((targetType & target.UnitTargetType) == 0)
                    {
                        continue;
                    }
                    if (!IsFliterByBeAttack(source, target, fliter))
                    {
                        continue;
                    }
                    // FP.MaxValue means unlimited and skips the distance entirely, which also
                    // avoids adding a radius to MaxValue. Otherwise the target's radius widens the
                    // range: with range 5 and radius 1, a distance of 5.5 is kept and 6 is not.
                    if (fRange == TrueSync.FP.MaxValue || TrueSync.TSVector3.Distance(target.Position, position) < fRange + target.Attr.Radius)
                    {
                        m_FindActorsCahce.Add(target);
                    }
                }
            }

            // A copy is returned, so the cache can be reused by the next search.
            return SNewList(m_FindActorsCahce);
        }

        /// <summary>
        /// 按优先级查找一个目标
        /// </summary>
        public Actor FindActorByPriority(Actor source, ESelectPriority priority,
            EUnitTargetTeam targetTeam, EUnitTargetType targetType, bool bIncludeSelf, ESelectFliter fliter = ESelectFliter.Ignore_BeAttack_Enemy)
        {
            m_FindActorsCahce.Clear();
            int nLength = m_ActorList.Count;
            for (int j = 0; j < nLength; j++)
            {
                Actor target = m_ActorList[j];
                if (CheckCommonFindCondition(source, target, bIncludeSelf))
                {
                    if (!IsFilterByTeam(source.CampType, target.CampType, targetTeam))
                    {
                        continue;
                    }
                    if ((targetType & target.UnitTargetType) == 0)
                    {
                        continue;
                    }
                    if (!IsFliterByBeAttack(source, target, fliter))
                    {
                        continue;
                    }
                    m_FindActorsCahce.Add(target);
                }
            }
            // A maximum of 1 trims to the single best. With Normal priority and one match no sort
            // runs; with more matches the sorter keeps one.
            FliterByProirity(source, ref m_FindActorsCahce, priority, 1);
            if (m_FindActorsCahce != null && m_FindActorsCahce.Count > 0)
            {
                return m_FindActorsCahce[0];
            }
            return null;
        }

        protected bool CheckCommonFindCondition(Actor source, Actor target, bool includeSelf)
        {
            // A target must be someone other than the source unless includeSelf is set, must not
            // be logically dead, and must report itself selectable.
            if (!includeSelf && target == source)
            {
                return false;
            }
            if (target.IsLogicDeath())
            {
                return false;
            }
            if (!target.ShouldSelectable())
            {
                return false;
            }
            return true;
        }
        #endregion

        #region[common api]
        /// <summary>
        /// 添加角色到删除列表
        /// </summary>
        public void AddDeathList(Actor target)
        {
            // Duplicates are ignored, so an actor queued twice is destroyed once, at the next key
            // frame.
            if (!m_ActorDeathList.Contains(target))
            {
                m_ActorDeathList.Add(target);
            }

            
        }

        /// <summary>
        /// This method does not queue the actor for removal itself; that goes through AddDeathList.
        /// </summary>
        public void OnActorDeath(Actor attacker, Actor target)
        {
            if (OnActorDeathPreEvent != null)
            {
                OnActorDeathPreEvent(attacker, target);
            }
            // The captain check runs before the member-death notice, and both run before
            // OnActorDeathEvent. Subscribers to that event therefore see the team after both
            // calls.
            if (target == target.Team.Captain)
            {
                target.Team.SwitchCaptain(target);
            }
            target.Team.NotifyMemberDeath(target);
            if (OnActorDeathEvent != null)
            {
                OnActorDeathEvent(target);
            }

        }

        /// <summary>
        /// EnableActors AI
        /// </summary>
        /// <param name="bEnable"></param>
        /// <param name="nRoomID"></param>
        public void EnableActorsAI(bool bEnable, int nRoomID)
        {
            // Logically dead actors keep their AI setting; every other actor in the live list gets
            // bEnable.
            int nLength = m_ActorList.Count;
            for (int j = 0; j < nLength; j++)
            {
                Actor target = m_ActorList[j];

                if (target.IsLogicDeath())
                {
                    continue;
                }

                target.AI.EnableAI = bEnable;
            }
        }

        /// <summary>
        /// SetCoolDown
        /// </summary>
        /// <param name="nRoomID"></param>
        /// <param name="nSkillCD"></param>
        public void ForceStartCooldown(int nRoomID, int nSkillCD = 0, bool bIncludeManul = true)
        {
            // Restarts cooldowns on every living actor in the live list with the same CD value and
            // manual-skill flag.
            int nLength = m_ActorList.Count;
            for (int j = 0; j < nLength; j++)
            {
                Actor target = m_ActorList[j];

                if (target.IsLogicDeath())
                {
                    continue;
                }

                target.Skill.ForceStartCoolDown(nSkillCD, bIncludeManul);
            }
        }

        /// <summary>
        /// Enemy flips Blue to Red, and any other camp, Neutral included, to Blue. Every other team
        /// value returns source unchanged.
        /// </summary>
        public ECampType GetCampTypeByTeam(ECampType source, EUnitTargetTeam team)
        {

            if (team == EUnitTargetTeam.Enemy)
            {
                if (source == ECampType.Blue)
                {
                    return ECampType.Red;
                }
                else
                {
                    return ECampType.Blue;
                }
            }
            return source;
        }

        public void NotifyPositionChange(Actor actor)
        {
            if (OnPositionChangeEvent != null)
            {
                OnPositionChangeEvent(actor);
            }
        }

        /// <summary>
        /// With ENABLE_FRAME_PROFILER undefined, the compiler drops every call to this method,
        /// argument evaluation included.
        /// </summary>
        [System.Diagnostics.Conditional("ENABLE_FRAME_PROFILER")]
        public void ReportWinAndLose(StringBuilder stringBuilder, BaseTeam teamA, BaseTeam teamB, bool bIsTeamAWin, string reason)
        {
            stringBuilder.AppendLine(string.Format("{0}_{1} -> {2}_{3}, teamAWin = {4},reason = {5}",
                GetUserId(teamA), teamA.CampType, GetUserId(teamB), teamB.CampType, bIsTeamAWin, reason));
        }

        [System.Diagnostics.Conditional("ENABLE_FRAME_PROFILER")]
        public void ReportData(StringBuilder stringBuilder)
        {
            // Null entries are skipped but still use up their index, so the printed numbers match
            // positions in the live list.
            int length = m_ActorList.Count;
            for (int i = 0; i < length; i++)
            {
                Actor target = m_ActorList[i];
                if (target != null)
                {
                    stringBuilder.AppendLine(i + "：");
                    target.ReportData(stringBuilder);
                }
            }
        }

        /// <summary>
        /// Returns the first non-null member's user ID. It returns the literal "Null" for a null
        /// team, a null member list or all-null members.
        /// </summary>
        public string GetUserId(BaseTeam team)
        {
            if (team == null || team.Members == null)
            {
                return "Null";
            }

            int nCount = team.Members.Count;
            for (int i = 0; i < nCount; i++)
            {
                Actor target = team.Members[i];
                if (target != null)
                {
                    return target.strUserUId;
                }
            }
            return "Null";
        }

        /// <summary>
        /// Same rule for info arrays: the first entry with option data supplies the ID, and
        /// otherwise the result is "Null".
        /// </summary>
        public string GetUserId(IActorInfo[] members)
        {
            if (members == null)
            {
                return "Null";
            }
            int nCount = members.Length;
            for (int i = 0; i < nCount; i++)
            {
                IActorInfo target = members[i];
                if (target != null && target.OptionData != null)
                {
                    return target.OptionData.UserId;
                }
            }
            return "Null";
        }

        private void HandleMessageUI2Battle(object sender, MMMessageEventArgs eventArgs)
        {
            // Dispatches on message ID. A message whose type does not match its ID fails the as
            // cast and is ignored, as are unknown IDs.
            int nMsgId = eventArgs.MsgId;
            switch (nMsgId)
            {
                case (int)CS_UI2Battle.MsgId.HERO_RANK_UP:
                    {
                        HeroRankUpMessage message = eventArgs as HeroRankUpMessage;
                        if (message != null)
                        {
                            RefreshLocalHeroWhenRankUp(message.UserHeroId);
                        }
                    }
                    break;
                case (int)CS_UI2Battle.MsgId.CHANGE_SUIT_SKILL:
                    {
                        ChangeSuitSkillEventArgs message = eventArgs as ChangeSuitSkillEventArgs;
                        if (message != null)
                        {
                            RefreshLocalHeroWhenEquipSuitChange(message.UserHeroId);
                        }
                    }
                    break;
                case (int)CS_UI2Battle.MsgId.CHANGE_SPE_SKILL:
                    {
                        ChangeSpeSkillEventArgs message = eventArgs as ChangeSpeSkillEventArgs;
                        if (message != null)
                        {
                            RefreshLocalHeroWhenSpecilityChange(message.UserHeroId);
                        }
                    }
                    break;
            }

        }

        private void RefreshLocalHeroWhenRankUp(int nUserHeroId)
        {
            // Every live actor whose user hero ID matches is refreshed, not only the first.
            int heroCount = m_ActorList.Count;
            for (int i = 0; i < heroCount; i++)
            {
                Actor hero = m_ActorList[i];
                if (hero.nUserHeroId == nUserHeroId)
                {
                    hero.RefreshDataWhenRankUp();
                }
            }
        }


        /// <summary>
        /// 装备的神装变化了
        /// </summary>
        /// <param name="nUserHeroId"></param>
        private void RefreshLocalHeroWhenEquipSuitChange(int nUserHeroId)
        {
            foreach (Actor actor in m_ActorList)
            {
                if (actor.nUserHeroId == nUserHeroId)
                {
                    actor.RefreshDataWhenEquipSuitChange();
                }
            }
        }

        private void RefreshLocalHeroWhenSpecilityChange(int nUserHeroId)
        {
            foreach (Actor actor in m_ActorList)
            {
                if (actor.nUserHeroId == nUserHeroId)
                {
                    actor.RefreshDataWhenSpecilityChange();
                }
            }
        }

        /// <summary>
        /// Actors without a view are skipped; the rest have the new timescale pushed to their
        /// views.
        /// </summary>
        public void NotifyTimescaleChanged(float fNewTimescale)
        {
            int nLength = m_ActorList.Count;
            for (int i = 0; i < nLength; ++i)
            {
                Actor target = m_ActorList[i];
                if(target != null && target.View != null)
                {
                    target.View.RefreshTimescale(fNewTimescale);
                }
            }
        }
        public UTransform GetMeanInfo(List<Actor> targetList)
        {
            // Averages the position and rotation of the non-null, living actors in targetList.
            // Returns null when none qualify, so callers must check.
            UTransform result = new UTransform();
            TrueSync.TSVector3 meanPos = TrueSync.TSVector3.zero;
            TrueSync.TSVector3 meanEuler = TrueSync.TSVector3.zero;
            int count = (int)targetList.Count;
            int nTargetActorCount = 0;
            for (int i = 0; i < count; ++i)
            {
                Actor target = targetList[i];
                if (target == null || target.IsLogicDeath())
                {
                    continue;
                }
                meanPos += target.Position;
                TrueSync.TSVector3 euler = target.Rotation.eulerAngles;
                // From the second counted actor on, each Euler angle goes through EulerNear
                // against the running mean before being summed; the first is used as read.
                if (nTargetActorCount > 0)
                {
                    euler = MathUtility.EulerNear(euler, meanEuler / nTargetActorCount);
                }
                meanEuler += euler;
                ++nTargetActorCount;
            }

            if (nTargetActorCount == 0)
            {
                return null;
            }

            // Each angle was taken within 180 of the running mean, so the average is brought back
            // into 0..360 after dividing: 350 and 30 average to 10, two at 270 to 270.
            result.position = meanPos / nTargetActorCount;
            result.rotation = TrueSync.TSQuaternion.Euler(MathUtility.WrapEuler(meanEuler / nTargetActorCount));
            // The averaged y is replaced by the height GetTerrainHeight returns at the mean
            // position.
            result.position.y = HUSingleton<GridNavManager>.Instance.GetTerrainHeight(result.position);
            return result;
        }

        /// <summary>
        /// Returns early unless the actor and its view are loaded and a skinned mesh renderer
        /// exists under the view's transform. Only the first such renderer is changed.
        /// </summary>
        public void ChangeSharedMaterials(bool bAdd, Actor actor, string[] addMaterials)
        {
            if (actor == null || addMaterials == null)
                return;

            if (!actor.IsLoaded)
                return;

            if (!actor.View.IsLoaded)
                return;
            
            var curSkin = actor.View.CurTransform.GetComponentInChildren<UnityEngine.SkinnedMeshRenderer>();
            if(curSkin == null)
                return;
            UnityEngine.Material[] materials = null;
            var srcMaterials = curSkin.sharedMaterials;
            if (srcMaterials == null)
                return;
            int nSrcLength = srcMaterials.Length;
            int nAddLength = addMaterials.Length;
            if (bAdd)//增加材质
            {
                // Adding appends the loaded materials after the current ones: 2 current plus 1
                // name gives 3 slots, with the new one last.
                materials = new UnityEngine.Material[nSrcLength + nAddLength];
                for(int i = 0; i < nSrcLength; ++i)
                {
                    materials[i] = srcMaterials[i];
                }
                for(int j = 0; j < nAddLength; ++j)
                {
                    var addMaterial = MMSingleton<ResourceManager>.Instance.Load<UnityEngine.Material>(addMaterials[j], EUnloadResType.Material, 300f);
                    materials[j + nSrcLength] = addMaterial;
                }
            }
            else
            {
                // Removing keeps the first current-minus-names entries and releases each named
                // resource. 3 current and 1 name keep the first 2, which undoes an earlier add
                // only if those materials are still at the end.
                int nDstLength = nSrcLength - nAddLength;
                materials = new UnityEngine.Material[nDstLength];
                for (int i = 0; i < nDstLength;++i)
                {
                    materials[i] = srcMaterials[i];
                }
                for (int j = 0; j < nAddLength; ++j)
                {
                    MMSingleton<ResourceManager>.Instance.ReleaseResource(addMaterials[j]);
                }
            }
            // A whole new array is assigned, since the per-slot edits above were made into a fresh
            // array.
            curSkin.sharedMaterials = materials;
        }
#endregion

        /// <summary>
        /// Non-summons take the lower indices and summons follow, keyed Index_0 upward, with Length
        /// as the total. Two non-summons and one summon give Index_0 and Index_1 to the
        /// non-summons, Index_2 to the summon, and Length 3.
        /// </summary>
        public static Hashtable RefreshStatusForEditor()
        {
            Hashtable hashtable = new Hashtable();
            List<Actor> allActors = HUSingleton<ActorManager>.Instance.GetAllActors();
            int nLenght = allActors != null ? allActors.Count : 0;

            int actorIndex = 0;

            for (int index = 0; index < nLenght; index++)
            {
                Actor actor = allActors[index];
                if (!(actor is Invoked))
                {
                    Hashtable actorTable = new Hashtable();
                    actor.RefreshStatusForEditor(actorTable);
                    hashtable.Add("Index_" + actorIndex, actorTable);
                    actorIndex++;
                }
            }

            for (int index = 0; index < nLenght; index++)
            {
                Actor actor = allActors[index];
                if (actor is Invoked)
                {
                    Hashtable actorTable = new Hashtable();
                    actor.RefreshStatusForEditor(actorTable);
                    hashtable.Add("Index_" + actorIndex, actorTable);
                    actorIndex++;
                }
            }

            hashtable.Add("Length", actorIndex);
            return hashtable;
        }

        public void NotifyCharacterMsg(Actor sender, Actor target, ECharacterMessage msg)
        {
            if (OnCharacterMsgEvent != null)
            {
                OnCharacterMsgEvent(sender, target, msg);
            }
        }

        /// <summary>
        /// Copies the list so a caller's result survives the next query clearing and refilling the
        /// shared cache.
        /// </summary>
        protected List<Actor> SNewList(List<Actor> cacheActors)
        {
            return new List<Actor>(cacheActors);
        }
    }
}
