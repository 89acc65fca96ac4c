/*
 * A channelled multi-hit skill. The caster becomes invisible under a buff while a projectile hops
 * through every target in range, nearest first, and a final hop returns to the caster.
 * OnSpellStart gathers and sorts the targets and resets state, and OnChanneling launches one hop
 * per elapsed interval. OnProjectileHitUnit damages each target, and when the return hop reaches
 * the caster it forces the end and restores the caster. OnChannelFinish, also reached through
 * OnBreak, clears the per-cast state.
 */
using System.Collections.Generic;
using BELVOLOR;
using MMLib;
using UnityEngine;
using System;
using TrueSync;

public class SkillSleightOfFist : BaseSkill
{
    protected List<Actor> m_TargetList = new List<Actor>();

    /// <summary>
    /// 攻击次数计数器
    /// </summary>
    protected int m_nAttackCounter;
    /// <summary>
    /// 每次攻击间隔
    /// </summary>
    protected int m_nChannelInterval;
    protected int m_nIntervalTimer;
    protected Actor m_CurrentEnemy;
    protected Actor m_LastEnemy;
    protected BaseBuff m_CurrentBuff;
    /// <summary>
    /// Set once the return hop is launched. It stops further hops and lets OnChannelFinish leave
    /// the buff and visibility to the hit handler.
    /// </summary>
    protected bool m_bClearUp;

    public override void OnPhaseStart()
    {
        base.OnPhaseStart();
        m_Owner.PlayAnimation(EAnimType.Cast_2);
    }

    public override void OnSpellStart()
    {
        base.OnSpellStart();

        //选取范围内的目标
        m_TargetList.ClearAndClone(HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, Config.AreaData));
        //目标排序
        m_TargetList.Sort(SortActorByDistanceAscending);

        m_nAttackCounter = 0;
        m_nIntervalTimer = 0;
        m_nChannelInterval = Config.ValueIntArray[0];
        // Starting from the caster makes the first hop fly from the caster to the nearest target.
        m_CurrentEnemy = m_Owner;
        m_bForceFinishByInternal = false;
        //无敌 +隐身
        HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0], out m_CurrentBuff);
        m_Owner.SetVisible(false);
        m_bClearUp = false;
    }

    public override void OnChanneling(int nFrameDelta)
    {
        base.OnChanneling(nFrameDelta);

        if (m_bClearUp)
        {
            return;
        }

        if (m_TargetList.Count <= 0)
        {
            //回到自己位置
            ReturnCasterPosition();
            return;
        }

        //checkInterval
        m_nIntervalTimer += nFrameDelta;

        // Frames accumulate across calls. With an interval of 10 and deltas of 4, the timer reads
        // 4, then 8, then 12, fires, and keeps the remainder of 2.
        if (m_nIntervalTimer < m_nChannelInterval)
        {
            return;
        }

        // This check is reached only after a full interval, so the return hop also waits one
        // interval after the last strike.
        if (m_nAttackCounter >= m_TargetList.Count)
        {
            ReturnCasterPosition();
            return;
        }

        m_nIntervalTimer -= m_nChannelInterval;

        m_LastEnemy = m_CurrentEnemy;
        m_CurrentEnemy = m_TargetList[m_nAttackCounter];

        var _projectile = HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_LastEnemy, m_CurrentEnemy, Config.ProjectileArray[0], this);
        // Speed that covers the hop in exactly the configured lifetime, with the difference from
        // Config.Speed passed as extra speed. For example, a distance of 6, a LifeTime of 2 and a
        // Speed of 5 give -2.
        var _speed = TSVector3.Distance(_projectile.CPPosition, _projectile.TargetCPPosition) / _projectile.Config.LifeTime;
        _projectile.SetExtraParam(EProjectileFloatParam.fAdditionSpeed, _speed.AsFloat() - _projectile.Config.Speed);
        m_nAttackCounter++;
    }

    protected void ReturnCasterPosition()
    {
        var _projectile = HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_CurrentEnemy, m_Owner, Config.ProjectileArray[0], this);
        var _speed = TSVector3.Distance(_projectile.CPPosition, _projectile.TargetCPPosition) / _projectile.Config.LifeTime;
        _projectile.SetExtraParam(EProjectileFloatParam.fAdditionSpeed, _speed.AsFloat() - _projectile.Config.Speed);     
        m_bClearUp = true;
    }

    public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
    {
        //回到自己时结束 否则目标挨打
        if (target == m_Owner)
        {
            m_bForceFinishByInternal = true;
            m_Owner.Buff.RemoveBuff(m_CurrentBuff);
            m_Owner.SetVisible(true);
            return;
        }

        //受击特效
        HUSingleton<EffectManager>.Instance.StartEffect(target, target, Config.HitEffectID);

        //创建伤害（飘字）
        HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent,
            BELVOLOR.EHurtType.PhysicalDamage, EHurtBy.Skill, "None", EDamageBehaviour.None);
    }

    public override void OnBreak()
    {
        base.OnBreak();

        OnChannelFinish();
    }

    public override void OnChannelFinish()
    {
        base.OnChannelFinish();
        //脱离无敌
        if (!m_bClearUp)
        {
            m_Owner.Buff.RemoveBuff(m_CurrentBuff);
            m_Owner.SetVisible(true);
        }

        //清理数据
        m_CurrentEnemy = null;
        m_bForceFinishByInternal = false;
        m_nAttackCounter = 0;
        m_nIntervalTimer = 0;
        m_nChannelInterval = 0;
        m_TargetList.Clear();
    }

    /// <summary>
    /// Orders targets by distance to the caster, nearest first. List.Sort is unstable, so targets
    /// at equal distance may come in any order.
    /// </summary>
    protected int SortActorByDistanceAscending(Actor actorA, Actor actorB)
    {
        FP distanceA = TSVector3.Distance(actorA.Position, m_Owner.Position);
        FP distanceB = TSVector3.Distance(actorB.Position, m_Owner.Position);

        if (distanceA == distanceB)
        {
            return 0;
        }
        else if (distanceA > distanceB)
        {
            return 1;
        }
        else
        {
            return -1;
        }
    }
}
