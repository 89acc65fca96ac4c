/*
 * Passive that fires once. It listens to every actor's buff-start event and acts when a
 * BuffDragonFire stack sourced from the living owner brings the buff to ValueIntArray[0] stacks.
 * It then buffs the owner, plays a wind-up effect and schedules ApplyDamage. ApplyDamage raises
 * the owner's attribute ratio, then damages each actor in the area and adds BuffArray[1] to it. A
 * Reset gameplay message rearms the trigger.
 */
using MMLib;

namespace BELVOLOR {
    //黄金的恶梦
    public class SkillGoldenNightmare : BaseSkill {
        /// <summary>
        /// Set before TriggerImpact runs and cleared only by a Reset message, so further stack
        /// growth does nothing in between.
        /// </summary>
        protected bool m_bTriggerOnce; //只触发一次（局内仅一次）

        public override void OnActivate() {
            base.OnActivate();
            HUSingleton<ActorManager>.Instance.OnStartBuffEvent += this.OnStartBuffHandler;

            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent += this.GameplayMsgHandler;
        }

        public override void OnDeactivate() {
            base.OnDeactivate();
            HUSingleton<ActorManager>.Instance.OnStartBuffEvent -= this.OnStartBuffHandler;

            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent -= this.GameplayMsgHandler;
        }

        protected void GameplayMsgHandler(EGamplayMsg msg) {
            // Clearing the flag here allows one more trigger after each reset.
            if (msg == EGamplayMsg.Reset) {
                this.m_bTriggerOnce = false;
            }
        }

        protected void OnStartBuffHandler(Actor actor, BaseBuff buff, BuffStackData stackData) {
            if (m_bTriggerOnce) {
                return;
            }
            if (this.m_Owner.IsLogicDeath()) {
                return;
            }
            if (buff == null || stackData == null) {
                return;
            }

            // Only stacks applied by this owner count, whichever actor carries them.
            if (stackData.Source != this.m_Owner) {
                return;
            }

            if (!(buff is BuffDragonFire)) {
                return;
            }

            // With ValueIntArray[0] at 5, the first buff start seen with StackCount 5 or more
            // triggers the impact.
            if (buff.StackCount >= Config.ValueIntArray[0]) {
                m_bTriggerOnce = true;
                TriggerImpact();
            }
        }

        //触发被动冲击
        private void TriggerImpact() {
            //自身Buff(跳过lifeTime检测)
            BuffStackData stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, this.m_Owner,
                        this, this.Config.BuffArray[0]);
            if (stackData != null) {
                // The flag asks the buff to skip its lifetime check.
                stackData.SetExtraParam(EStackIntParam.nIgnoreLifeTime, 1);
            }

            //前摇特效
            HUSingleton<EffectManager>.Instance.StartEffect(this.m_Owner, this.m_Owner, this.Config.EffectArray[2]);

            //延迟施加伤害
            HUSingleton<FrameTimerManager>.Instance.Invoke(MathUtility.RoundToInt(Config.ValueFloatArray[0]),
               this.ApplyDamage);
        }

        private void ApplyDamage(object userData) {
            //自身特效
            HUSingleton<EffectManager>.Instance.StartEffect(this.m_Owner, this.m_Owner, this.Config.EffectArray[0]);

            HUSingleton<EffectManager>.Instance.StartEffect(this.m_Owner, this.m_Owner, this.Config.EffectArray[1]);

            //自身施加攻击力提升Buff
            BuffStackData stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, this.m_Owner,
                this, this.Config.BuffArray[2]);
            if (stackData != null) {
                // ValueIntArray[2] is a percent; for example, 25 gives 0.25.
                stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, this.Config.ValueIntArray[2] * 0.01f);  //攻击力提升系数
                stackData.SetExtraParam(EStackIntParam.nLifeTime, 0);
            }

            //范围结算
            var huHumas = HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, Config.AreaData);
            for (int i = 0, cnt = huHumas.Count; i < cnt; i++) {
                Actor huHuma = huHumas[i];
                //伤害结算
                HUSingleton<DamageManager>.Instance.DoHurt(this.m_Owner, huHuma,
                    this.Config.SkillHurtPercent, this.Config.HurtType, EHurtBy.Skill);
                //命中特效
                HUSingleton<EffectManager>.Instance.StartEffect(this.m_Owner, huHuma, this.Config.HitEffectID);
                //施加眩晕Buff
                stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, huHuma,
                    this, Config.BuffArray[1]);
                if (stackData != null) {
                    stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
                }
            }
        }

        protected override void Cleanup(ECleanupReason reason) {
            // BeBreak leaves the delayed damage scheduled, so the impact still lands after an
            // interrupt; any other reason cancels it.
            if (reason == ECleanupReason.BeBreak) {
                return;
            }
            HUSingleton<FrameTimerManager>.Instance.CancelInvoke(this.ApplyDamage);
        }
    }
}
