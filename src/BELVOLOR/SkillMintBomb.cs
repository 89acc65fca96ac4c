/*
 * Scatters bomb projectiles in a cone in front of the owner, damages the units they hit, and
 * resets its cooldown on hero kills or assists. OnSpellStart fills m_CachePositions through
 * CalculateBombPosition and creates one projectile per position. CreateMintBomb is public so
 * SkillCatBoxing can spawn single bombs on its timer. OnProjectileHitUnit applies the damage for
 * the projectiles this skill creates.
 */
using UnityEngine;
using System.Collections.Generic;
using TrueSync;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 技能：猫猫拳 - 暴击弹弹炮
    /// </summary>
    public class SkillMintBomb : BaseSkill
    {
        /// <summary>
        /// Reused on every cast; CalculateBombPosition clears it and refills it before OnSpellStart
        /// reads it.
        /// </summary>
        protected List<TSVector3> m_CachePositions = new List<TSVector3>(20);

        public override void OnActivate()
        {
            base.OnActivate();
            m_Owner.OnKillEnemyEvent += KillEnemyHandler;
            m_Owner.OnAssistKillEnemyEvent += KillEnemyHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Owner.OnKillEnemyEvent -= KillEnemyHandler;
            m_Owner.OnAssistKillEnemyEvent -= KillEnemyHandler;
        }

        protected void KillEnemyHandler(Actor deadActor)
        {
            // Kills and assists both land here. Only hero deaths reset the cooldown, and a null
            // actor is ignored.
            if (deadActor != null && deadActor.UnitTargetType == EUnitTargetType.Hero)
            {
                BeginCooldown(0);
            }
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            int nBombNumber = Config.ValueIntArray[0];
            CalculateBombPosition(nBombNumber);
            for (int i = 0; i < nBombNumber; i++)
            {
                CreateMintBomb(m_CachePositions[i]);
            }
        }

        public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
        {
            base.OnProjectileHitUnit(projectile, target);
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.HitEffectID);
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent, Config.HurtType);
        }

        protected void CalculateBombPosition(int nBombNumber)
        {
            //计算目标的方向
            m_CachePositions.Clear();
            // Used as degrees, because it is converted with Deg2Rad below.
            FP fAngle = m_Owner.ForwardAngle;
            //计算随机数
            for (int i = 0; i < nBombNumber; i++)
            {
                // The radius falls between the owner's body radius and ValueFloatArray[0], so
                // bombs land outside the owner's body.
                float fRandomRadis = RandomMaker.FrameRandomer.FastRand(m_Owner.Attr.Radius, Config.ValueFloatArray[0]);
                // Up to 45 degrees either side of the facing, which makes a 90-degree cone.
                FP fRandomAngle = RandomMaker.FrameRandomer.FastRand(-45, 45);
                FP fDir = (fAngle + fRandomAngle) * TSMath.Deg2Rad;
                // Sin goes to x and Cos goes to z, so angle 0 points along +z. Example: at 90
                // degrees with radius 3 the offset is (3, 0, 0).
                TSVector3 randomPosition = new TSVector3((FP)fRandomRadis * TSMath.Sin(fDir), 0, (FP)fRandomRadis * TSMath.Cos(fDir));
                randomPosition += m_Owner.Position;
                // The point is resolved through GetStraightPath from the owner, and its height is
                // then forced to 0.
                randomPosition = GridNavUtility.GetStraightPath(m_Owner.Position, randomPosition);
                randomPosition.y = 0;
                m_CachePositions.Add(randomPosition);
            }
        }

        public void CreateMintBomb(TSVector3 position)
        {
            BaseProjectile projectile = HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, position, Config.ProjectileArray[0], this);
            if (projectile != null)
            {
                projectile.SetExtraParam(EProjectileIntParam.nExtraValue1, Config.ValueIntArray[1]);
                projectile.SetExtraParam(EProjectileIntParam.nExtraValue2, Config.ValueIntArray[2]);
                // The projectile receives two int config values and the first effect ID as its
                // extra parameters.
                projectile.SetExtraParam(EProjectileIntParam.nExtraValue3, Config.EffectArray[0]);
            }
        }
    }
}
