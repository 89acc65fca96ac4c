/*
 * Skill that launches a cavalry projectile at its target and, on hit, damages the target, applies
 * a buff with a random whole-second lifetime, and fades the projectile's model out. OnSpellStart
 * creates the projectile. OnKeyFrame then calls TidalCavalryBornPre until the projectile's bound
 * effect is found; that grabs the mesh material, sets its mask to full and starts the run
 * animation. OnProjectileHitUnit sets the dissolution flag, and later key frames lerp the
 * material's mask toward zero. Cleanup stops the projectile and resets the flags, except on
 * BeBreak.
 */
using UnityEngine;
using TrueSync;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 潮水冲击（神话技能）
    /// </summary>
    public class SkillTidalImpact : BaseSkill
    {
        /// <summary>
        /// Read from ValueFloatArray[0]; its reciprocal becomes the lerp rate per frame unit.
        /// </summary>
        protected float m_fDissolutionDuration;
        protected float m_fDissolutionSpeed;
        protected BaseProjectile m_TidalCavalry;
        /// <summary>
        /// Material taken in TidalCavalryBornPre; set to null once the fade reaches zero so
        /// OnKeyFrame stops touching it.
        /// </summary>
        protected Material m_TidalCavalryMat;
        protected bool m_bSpellStart = false;
        protected bool m_bDissolution = false;
        protected const float MASK_FULL = 1.0f;
        protected float m_fDissolutionMask;
        /// <summary>
        /// Set once the projectile visuals are prepared, so TidalCavalryBornPre succeeds once per
        /// cast.
        /// </summary>
        protected bool m_bTidalBornPre = false;

        public override void OnPhaseStart()
        {
            base.OnPhaseStart();
           
            m_bSpellStart = false;
            m_bTidalBornPre = false;
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            // 当开始发炮时，产生子弹
            m_fDissolutionDuration = Config.ValueFloatArray[0];
            // Example: a duration of 500 gives a rate of 0.002, later multiplied by the frame
            // delta in OnKeyFrame.
            m_fDissolutionSpeed = 1.0f / m_fDissolutionDuration;
            m_TidalCavalry = ProjectileManager.Instance.CreateProjectile(m_Owner, Target, Config.ProjectileArray[0], this);
            if (m_TidalCavalry != null)
            {
                // Adds twice the owner's max speed to the projectile's speed.
                m_TidalCavalry.SetExtraParam(EProjectileFloatParam.fAdditionSpeed, m_Owner.Attr.MaxSpeed * 2.0f);
            }

            m_bSpellStart = true;
        }

        public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
        {
            base.OnProjectileHitUnit(projectile, target);

            m_bDissolution = true;
            if (projectile.BindEffect != null)
            {
                EffectView effectView = projectile.BindEffect.View;
                Transform effectTrans = effectView != null ? effectView.Trans : null;
                Animator effectAnimator = effectTrans != null ? effectTrans.GetComponent<Animator>() : null;
                if (effectAnimator != null)
                {
                    // Switches the bound effect's animator to its idle trigger at impact.
                    effectAnimator.SetTrigger(HashManager.Instance.Trigger(EAnimType.Idle));
                }

                EffectManager.Instance.StartEffect(m_Owner, TrueSyncExtensions.ToTSVector(projectile.BindEffect.PositionLocal), Config.HitEffectID);
            }

            // 命中后，产生伤害
            DamageManager.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent, Config.HurtType,
                EHurtBy.Skill, "None", EDamageBehaviour.None);

            // 获取一个随机的持续时间
            int dur = RandomMaker.FrameRandomer.FastRand(Config.ValueIntArray[0], Config.ValueIntArray[1] + 1) * 1000;
            // The roll between ValueIntArray[0] and ValueIntArray[1] + 1 is multiplied by 1000,
            // e.g. a roll of 3 gives a lifetime of 3000.
            BuffStackData target1BuffData = BuffManager.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
            if (target1BuffData != null)
            {  
                target1BuffData.SetExtraParam(EStackIntParam.nLifeTime, dur);
            }
        }

        public override void OnKeyFrame(int nFrameDelta)
        {
            base.OnKeyFrame(nFrameDelta);

            // Retried every key frame after the spell starts until TidalCavalryBornPre finds the
            // bound effect and sets the flag.
            if (!m_bTidalBornPre && m_bSpellStart)
            {
                TidalCavalryBornPre();
            }
            // Each step moves the mask a fraction of the remaining way: 1.0 with rate 0.002 and
            // delta 100 drops to 0.8, then 0.64; Mathf.Lerp clamps t to 1, so a large enough step
            // sets it straight to zero.
            if (m_bDissolution && m_fDissolutionMask >= 0.0f && m_TidalCavalryMat != null)
            {
                m_fDissolutionMask = Mathf.Lerp(m_fDissolutionMask, 0.0f, m_fDissolutionSpeed * nFrameDelta);
                m_TidalCavalryMat.SetFloat("_N_mask", m_fDissolutionMask);
                if (m_fDissolutionMask <= 0.0f)
                {
                    m_TidalCavalryMat = null;
                }
            }
        }

        private void TidalCavalryBornPre()
        {
            if (m_TidalCavalry != null && m_TidalCavalry.BindEffect != null)
            {
                EffectView effectView = m_TidalCavalry.BindEffect.View;
                Transform effectTrans = effectView != null ? effectView.Trans : null;
                SkinnedMeshRenderer spMesh = effectTrans != null ? effectTrans.GetComponentInChildren<SkinnedMeshRenderer>() : null;
                if (spMesh != null)
                {
                    // Renderer.material returns this renderer's own material instance, so changing
                    // the mask affects only this projectile's model.
                    m_TidalCavalryMat = spMesh.material;
                    m_TidalCavalryMat.SetFloat("_N_mask", MASK_FULL);
                    m_fDissolutionMask = MASK_FULL;
                }
                Animator effectAnimator = effectView != null && effectView.Trans != null ? effectView.Trans.GetComponent<Animator>() : null;
                if (effectAnimator != null)
                {
                    effectAnimator.SetTrigger(HashManager.Instance.Trigger(EAnimType.Run));
                    effectAnimator.SetFloat(HashManager.Instance.SpeedParam(EAnimType.Run), 1.6f);
                }

                // Clears a dissolution flag left from an earlier hit before this cast's projectile
                // can hit.
                m_bDissolution = false;
                AudioManager.Instance.Play(Config.SoundArray[0]);
                this.m_bTidalBornPre = true;
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            // 在BeBreak的时候不需做任何Cleanup处理
            if (reason == ECleanupReason.BeBreak) { return; }
            if (m_TidalCavalry != null)
            {
                // Stops a projectile still in flight; the references are dropped so a later cast
                // starts fresh.
                m_TidalCavalry.OnStopProjectile();
                m_TidalCavalry = null;
                m_TidalCavalryMat = null;
            }

            m_bSpellStart = false;
            m_bDissolution = false;
            m_bTidalBornPre = false;
        }
    }
}
