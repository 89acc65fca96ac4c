/*
 * Owns an actor's equipped skill scripts and routes lifecycle, update and state queries to them.
 * Each skill config names a script type that is created by reflection in the BELVOLOR namespace,
 * attached to the owner and tagged with its source (normal, talent, equipment suit, speciality),
 * so each source can be cleared and reloaded on its own. The list is re-sorted by priority after
 * each load, and the normal attack is kept outside it. For Hero owners, changes to the lock flags,
 * to the skill ability flag or to the manual skill's status are turned into a SkillCastStateArgs
 * event sent through the message system.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MMLib;

namespace BELVOLOR
{
    public class ComponentSkill : BaseComponent
    {
        public Action<BaseSkill, ESkillState, ESkillState> OnSkillPhaseChangeEvent;
        public Action OnSkillCooldownChangeEvent;
        public Action<BaseSkill> OnEnterSkillPhaseEvent;

        BaseSkill m_CurrentSkill;

        public BaseSkill CurrentSkill
        {
            set { m_CurrentSkill = value; }
            get { return m_CurrentSkill; }
        }

        /// <summary>
        /// Counts only the equipped list; the normal attack is not included.
        /// </summary>
        public int SkillCount { get { return m_EquipSkillList.Count; } }

        public bool LockedByDecision
        {
            // Changing the value re-broadcasts the cast state; assigning the same value does
            // nothing.
            get { return m_bLockedByDecision; }
            set
            {
                if (m_bLockedByDecision != value)
                {
                    m_bLockedByDecision = value;
                    NotifySkillCastStateChanged(ESkillStatusSource.HighPrority);     
                }
            }
        }
        protected NormalAttack m_NormalAttack;
        /// <summary>
        /// Set while loading default skills to the skill whose config has the Manual behavior bit;
        /// if several have it, the last in config order wins.
        /// </summary>
        public BaseSkill ManualSkill;
        protected bool m_bLockedByDecision;
        protected bool m_bIgnoreOperation;
        /// <summary>
        /// Created once on first broadcast and reused, so listeners receive the same object each
        /// time.
        /// </summary>
        protected SkillCastStateArgs m_SkillCastStateArgs;

        // 粗暴处理-赋能
        public bool IgnoreOperation
        {
            get { return m_bIgnoreOperation; }
            // While true, StartSkill rejects every request with IgnoreOperation; changes
            // re-broadcast the cast state.
            set
            {
                if (m_bIgnoreOperation != value)
                {
                    m_bIgnoreOperation = value;
                    NotifySkillCastStateChanged(ESkillStatusSource.HighPrority);
                }
            }
        }

        public bool IsSkillControlTransform
        {
            get
            {
                // False when no skill is current; otherwise the current skill decides.
                if (m_CurrentSkill == null)
                {
                    return false;
                }

                return m_CurrentSkill.IsSkillControlTransform();
            }
        }

        /// <summary>
        /// Kept sorted by priority, highest first, ties broken by higher skill ID; skills from all
        /// sources share the list and are told apart by SourceTag.
        /// </summary>
        protected List<BaseSkill> m_EquipSkillList = new List<BaseSkill>();
        /// <summary>
        /// Reused buffer, cleared on every call; callers get a fresh array copy.
        /// </summary>
        protected List<ISkillInfo> m_SpecialitySkillInfoCaches = new List<ISkillInfo>(4);

        public ComponentSkill(Actor owner) : base(owner)
        {
        }

        public override bool OnActivate()
        {
            // Subscribing here and unsubscribing in OnDeactivate keeps the ability-change handler
            // attached only while the component is active.
            m_Owner.Attr.OnAbilityChangedEvent += OnAbilityChangedEvent;
            OnActiveEquipsSkill();
            return base.OnActivate();
        }

        public override bool OnDeactivate(BaseComponent newComponent)
        {
            m_Owner.Attr.OnAbilityChangedEvent -= OnAbilityChangedEvent;
            // Phase-change listeners are dropped on deactivation, so they must subscribe again
            // after reactivation.
            OnSkillPhaseChangeEvent = null;
            OnDeactivateEquipsSkill();
            return base.OnDeactivate(newComponent);
        }

        private void OnAbilityChangedEvent( EAbilityFlag abilityFlag )
        {
            // Only changes to the Skill ability flag affect the cast state.
            if( abilityFlag != EAbilityFlag.Skill ) return;

            NotifySkillCastStateChanged( ESkillStatusSource.HighPrority );
        }

        /// <summary>
        /// Pet loading uses the active skill as the only default skill, with no normal attack, then
        /// loads talent skills.
        /// </summary>
        public void LoadSkillData(IPetInfo petInfo)
        {
            if (petInfo == null)
            {
                return;
            }

            // 拉取技能
            ISkillInfo[] skillInfos = null;
            if (petInfo.ActiveSkill != null)
            {
                // When there is no active skill the array stays null, and LoadDefaultSkills then
                // just removes existing normal skills.
                skillInfos = new[] {petInfo.ActiveSkill};
            }

            // 加载默认技能
            LoadDefaultSkills(skillInfos, null);

            // Null TalentData counts as zero talents, and talents without a skill are skipped.
            int SkillCount = petInfo.TalentData != null ? petInfo.TalentData.Length : 0;
            List<ISkillInfo> TalentSkillInfos = new List<ISkillInfo>(5);
            for (int i = 0; i < SkillCount; i++)
            {
                IPetTalent talentData = petInfo.TalentData[i];
                if (talentData.TalentSkill != null)
                {
                    TalentSkillInfos.Add(talentData.TalentSkill);
                }
            }

            // 加载天赋技能
            LoadSpecialSkill(TalentSkillInfos.ToArray(), ESkillSourceTag.Talent);
        }

        /// <summary>
        /// 初始化时装载技能
        /// </summary>
        public void LoadSkillData(IActorInfo actorInfo)
        {
            if (actorInfo == null)
            {
                return;
            }
            
            // 加载默认技能
            LoadDefaultSkills(actorInfo.SkillList, actorInfo.NormalAtk);

            // 加载专属技能
            ISkillInfo suitSkill = actorInfo.OptionData != null ? actorInfo.OptionData.SuitSkill : null;
            // Called even when the suit skill is null, so any earlier EquipSuit skills are still
            // removed.
            LoadSpecialSkill(suitSkill, ESkillSourceTag.EquipSuit);

            // 武器技能
            LoadSpecialSkill(CalculateSpecialitySkillInfo(actorInfo), ESkillSourceTag.Speciality);
        }

        /// <summary>
        /// 处理武器
        /// </summary>
        public ISkillInfo[] CalculateSpecialitySkillInfo(IActorInfo actorInfo)
        {
            // Cleared on each call so the result reflects only this actor.
            m_SpecialitySkillInfoCaches.Clear();
            if (actorInfo.OptionData == null)
            {
                return m_SpecialitySkillInfoCaches.ToArray();
            }

            ISpecialityInfo[] specList = actorInfo.OptionData.SpecList;
            if (specList == null)
            {
                return m_SpecialitySkillInfoCaches.ToArray();
            }

            foreach (ISpecialityInfo oneSpec in specList)
            {
                // Only specialities of type 技能 add a skill; Para1 is the template ID, and IDs with
                // no template are dropped.
                if (oneSpec.Type == SpecialityType.技能)
                {
                    ISkillInfo skillInfo = SkillManager.Instance.GetSkillInfoTemplate(oneSpec.Para1);
                    if (skillInfo != null)
                    {
                        m_SpecialitySkillInfoCaches.Add(skillInfo);
                    }
                }
            }

            return m_SpecialitySkillInfoCaches.ToArray();
        }

        /// <summary>
        /// 重新装载技能
        /// </summary>
        public void ReloadDefaultSkill(ISkillInfo[] skillInfos, ISkillInfo normalAtk)
        {
            // Old normal skills are deactivated before LoadDefaultSkills removes them, and only
            // the newly loaded ones are activated afterwards.
            OnDeactivateEquipsSkill(ESkillSourceTag.Normal);

            LoadDefaultSkills(skillInfos, normalAtk);

            OnActiveEquipsSkill(ESkillSourceTag.Normal);
        }

        /// <summary>
        /// 重新装载技能
        /// </summary>
        public void ReloadSpecialSkill(ISkillInfo newSkillInfo, ESkillSourceTag sourceTag)
        {
            // Same deactivate, load, activate order, limited to the one source tag.
            OnDeactivateEquipsSkill(sourceTag);

            LoadSpecialSkill(newSkillInfo, sourceTag);

            OnActiveEquipsSkill(sourceTag);
        }

        /// <summary>
        /// 重新装载技能
        /// </summary>
        public void ReloadSpecialSkill(ISkillInfo[] newSkillInfos, ESkillSourceTag sourceTag)
        {
            OnDeactivateEquipsSkill(sourceTag);

            LoadSpecialSkill(newSkillInfos, sourceTag);

            OnActiveEquipsSkill(sourceTag);
        }

        /// <summary>
        /// 加载特殊技能
        /// </summary>
        /// <param name="skillInfo"></param>
        public void LoadSpecialSkill(ISkillInfo skillInfo, ESkillSourceTag sourceTag)
        {
            // The tag's skills are removed first, so passing null removes this source's skills
            // entirely.
            CleanupEquipSkill(sourceTag);

            if (skillInfo != null)
            {
                if (string.IsNullOrEmpty(skillInfo.Script))
                {
                    return;
                }

                // The script name is resolved with the BELVOLOR. prefix; CreateInstance needs a
                // parameterless constructor.
                Type type = TypeUtility.GetType(skillInfo.Script, "BELVOLOR.");
                if (Equals(type, null))
                {
                    return;
                }

                BaseSkill specSkill = (BaseSkill)Activator.CreateInstance(type);
                if (specSkill == null)
                {
                    return;
                }

                // Tag and config are set before Attach and Initialize so the skill already sees
                // them while initializing.
                specSkill.SourceTag = sourceTag;
                specSkill.Config = skillInfo;
                specSkill.Attach(m_Owner);
                specSkill.Initialize();

                m_EquipSkillList.Add(specSkill);
            }

            // 排序脚本按优先级顺序
            m_EquipSkillList.Sort(SortSkillByPriorityDescending);
        }

        /// <summary>
        /// 加载特殊技能
        /// </summary>
        /// <param name="skillInfos"></param>
        public void LoadSpecialSkill(ISkillInfo[] skillInfos, ESkillSourceTag sourceTag)
        {
            CleanupEquipSkill(sourceTag);

            // A null array loads nothing but still clears the tag.
            int nCount = (skillInfos == null) ? 0 : skillInfos.Length;
            for (int i = 0; i < nCount; ++i)
            {
                ISkillInfo info = skillInfos[i];
                if (info == null || string.IsNullOrEmpty(info.Script))
                {
                    continue;
                }

                Type type = TypeUtility.GetType(info.Script, "BELVOLOR.");
                if (Equals(type, null))
                {
                    continue;
                }

                BaseSkill skill = (BaseSkill)Activator.CreateInstance(type);
                if (skill != null)
                {
                    skill.SourceTag = sourceTag;
                    skill.Config = info;
                    skill.Attach(m_Owner);
                    skill.Initialize();

                    m_EquipSkillList.Add(skill);
                }
            }

            // 排序脚本按优先级顺序
            m_EquipSkillList.Sort(SortSkillByPriorityDescending);
        }

        /// <summary>
        /// 加载技能
        /// 加载配置的技能脚本
        /// </summary>
        /// <param name="skillInfos"></param>
        protected void LoadDefaultSkills(ISkillInfo[] skillInfos, ISkillInfo normalAtk)
        {
            int nCount = (skillInfos == null) ? 0 : skillInfos.Length;

            // Only Normal-tagged skills are removed; talent, suit and speciality skills stay.
            CleanupEquipSkill(ESkillSourceTag.Normal);

            for (int i = 0; i < nCount; ++i)
            {
                ISkillInfo info = skillInfos[i];
                if (string.IsNullOrEmpty(info.Script))
                {
                    continue;
                }

                Type type = TypeUtility.GetType(info.Script, "BELVOLOR.");
                if (Equals(type, null))
                {
                    continue;
                }

                BaseSkill skill = (BaseSkill)Activator.CreateInstance(type);
                if (skill != null)
                {
                    skill.SourceTag = ESkillSourceTag.Normal;
                    skill.Config = info;
                    skill.Attach(m_Owner);
                    skill.Initialize();

                    m_EquipSkillList.Add(skill);

                    // SkillBehavior is a bit set; the Manual bit marks the skill the player
                    // triggers.
                    if (skill.Config.SkillBehavior.ContainsBit((int)ESkillBehavior.Manual))
                    {
                        ManualSkill = skill;
                    }
                }
            }

            // 排序脚本按优先级顺序
            m_EquipSkillList.Sort(SortSkillByPriorityDescending);

            // 加载普攻技能 AT_NormalSkill
            if (normalAtk != null)
            {
                // The normal attack is not added to the list; m_NormalAttack keeps it only if the
                // created script is a NormalAttack, otherwise it becomes null.
                BaseSkill normalSkill = (BaseSkill)Activator.CreateInstance(TypeUtility.GetType(normalAtk.Script, "BELVOLOR."));
                normalSkill.SourceTag = ESkillSourceTag.Normal;
                normalSkill.Config = normalAtk;
                normalSkill.Attach(m_Owner);
                normalSkill.Initialize();

                m_NormalAttack = normalSkill as NormalAttack;
            }

            // Starts a zero cooldown on every equipped skill, manual ones included, across all
            // sources.
            ForceStartCoolDown(0, true);
        }

        /// <summary>
        /// Example: priorities 5 and 3 put the 5 first; two skills of priority 5 with IDs 101 and
        /// 102 put 102 first.
        /// </summary>
        private int SortSkillByPriorityDescending(BaseSkill skillA, BaseSkill skillB)
        {
            if ( skillA.Config.Priority == skillB.Config.Priority )
            {
                if( skillA.Config.SkillId > skillB.Config.SkillId ) return -1;
                if( skillA.Config.SkillId < skillB.Config.SkillId ) return 1;

                return 0;
            }

            if( skillA.Config.Priority > skillB.Config.Priority ) return -1;

            return 1;
        }
        /// <summary>
        /// 对外接口开启技能
        /// </summary>
        /// <param name="nSkillID"></param>
        public ESkillErrorCode StartSkill(int nSkillID, bool bSyncOperation)
        {
            // Checks run in a fixed order, so the code returned is the first rule that fails:
            // ignore, auto AI mode, not equipped, locked, missing target, the skill's own start
            // rules, repeated click.
            if (IgnoreOperation)
            {
                return ESkillErrorCode.IgnoreOperation;
            }

            if (m_Owner.AI.SkillAIMode == ESkillAIMode.Auto)
            {
                return ESkillErrorCode.IgnoreOperation;
            }

            // Looks up through the owner's skill component rather than this list directly.
            BaseSkill skill = m_Owner.Skill.GetSkillBySkillID(nSkillID);
            if (skill == null)
            {
                return ESkillErrorCode.SkillNotEquip;
            }

            if (LockedByDecision) { return ESkillErrorCode.LockedByDecision; }

            // A skill flagged to auto-target the nearest priority target fails with NeedTarget
            // when its pre-phase search finds nobody.
            if ((skill.Config.SkillBehavior & (int)ESkillBehavior.AutoTargetNearestPriority) != 0)
            {
                List<Actor> list = skill.FindTendencyTargetsPrePhase();
                if (list == null || list.Count <= 0)
                {
                    return ESkillErrorCode.NeedTarget;
                }
            }

            //不受解析环境状态影响的限制
            ESkillErrorCode error = skill.IsSkillCanStart();
            if (error != ESkillErrorCode.Success)
            {
                return error;
            }

            if (m_Owner.AI.HasManualSkill(nSkillID))
            {
                return ESkillErrorCode.RepeatedClick;
            }

            // A sync operation only validates and returns Success without queuing the skill or
            // changing its status.
            if (bSyncOperation)
            {
                return ESkillErrorCode.Success;
            }

            // Queues the skill for the AI, marks it WaitSpell and broadcasts; the broadcast goes
            // out only if this skill is ManualSkill.
            m_Owner.AI.PushManualSkill(nSkillID);
            skill.EnableStatus(ESkillStatus.WaitSpell);
            m_Owner.Skill.NotifySkillCastStateChanged(ESkillStatusSource.Skill, skill);

            return ESkillErrorCode.Success;
        }

        /// <summary>
        /// Returns the first skill with the ID in priority order, or null.
        /// </summary>
        public BaseSkill GetSkillBySkillID(int nSkillID)
        {
            foreach (BaseSkill skill in m_EquipSkillList)
            {
                if (skill.Config.SkillId == nSkillID)
                {
                    return skill;
                }
            }

            return null;
        }

        /// <summary>
        /// Index follows the sorted order; out-of-range values give null.
        /// </summary>
        public BaseSkill GetSkillByIndex(int nIndex)
        {
            if (nIndex >= 0 && nIndex < m_EquipSkillList.Count)
            {
                return m_EquipSkillList[nIndex];
            }

            return null;
        }

        /// <summary>
        /// Returns the first skill, in priority order, that is a T.
        /// </summary>
        public T GetEquipSkill<T>() where T : BaseSkill
        {
            foreach (BaseSkill skill in m_EquipSkillList)
            {
                if (skill is T)
                {
                    return skill as T;
                }
            }

            return null;
        }

        public NormalAttack GetNormalAttack()
        {
            return m_NormalAttack;
        }
        #region 状态

        /// <summary>
        /// 死亡处理
        /// </summary>
        /// <param name="bAttack"></param>
        public void OnOwnerDeath(bool bAttack)
        {
            int nCount = m_EquipSkillList.Count;
            for (int i = 0; i < nCount; ++i)
            {
                m_EquipSkillList[i].OnOwnerDeath(bAttack);
            }
        }

        public void PrepareDeath(bool bAttack)
        {
            int nCount = m_EquipSkillList.Count;
            for (int i = 0; i < nCount; ++i)
            {
                m_EquipSkillList[i].PrepareDeath(bAttack);
            }
        }

        public void OnOwnerReborn()
        {
            int nCount = m_EquipSkillList.Count;
            for (int i = 0; i < nCount; ++i)
            {
                m_EquipSkillList[i].OnOnwerReborn();
            }
        }

        public void OnActiveEquipsSkill()
        {
            int nCount = m_EquipSkillList.Count;
            for (int i = 0; i < nCount; ++i)
            {
                m_EquipSkillList[i].OnActivate();
            }
        }

        public void OnDeactivateEquipsSkill()
        {
            int nCount = m_EquipSkillList.Count;
            for (int i = 0; i < nCount; ++i)
            {
                m_EquipSkillList[i].OnDeactivate();
            }
        }

        /// <summary>
        /// Tag-filtered variants used by the reload methods to touch only one source.
        /// </summary>
        public void OnActiveEquipsSkill(ESkillSourceTag sourceTag)
        {
            foreach (BaseSkill skill in m_EquipSkillList)
            {
                if (skill.SourceTag == sourceTag)
                {
                    skill.OnActivate();
                }
            }
        }

        public void OnDeactivateEquipsSkill(ESkillSourceTag sourceTag)
        {
            foreach (BaseSkill skill in m_EquipSkillList)
            {
                if (skill.SourceTag == sourceTag)
                {
                    skill.OnDeactivate();
                }
            }
        }

        /// <summary>
        /// 清除技能
        /// </summary>
        private void CleanupEquipSkill(ESkillSourceTag sourceTag)
        {
            // Walking backwards keeps RemoveAt from shifting entries that are still to be checked.
            for (int i = m_EquipSkillList.Count - 1; i >= 0; --i)
            {
                if (m_EquipSkillList[i].SourceTag == sourceTag)
                {
                    m_EquipSkillList.RemoveAt(i);
                }
            }
        }

        #endregion 状态

        #region 其他

        /// <summary>
        /// 让FX控制的动画事件也能进SKILL脚本
        /// </summary>
        /// <param name="nFrameDelta"></param>
        public override void OnKeyFrame(int nFrameDelta)
        {
            int nCount = m_EquipSkillList.Count;
            for (int i = 0; i < nCount; ++i)
            {
                m_EquipSkillList[i].OnKeyFrame(nFrameDelta);
            }
        }

        public override void OnUpdate()
        {
            int nCount = m_EquipSkillList.Count;
            for (int i = 0; i < nCount; ++i)
            {
                // Each skill gets the frame-sync renderer delta, not a fixed step.
                m_EquipSkillList[i].OnUpdate(FrameSync.FrameSyncManager.Instance.RendererDelta);
            }
        }

        public void ForceStartCoolDown(int nSkilLCD, bool bIncludeManul)
        {
            int nCount = m_EquipSkillList.Count;
            for (int i = 0; i < nCount; ++i)
            {
                BaseSkill skill = m_EquipSkillList[i];
                // With bIncludeManul false, skills with the Manual bit keep their current
                // cooldown.
                if (bIncludeManul || !skill.Config.SkillBehavior.ContainsBit((int)ESkillBehavior.Manual))
                {
                    skill.BeginCooldown(nSkilLCD);
                }
            }
        }

        /// <summary>
        /// 强制开始CD（秒级）
        /// </summary>
        /// <param name="SkillCDRatio">技能cd按这个比例处理</param>
        public void ForceStartCoolDown(float SkillCDRatio)
        {
            // Only skills already cooling are touched; example: 10 remaining with ratio 0.3
            // restarts at 10 - 3 = 7, and ratio 1 gives 0.
            int nCount = m_EquipSkillList.Count;
            for (int i = 0; i < nCount; ++i)
            {
                BaseSkill skill = m_EquipSkillList[i];
                if (skill.SkillCDRemain > 0)
                {
                    int skilLCD = skill.SkillCDRemain - MathUtility.RoundToInt(skill.SkillCDRemain * SkillCDRatio);
                    skill.BeginCooldown(skilLCD);
                }
            }
        }

        public void PreloadFxResource()
        {
            // The normal attack is preloaded first, then every equipped skill.
            if (m_NormalAttack != null)
            {
                PreloadResourceByBaseSkill(m_NormalAttack);
            }

            for (int i = 0; i < m_EquipSkillList.Count; i++)
            {
                BaseSkill skill = m_EquipSkillList[i];
                if (skill != null)
                {
                    PreloadResourceByBaseSkill(skill);
                }
            }
        }

        /// <summary>
        /// 对技能吃到的所有buff/效果/子弹/受击效果/脚本Prafab进行加载
        /// </summary>
        /// <param name="skill"></param>
        /// <returns></returns>
        protected void PreloadResourceByBaseSkill(BaseSkill skill)
        {
            if (skill == null) return;

            // Loads the hit effect, each effect, buff and projectile the config names, then the
            // skill's own resources.
            EffectManager.Instance.PreloadResource(skill.Config.HitEffectID);

            int configCount = skill.Config.EffectArray.Length;
            for (int j = 0; j < configCount; ++j)
            {
                EffectManager.Instance.PreloadResource(skill.Config.EffectArray[j]);
            }
            configCount = skill.Config.BuffArray.Length;
            for (int j = 0; j < configCount; ++j)
            {
                BuffManager.Instance.PreloadResource(skill.Config.BuffArray[j]);
            }
            configCount = skill.Config.ProjectileArray.Length;
            for (int j = 0; j < configCount; ++j)
            {
                ProjectileManager.Instance.PreloadResource(skill.Config.ProjectileArray[j]);
            }

            skill.PreloadResource();
        }

        /// <summary>
        /// 重置 static方法，防止引用泄露
        /// </summary>
        public void ResetPriorityTarget()
        {
            if (m_NormalAttack != null)
            {
                m_NormalAttack.SetPriorityTarget(null);
            }
        }

        /// <summary>
        /// 设置优先挑选的目标
        /// </summary>
        /// <param name="target"></param>
        public void SetPriorityTarget(Actor target)
        {
            if (m_NormalAttack != null)
            {
                m_NormalAttack.SetPriorityTarget(target);
            }
        }

        public override void OnCleanup(ECleanupReason reason)
        {
            base.OnCleanup(reason);
            int nCount = m_EquipSkillList.Count;
            for (int i = 0; i < nCount; ++i)
            {
                m_EquipSkillList[i].OnCleanup(reason);
            }
        }

        public void NotifySkillCastStateChanged( ESkillStatusSource statusSource, object InParam = null )
        {
            // Only Hero owners broadcast cast state.
            if( !(m_Owner is Hero) ) return;
            
            // Notifications from a skill are dropped unless that skill is ManualSkill.
            if( statusSource == ESkillStatusSource.Skill && InParam != ManualSkill)
            {
                return;
            }
            
            if(m_SkillCastStateArgs == null)
            {
                m_SkillCastStateArgs = new SkillCastStateArgs( SkillCastStateEnum.COMMON, m_Owner.nUserHeroId, m_Owner.strUserUId );
            }
            
            // The args object is reused, so the hero ID is refreshed on every broadcast.
            m_SkillCastStateArgs.UserHeroId = m_Owner.nUserHeroId;
            m_SkillCastStateArgs.State = ProcessCurrentSkillCastState(statusSource);
            
            HUSingleton<MMMessageSystem>.Instance.CastEvent( this, m_SkillCastStateArgs );
        }

        /// <summary>
        /// Any skill that refuses automatic buff removal makes this false; an empty list gives
        /// true.
        /// </summary>
        public bool ShouldRemoveBuffAutoWhenDeath()
        {
            foreach (var skill in m_EquipSkillList)
            {
                if (!skill.ShouldRemoveBuffAutoWhenDeath())
                {
                    return false;
                }
            }

            return true;
        }

        private SkillCastStateEnum ProcessCurrentSkillCastState( ESkillStatusSource statusSource )
        {
            // Death wins outright and is returned without any other flag.
            if( m_Owner.IsLogicDeath() )
            {
                return SkillCastStateEnum.DEAD;
            }
            
            // Flags are OR-ed; example: skill ability disabled and ManualSkill in WaitSpell, from
            // source Skill, gives FORBIDDEN | CASTING.
            SkillCastStateEnum flag = SkillCastStateEnum.None;

            //只需判断是否实际可释放
            if( !m_Owner.Attr.IsEnableAbility( EAbilityFlag.Skill ) )
            {
                flag |= SkillCastStateEnum.FORBIDDEN;
            }
            
            // The HighPrority source adds nothing beyond FORBIDDEN; Energy also marks UNAVAILABLE
            // when energy is short of the manual skill's cost.
            switch( statusSource )
            {
                case ESkillStatusSource.Skill:
                    if( ManualSkill != null )
                    {
                        if( ManualSkill.IsEnableStatus( ESkillStatus.StartSpell ) )
                        {
                            flag |= SkillCastStateEnum.TRUE_CAST;
                        }

                        if( ManualSkill.IsEnableStatus( ESkillStatus.WaitSpell ) )
                        {
                            flag |= SkillCastStateEnum.CASTING;
                        }
                    }
                    break;
                case ESkillStatusSource.Energy:
                    if( ManualSkill != null )
                    {
                        if( ManualSkill.IsEnableStatus( ESkillStatus.WaitSpell ) )
                        {
                            flag |= SkillCastStateEnum.CASTING;
                        }
                        
                        if( !m_Owner.IsEnergyEnough( ManualSkill.GetSkillCost() ) )
                        {
                            flag |= SkillCastStateEnum.UNAVAILABLE;
                        }
                    }
                    break;
            }
            
            return flag;
        }

        /// <summary>
        /// Adds SkillCount and one Index_i table per skill, in sorted order; CD reads as remaining
        /// / cooldown time( configured CD ).
        /// </summary>
        public override void RefreshStatusForEditor(Hashtable data)
        {
            data.Add("SkillCount", SkillCount);
            for (int i = 0; i < SkillCount; i++)
            {
                BaseSkill skill = GetSkillByIndex(i);
                Hashtable tempData = new Hashtable();
                data.Add("Index_" + i, tempData);

                tempData.Add("SkillId", skill.Config.SkillId.ToString());
                tempData.Add("Type", skill.GetType().ToString());
                tempData.Add("SkillBehavior", ((ESkillBehavior) skill.Config.SkillBehavior).ToString("F"));
                tempData.Add("CD", skill.SkillCDRemain + " / " + skill.GetSkillCooldwonTime() + "( " + skill.Config.CD + " )");
                tempData.Add("Description", skill.Description());
            }
        }

        #endregion //其他
    }
}
