/*
 * Boss area strike in three timed steps set up at the spell point: a falling effect, an explosion
 * effect, then damage. All three use one position, the mean of the targets, or the owner's
 * position when there is none. Damage tagged "SkillGrafEisen" is caught again by the owner's
 * attack event and healed back to the owner in full. The same position is returned as the decal
 * centre. Cleanup stops the sound stored in m_nSEChannel.
 */
using System.Collections.Generic;
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    //boss系列-除魔驭剑术
    public class SkillGrafEisen : BaseSkill
    {    
        private enum States
        {
            Pending = 0, 
            DropFx,
            BoomFx,  
            Damage   
        }
        
        protected TSVector3 m_EffectPosition;
       
        protected int m_nDropFxTimePoint;
        protected int m_nBoomFxTimePoint;
        protected int m_nDamageTimePoint;      
        /// <summary>
        /// -1 means no sound is playing; Cleanup stops the channel only when the value is 0 or
        /// above.
        /// </summary>
        private int m_nSEChannel = -1;

        public override void OnActivate()
        {
            base.OnActivate();
            
            m_Owner.OnAttackTargetEvent += OnAttackTargetHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();

            m_Owner.OnAttackTargetEvent -= OnAttackTargetHandler;
        }

        public override void OnSpellFxStart()
        {            
            base.OnSpellFxStart();

            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, (int) Config.EffectArray[0], false);            
            m_nSEChannel = HUSingleton<AudioManager>.Instance.Play((int) Config.SoundArray[0]);   
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            // The three config values are gaps, not absolute times: each timer adds its gap to the
            // previous one.
            m_nDropFxTimePoint = MathUtility.RoundToInt( Config.ValueFloatArray[0]);
            m_nBoomFxTimePoint = MathUtility.RoundToInt( Config.ValueFloatArray[1]);
            m_nDamageTimePoint = MathUtility.RoundToInt(Config.ValueFloatArray[2]);
                        
            UTransform meanInfo = HUSingleton<ActorManager>.Instance.GetMeanInfo(this.Targets);
            m_EffectPosition = meanInfo != null ? meanInfo.position : m_Owner.Position;

            // Example: values 10, 20 and 30 schedule the drop at 10, the explosion at 30 and the
            // damage at 60.
            int nInvokeTime = m_nDropFxTimePoint;
            HUSingleton<FrameTimerManager>.Instance.Invoke(nInvokeTime, DoDropFx);
            
            nInvokeTime += m_nBoomFxTimePoint;
            HUSingleton<FrameTimerManager>.Instance.Invoke(nInvokeTime, DoBoomFx);

            nInvokeTime += m_nDamageTimePoint;
            HUSingleton<FrameTimerManager>.Instance.Invoke(nInvokeTime, DoHurtEnemy);
        }
       
        private void DoDropFx(object userData)
        {
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_EffectPosition, (int) Config.EffectArray[1]);
        }
        
        private void DoBoomFx(object userData)
        {            
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_EffectPosition, (int) Config.EffectArray[2]);
        }

        protected void DoHurtEnemy(object userData)
        {                      
            // The damage area is searched around the effect position; the hit effect plays on
            // this.Target for every actor hit.
            List<Actor> actorList = HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, m_EffectPosition, this.Config.AreaData);
            int cout = actorList.Count;
            for (int i = 0; i < cout; i++)
            {
                Actor actor = actorList[i];   
                HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, actor, Config.SkillHurtPercent, (EHurtType)Config.HurtType, EHurtBy.Skill, "SkillGrafEisen");

                // 击中特效            
                HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, this.Target, (int) Config.HitEffectID, false);
                // ValueIntArray[0] is a percent threshold: with 25, only rolls below 25 apply the
                // buff, whose lifetime comes from ValueIntArray[1].
                int nRand = RandomMaker.FrameRandomer.FastRand(0, 100);
                if (nRand < Config.ValueIntArray[0])
                {
                    BuffStackData buffStack = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, actor, this, Config.BuffArray[0]);
                    if (buffStack != null)
                    {
                        buffStack.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
                    }
                    
                }
            }
        }

        public override TSVector3 GetDecalCenter()
        {
            // Lets the decal follow the strike point chosen in OnSpellStart rather than the owner.
            return m_EffectPosition;
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            // A BeBreak cleanup keeps the scheduled steps, so the drop, explosion and damage still
            // happen after an interrupt; any other reason cancels all three.
            if (reason != ECleanupReason.BeBreak)
            {
                HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoDropFx);
                HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoBoomFx);
                HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoHurtEnemy);
            }
            
            if (m_nSEChannel >= 0)
            {   
                HUSingleton<AudioManager>.Instance.Stop(m_nSEChannel, (int)Config.SoundArray[0]);
                m_nSEChannel = -1;
            }
        }
      
        
        protected void OnAttackTargetHandler(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
        {
            if (hurtBy != EHurtBy.Skill || msg.Flag != "SkillGrafEisen")
            {
                return;
            }
            
            // Heals the owner by exactly the damage dealt to each actor, e.g. 300 damage to each
            // of two actors restores 600 over two calls.
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, m_Owner, nDamage, EHurtType.AddHPConst, EHurtBy.Skill);
            
            // 击中特效
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, (int) Config.EffectArray[3], false);
        }
    }
}
