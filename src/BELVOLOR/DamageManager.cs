/*
 * Queues hurt and heal requests as pooled HurtEventMsg objects and resolves them on the next key
 * frame. DoHurt only fills a message and appends it. OnKeyFrame hands each queued message to
 * HandleHurtEvent and then returns it to the pool. HandleHurtEvent first checks that the target is
 * valid and not immune. It then takes one of three paths: a flat heal, a pure-damage shortcut, or
 * the full path of buff pre-hooks, dodge roll, base formula, multipliers, buff post-hooks, camp
 * restraint bonus and final buff hook. The result is applied to the target's HP, shown through
 * UIManager, and reported through the actor's and this manager's delegates unless
 * ShouldSendHurtMessage suppresses them.
 */
using UnityEngine;
using System;
using MMLib;
using TrueSync;
using System.Collections.Generic;

namespace BELVOLOR
{
    /// <summary>
    /// One queued hurt or heal request. nHurtValue means different things by path: a flat amount
    /// for AddHPConst and PureDamage, a percentage-style multiplier for Buff, Skill and SkillCrit,
    /// and the skill coefficient for pet attacks.
    /// </summary>
    public class HurtEventMsg
    {
        public Actor Caster;
        public Actor Target;
        public int nHurtValue;
        public EHurtType eHurtType; 				
        public EHurtBy eHurtBy;
        public string Flag;
        public EDamageBehaviour DamageBehabiour;
        public override string ToString()
        {
            // Reads Caster and Target directly, so both must be set before formatting.
            return string.Format("caster:{0}, target:{1}, hurt:{2} , hurttype: {3}, hurtby: {4}, flag:{5}, Behaviour:{6}", Caster.UniqueID, Target.UniqueID, nHurtValue, eHurtType, eHurtBy, Flag, DamageBehabiour);
        }
    }

    public class DamageManager : HUSingleton<DamageManager>
    {

        /// <summary>
        /// Pending requests, filled by DoHurt and drained by OnKeyFrame.
        /// </summary>
        protected List<HurtEventMsg> m_HurtEventMsgList;
        // 对象池
        protected HUClassObjectPool<HurtEventMsg> m_HurtEventMsgPool;

        /// <summary>
        /// Listeners receive the pooled message itself. It is recycled right after HandleHurtEvent
        /// returns, so a listener that stores it may later see another request's fields.
        /// </summary>
        public System.Action<int, HurtEventMsg> OnApplyDamageEvent;
        public System.Action<int, HurtEventMsg> OnGlobalAttackEvent;
        public System.Action<HurtEventMsg> OnAttackMissEvent;
        /// <summary>
        /// Indexed by a caster's CountryType. Each entry holds the single target CountryType that
        /// the caster gets the restraint bonus against.
        /// </summary>
        protected int[] m_CampRestraintRelationship;
        // 像素怪物中百分比基本都用万分比计算
        public void Initialize()
        {
            m_HurtEventMsgList = new List<HurtEventMsg>(30);
            m_HurtEventMsgPool = new HUClassObjectPool<HurtEventMsg>(50);
            InitializeCountryRestraint();
        }

        /// <summary>
        /// Drops queued messages without handling them and detaches all listeners. The pool keeps
        /// the objects it already holds.
        /// </summary>
        public void Terminate()
        {
            m_HurtEventMsgList.Clear();
            OnApplyDamageEvent = null;
            OnGlobalAttackEvent = null;
            OnAttackMissEvent = null;
        }

        public void OnKeyFrame(int nFrameDelta)
        {
            // Walks from the end, so messages are handled newest first. Each one is removed from
            // the queue, then recycled to the pool.
            for (int i = m_HurtEventMsgList.Count - 1; i >= 0; --i)
            {
                HurtEventMsg hurtEventMsg = m_HurtEventMsgList[i];
                HandleHurtEvent(hurtEventMsg);
                m_HurtEventMsgList.RemoveAt(i);
                m_HurtEventMsgPool.Recycle(hurtEventMsg);
            }
        }

        /// <summary>
        /// Forwards with the flag fixed to "None". The value is stored unchanged as nHurtValue.
        /// </summary>
        public void DoHurt(Actor caster, Actor target, int nHurtPercent, EHurtType hurtType, EHurtBy hurtBy, EDamageBehaviour behaviour)
        {
            DoHurt(caster, target, nHurtPercent, hurtType, hurtBy, "None", behaviour);
        }

        /// <summary>
        /// Only queues the request; nothing is checked or applied until the next OnKeyFrame. Actor
        /// state is therefore read at handling time, not at call time.
        /// </summary>
        public void DoHurt(Actor caster, Actor target, int nHurtValue, EHurtType hurtType, EHurtBy hurtBy = EHurtBy.Skill, string flag = "None", EDamageBehaviour behaviour = EDamageBehaviour.None)
        {
            HurtEventMsg hurtEventMsg = m_HurtEventMsgPool.Spawn(true);
            hurtEventMsg.Caster = caster;
            hurtEventMsg.Target = target;

            hurtEventMsg.nHurtValue = nHurtValue;
            hurtEventMsg.eHurtType = hurtType;
            hurtEventMsg.eHurtBy = hurtBy;
            hurtEventMsg.Flag = flag;
            hurtEventMsg.DamageBehabiour = behaviour;
            m_HurtEventMsgList.Add(hurtEventMsg);
        }

        protected void HandleHurtEvent(HurtEventMsg hurtEventMsg)
        {
            Actor caster = hurtEventMsg.Caster;
            Actor target = hurtEventMsg.Target;
            // Requests with a missing caster or target are dropped silently.
            if (caster == null || target == null) { return; }
            // Actor已死亡 伤害无效
            if (target.IsLogicDeath()) { return; }
            // 伤害发生时被炸 伤害无效
            if (!target.ShouldBeModifier()) { return; }
            // 不能被攻击
            if (hurtEventMsg.eHurtType == EHurtType.MagicDamage || hurtEventMsg.eHurtType == EHurtType.PhysicalDamage)
            {
                // The BeAttack ability is checked only for physical and magic damage, so heals and
                // other hurt types still land on a target that cannot be attacked.
                if (!target.Attr.IsEnableAbility(EAbilityFlag.BeAttack))
                {
                    return;
                }
            }
            //免疫伤害 : 依赖于Buff, 如果 Actor 的 所有Buff依次被拦截, 视作免疫
            if (target.Attr.IsEnableImmuneDamage(hurtEventMsg.DamageBehabiour))
            {
                return;
            }
            int nRealHurtValue = 0;
            // 加血处理
            if (hurtEventMsg.eHurtType == EHurtType.AddHPConst)
            {
                // Flat heal: nHurtValue is used as is. Caster and target buffs may each rewrite
                // it, in that order, and the amount is then added to HP as a positive value.
                nRealHurtValue = hurtEventMsg.nHurtValue;

                if (caster.Buff != null)
                {
                    nRealHurtValue = caster.Buff.OnModifyCasterAddHP(caster, target, nRealHurtValue, hurtEventMsg.eHurtType);
                }
                if (target.Buff != null)
                {
                    nRealHurtValue = target.Buff.OnModifyTargetAddHP(caster, target, nRealHurtValue, hurtEventMsg.eHurtType);
                }
                target.Attr.UpdateBaseHP(nRealHurtValue);
                if (OnApplyDamageEvent != null && ShouldSendHurtMessage(hurtEventMsg))
                {
                    OnApplyDamageEvent(nRealHurtValue, hurtEventMsg);
                }
                HUSingleton<UIManager>.Instance.PopUpHPStatus(caster, target, nRealHurtValue, hurtEventMsg.eHurtBy, hurtEventMsg.eHurtType);
                // The death check also runs after heals, since the buff hooks may return any
                // value.
                if (!target.IsAlive())
                {
                    target.Death.StartDeath(caster, true);
                }
                return;
            }


            // 伤害计算
            bool showImmu = true;

            // Pure damage skips dodge, buff hooks, the base formula and the restraint bonus. A
            // SkillCrit hit only scales nHurtValue by CritHurtRatio, so 200 with ratio 1.5 gives
            // 300.
            if (hurtEventMsg.DamageBehabiour.Contains(EDamageBehaviour.PureDamage))
            {
                // 比如额外暴击伤害 暂时就只有额外暴击伤害会发纯额外伤害的
                if (hurtEventMsg.eHurtBy == EHurtBy.SkillCrit)
                {
                    FP hurtRate = (FP)caster.Attr.CritHurtRatio;
                    nRealHurtValue = ((FP)hurtEventMsg.nHurtValue * hurtRate).AsInt();
                }
                else
                {
                    nRealHurtValue = hurtEventMsg.nHurtValue;
                }
            }
            else
            {
                // 通过特效伤害给的额外伤害计算
                if (caster.Buff != null)
                {
                    // Pre hooks return nothing and run before the dodge roll, so they fire even
                    // when the attack then misses.
                    caster.Buff.OnDealDamagePre(caster, target, hurtEventMsg.eHurtType, hurtEventMsg.eHurtBy);
                }

                if (target.Buff != null)
                {
                    target.Buff.OnTakeDamagePre(caster, target, hurtEventMsg.eHurtType, hurtEventMsg.eHurtBy);
                }

                // 闪避判定
                if (hurtEventMsg.eHurtBy == EHurtBy.Attack || hurtEventMsg.eHurtBy == EHurtBy.AttackCrit)
                {
                    // Dodge is rolled only for Attack and AttackCrit. A miss shows text, raises
                    // the caster's miss event and then the global one, and ends handling with no
                    // HP change and no attack events.
                    if (IsHitDodged(caster, target))
                    {
                        HUSingleton<UIManager>.Instance.PopUpStatusText(caster, "Miss", MMColor.COLOR_MISSING, 40, 0.5f, 0.2f, 0.8f, ETextMoveType.Up);

                        if (caster.OnAttackMissEvent != null)
                        {
                            caster.OnAttackMissEvent(hurtEventMsg.eHurtBy, target, hurtEventMsg.Flag);
                        }
                        if (OnAttackMissEvent != null)
                        {
                            OnAttackMissEvent(hurtEventMsg);
                        }
                        return;
                    }
                }

                // 暴击判定
                float hurtRate = 1;
                // Crit is not rolled here; the caller has already chosen AttackCrit or SkillCrit,
                // and this only applies CritHurtRatio.
                if (hurtEventMsg.eHurtBy == EHurtBy.AttackCrit || hurtEventMsg.eHurtBy == EHurtBy.SkillCrit)
                {
                    hurtRate = caster.Attr.CritHurtRatio;
                    // The shake roll uses RendererRandomer, so it never draws from FrameRandomer,
                    // which the dodge roll uses.
                    if (caster.Team.IsOperationTeam && RandomMaker.RendererRandomer.FastRand(0, 100) < 50)
                    {
                        HUSingleton<CameraManager>.Instance.DoSmallShake();
                    }
                }
                FP percent = FP.One;
                // 总体来说hurtValue应该伴随着hurtEventMsg.eHurtBy以下类型传过来 Buff||Skill||SkillCrit 如果没遵循，需要修改

                // 如果是使用宠物的攻击
                if (hurtEventMsg.DamageBehabiour.Contains(EDamageBehaviour.Pet))
                {
                    // Pet damage keeps a multiplier of one because nHurtValue already entered
                    // DamageFormulaPet as the skill coefficient.
                    percent = FP.One;

                }
                else if (hurtEventMsg.eHurtBy == EHurtBy.Buff ||
                    hurtEventMsg.eHurtBy == EHurtBy.Skill ||
                    hurtEventMsg.eHurtBy == EHurtBy.SkillCrit)
                {
                    // HP类型的技能
                    percent = (FP)hurtEventMsg.nHurtValue * FP.Percent;
                }
                else
                {
                    // Plain attacks ignore nHurtValue; their damage comes only from the base
                    // formula and the crit ratio.
                    percent = FP.One;
                }
                // For Buff, Skill and SkillCrit the multiplier is nHurtValue scaled by FP.Percent,
                // and the crit ratio multiplies it further.
                FP compoundMagnification = percent * (FP)hurtRate;

                // The base value comes from attack against defence. A zero or negative base is
                // only logged, and handling continues.
                nRealHurtValue = CalculateBaseHurtValue(caster, target, hurtEventMsg);
                if (nRealHurtValue <= 0)
                {
                    MMLogger.LogError("伤害为0,可能配置错误: " + hurtEventMsg.eHurtBy + ","
                        + hurtEventMsg.eHurtType + ", " + hurtEventMsg.Caster.Attr.ModelPath);
                }

                // Example: a base of 45, an attack hit (multiplier 1) and a crit ratio of 2 give
                // 90. AsInt turns the FP product back into an integer.
                nRealHurtValue = ((FP)nRealHurtValue * compoundMagnification).AsInt();

                // Attack-scaled heals apply the multiplier to the caster's attack stat and pass
                // through both heal hooks. They then return early, with no death check, no
                // RecordAttacker and no attack or global events.
                if (hurtEventMsg.eHurtType == EHurtType.AddHPPhy || hurtEventMsg.eHurtType == EHurtType.AddHPMagic)
                {
                    if (caster.Buff != null)
                    {
                        nRealHurtValue = caster.Buff.OnModifyCasterAddHP(caster, target, nRealHurtValue, hurtEventMsg.eHurtType);
                    }

                    if (target.Buff != null)
                    {
                        nRealHurtValue = target.Buff.OnModifyTargetAddHP(caster, target, nRealHurtValue, hurtEventMsg.eHurtType);
                    }
                    target.Attr.UpdateBaseHP(nRealHurtValue);
                    if (OnApplyDamageEvent != null && ShouldSendHurtMessage(hurtEventMsg))
                    {
                        OnApplyDamageEvent(nRealHurtValue, hurtEventMsg);
                    }
                    HUSingleton<UIManager>.Instance.PopUpHPStatus(caster, target, nRealHurtValue, hurtEventMsg.eHurtBy, hurtEventMsg.eHurtType);
                    return;
                }

                // Post hooks may rewrite the value, caster side first and then target side.
                if (caster.Buff != null)
                {
                    nRealHurtValue = caster.Buff.OnDealDamagePost(caster, target, nRealHurtValue, hurtEventMsg.eHurtType, hurtEventMsg.eHurtBy);
                }

                if (target.Buff != null)
                {
                    nRealHurtValue = target.Buff.OnTakeDamagePost(caster, target, nRealHurtValue, hurtEventMsg.eHurtType, hurtEventMsg.eHurtBy);
                }

                // 这一步是强行加入入的，如果你有更合理的地方请放到，或者干脆拿出去都可以
                nRealHurtValue = CalculateCountryRestraintDamage(caster, target, nRealHurtValue);

                // The final target hook sees the value after the restraint bonus has been added.
                if (target.Buff != null)
                {
                    int temp = nRealHurtValue;
                    nRealHurtValue = target.Buff.OnTakeDamageFinnal(caster, target, nRealHurtValue, hurtEventMsg.eHurtType, hurtEventMsg.eHurtBy);
                    // When this hook turns positive damage into zero or less, the IMM popup below
                    // is suppressed. Zero damage from earlier steps still shows it.
                    if (temp > 0 && nRealHurtValue <= 0)
                    {
                        showImmu = false;
                    }
                }
            }

            // HP is lowered by the negated amount. Death starts at once; otherwise the caster is
            // recorded as an attacker unless messages are suppressed.
            if (nRealHurtValue > 0)
            {
                target.Attr.UpdateBaseHP(-nRealHurtValue);
                if (OnApplyDamageEvent != null && ShouldSendHurtMessage(hurtEventMsg))
                {
                    OnApplyDamageEvent(nRealHurtValue, hurtEventMsg);
                }
                HUSingleton<UIManager>.Instance.PopUpHPStatus(caster, target, nRealHurtValue, hurtEventMsg.eHurtBy, hurtEventMsg.eHurtType);
                if (!target.IsAlive())
                {
                    target.Death.StartDeath(caster, true);
                }
                else
                {
                    if (ShouldSendHurtMessage(hurtEventMsg))
                    {
                        target.RecordAttacker(caster);
                    }
                }

                if (target.OnHurtDamageEvent != null && ShouldSendHurtMessage(hurtEventMsg))
                {
                    target.OnHurtDamageEvent(nRealHurtValue, hurtEventMsg.eHurtBy, caster, hurtEventMsg);
                }
            }
            else
            {
                if (showImmu)
                {
                    HUSingleton<UIManager>.Instance.PopUpStatusText(target, "IMM", MMColor.COLOR_STATUS, 30, 0.25f, 0.2f, 0.4f, ETextMoveType.Up);
                }
                // Zero or negative results are clamped to 0 before the events below, which still
                // fire for a fully absorbed hit.
                nRealHurtValue = 0;
            }
            // Caster and global attack events fire for both applied and absorbed damage, but not
            // for misses, heals or early rejections.
            if (caster.OnAttackTargetEvent != null && ShouldSendHurtMessage(hurtEventMsg))
            {
                caster.OnAttackTargetEvent(nRealHurtValue, hurtEventMsg.eHurtBy, target, hurtEventMsg);
            }

            if (OnGlobalAttackEvent != null && ShouldSendHurtMessage(hurtEventMsg))
            {
                OnGlobalAttackEvent(nRealHurtValue, hurtEventMsg);
            }

        }
        /// <summary>
        /// Virtual casters and the IgnoreEvent behaviour suppress events and attacker recording. HP
        /// changes and popups still happen.
        /// </summary>
        private bool ShouldSendHurtMessage(HurtEventMsg msg)
        {
            if (msg.Caster is VirtualActor)
            {
                return false;
            }
            if (msg.DamageBehabiour.Contains(EDamageBehaviour.IgnoreEvent))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns the caster's physical or magic attack for the two attack-scaled heal types, and
        /// 0 for any other type.
        /// </summary>
        protected int CalculateAddHPValueByAttackValue(Actor caster, Actor target, EHurtType hurtType)
        {
            if (hurtType == EHurtType.AddHPPhy)
            {
                return caster.Attr.PhysicAttack;
            }
            else if (hurtType == EHurtType.AddHPMagic)
            {
                return caster.Attr.MagicAttack;
            }
            return 0;
        }

        /// <summary>
        /// Caster buffs may rewrite the target's armour before the formula runs. The target's own
        /// buffs take no part in this step.
        /// </summary>
        protected int CalculateDamageByPhyDef(Actor caster, Actor target)
        {
            int nAttack = caster.Attr.PhysicAttack;
            int nDefence = target.Attr.Armour;
            if (caster.Buff != null)
            {
                nDefence = caster.Buff.OnModifyTargetDefense(caster, target, nDefence, EHurtType.PhysicalDamage);
            }
            return DamageFormula(nAttack, nDefence, caster, target);
        }

        /// <summary>
        /// Mirrors the physical version, using MagicAttack against MagicResist.
        /// </summary>
        protected int CalculateDamageByMagicDef(Actor caster, Actor target)
        {
            int nAttack = caster.Attr.MagicAttack;
            int nDefence = target.Attr.MagicResist;
            if (caster.Buff != null)
            {
                nDefence = caster.Buff.OnModifyTargetDefense(caster, target, nDefence, EHurtType.MagicDamage);
            }
            return DamageFormula(nAttack, nDefence, caster, target);
        }

        //闪避读取换算（N值）
        public FP MinHitRatio = (FP)0.25f;
        public FP MaxHitRatio = 1;
        /// <summary>
        /// The HitValue minus DodgeValue difference is divided by ConstantN and clamped to
        /// MinHitRatio..MaxHitRatio before being scaled to ten-thousandths.
        /// </summary>
        public FP ConstantN = 100;

        //暴击读取换算（M值）
        public FP MinHitCrit = (FP)0.05f;
        public FP MaxHitCrit = (FP)0.65f;
        /// <summary>
        /// Crit works the same way: CritValue minus AntiCritValue is divided by ConstantM and
        /// clamped to MinHitCrit..MaxHitCrit.
        /// </summary>
        public FP ConstantM = 100;

        //命中后判断是否闪避
        protected bool IsHitDodged(Actor caster, Actor target)
        {
            // Example: HitValue 60 and DodgeValue 20 give 40/100 = 0.4, so nMissRat is 4000 and
            // the hit counts as dodged when the roll exceeds 4000. A difference of 100 or more
            // gives 10000.
            int nHitValue = caster.Attr.HitValue - target.Attr.DodgeValue;
            if (nHitValue < 0) { nHitValue = 0; }
            int nMissRat = (TSMath.Clamp((FP)nHitValue / ConstantN, MinHitRatio, MaxHitRatio) * (FP)10000).AsInt();
            return RandomMaker.FrameRandomer.FastRand(0, 10001) > nMissRat;
        }

        //命中后判断是否暴击
        public bool IsHitCrit(Actor caster, Actor target)
        {
            // Example: CritValue 30 and AntiCritValue 10 give 0.2, so the threshold is 2000 and
            // the hit crits when the roll is at most 2000. The clamp keeps the threshold between
            // 500 and 6500.
            int nHitValue = caster.Attr.CritValue - target.Attr.AntiCritValue;
            if (nHitValue < 0) { nHitValue = 0; }
            int nMissRat = (TSMath.Clamp((FP)nHitValue / ConstantM, MinHitCrit, MaxHitCrit) * (FP)10000).AsInt();
            return RandomMaker.FrameRandomer.FastRand(0, 10001) <= nMissRat;
        }

        /// <summary>
        /// Piecewise linear in level, with a steeper slope in each band and no jump at the
        /// boundaries. Level 10 gives 1600, 30 gives 5600, 60 gives 15200 and 80 gives 25200; level
        /// 35 gives 5600 + 5*320 = 7200.
        /// </summary>
        protected float CalculateLevelCoefficient(int level)
        {
            int calcLvl = 0;
            if (level <= 10)
            {
                calcLvl = level * 160;
            }
            else if (level <= 30)
            {
                calcLvl = 1600 + (level - 10) * 200;
            }
            else if (level <= 60)
            {
                calcLvl = 5600 + (level - 30) * 320;
            }
            else if (level <= 80)
            {
                calcLvl = 15200 + (level - 60) * 500;
            }
            else
            {
                calcLvl = 25200 + (level - 80) * 800;
            }
            return calcLvl;
        }

        /// <summary>
        /// Same banding with larger steps: level 10 gives 4000, 30 gives 14000, 60 gives 38000 and
        /// 80 gives 63000. Level 70 gives 38000 + 10*1250 = 50500.
        /// </summary>
        protected float CalculateCritLevelCoefficient(int level)
        {
            int calcLvl = 0;
            if (level <= 10)
            {
                calcLvl = level * 400;
            }
            else if (level <= 30)
            {
                calcLvl = 4000 + (level - 10) * 500;
            }
            else if (level <= 60)
            {
                calcLvl = 14000 + (level - 30) * 800;
            }
            else if (level <= 80)
            {
                calcLvl = 38000 + (level - 60) * 1250;
            }
            else
            {
                calcLvl = 63000 + (level - 80) * 2000;
            }
            return calcLvl;
        }


        /// <summary>
        /// Computed in float as the average of a level term 5L/(5L+D) and an attack term A/(3D+A),
        /// multiplied by attack. Example: level 10, attack 100 and defence 50 give 0.25 + 0.2 =
        /// 0.45, so 45; defence 0 gives the full attack.
        /// </summary>
        protected int DamageFormula(int nAttack, int nDefence, Actor caster, Actor target)
        {
            long fAttack = nAttack;
            return MathUtility.RoundToInt((0.5f * caster.Attr.Level * 5f / (5 * caster.Attr.Level + nDefence) + 0.5f * fAttack / (3f * nDefence + fAttack)) * fAttack);
        }

        /// <summary>
        /// The integer product coefficient × coefficient × level is formed before conversion to FP.
        /// Example: coefficient 10, level 5 and defence 100 give 500 / (10 + 10) = 25.
        /// </summary>
        protected int DamageFormulaPet(int nSkillCoefficient, int nDefence, Actor caster)
        {
            return ((FP)(nSkillCoefficient * nSkillCoefficient * caster.Attr.Level) / (TSMath.Sqrt((FP)nDefence) + (FP)nSkillCoefficient)).AsInt();
        }
        // 基础伤害
        protected int CalculateBaseHurtValue(Actor caster, Actor target, HurtEventMsg hurtEventMsg)
        {
            int nBaseHurtValue = 0;
            // Pet requests use nHurtValue as the coefficient; heal types on this path give 0.
            if (hurtEventMsg.DamageBehabiour.Contains(EDamageBehaviour.Pet))
            {
                if (hurtEventMsg.eHurtType == EHurtType.PhysicalDamage)
                {
                    nBaseHurtValue = DamageFormulaPet(hurtEventMsg.nHurtValue, target.Attr.Armour, caster);

                }
                else if (hurtEventMsg.eHurtType == EHurtType.MagicDamage)
                {
                    nBaseHurtValue = DamageFormulaPet(hurtEventMsg.nHurtValue, target.Attr.MagicResist, caster);
                }
            }
            else
            {
                // Only physical, magic and attack-scaled heal types get a base value here. Any
                // other type yields 0, which the caller logs.
                if (hurtEventMsg.eHurtType == EHurtType.PhysicalDamage)
                {
                    nBaseHurtValue = CalculateDamageByPhyDef(caster, target);
                }
                else if (hurtEventMsg.eHurtType == EHurtType.MagicDamage)
                {
                    nBaseHurtValue = CalculateDamageByMagicDef(caster, target);
                }
                else if (hurtEventMsg.eHurtType == EHurtType.AddHPPhy || hurtEventMsg.eHurtType == EHurtType.AddHPMagic)
                {
                    nBaseHurtValue = CalculateAddHPValueByAttackValue(caster, target, hurtEventMsg.eHurtType);
                }
            }

            return nBaseHurtValue;
        }

        protected void InitializeCountryRestraint()
        {
            m_CampRestraintRelationship = new int[]
            {
            -1, 2, 4, 1, 3, 6,5
            };
        }
        public FP CampRestraintCoefficient = (FP)0.25f;
        private int CalculateCountryRestraintDamage(Actor caster, Actor target, int nDamage)
        {
            int nAddtion = 0;
            if (HasCountryRestraintRelationship(caster.CountryType, target.CountryType))
            {
                // Example: damage 100 with coefficient 0.25 adds 25, giving 125.
                nAddtion = ((FP)nDamage * CampRestraintCoefficient).AsInt();
            }
            return nDamage + nAddtion;
        }

        private bool HasCountryRestraintRelationship(int sourceCounrty, int targetCountry)
        {
            // Only the caster's country is range-checked; the target's is just compared with the
            // entry. For example, a caster country of 1 matches only target country 2.
            if (sourceCounrty < 0 || sourceCounrty >= m_CampRestraintRelationship.Length)
            {
                return false;
            }
            return m_CampRestraintRelationship[sourceCounrty] == targetCountry;
        }
    }
}
