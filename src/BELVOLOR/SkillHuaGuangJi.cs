/*
 * Delayed sweep. At spell start it caches the owner's position and facing, plays an effect and a
 * sound, and schedules DoDamage after ValueFloatArray[0]. DoDamage finds actors in the cached
 * area, damages them and adds an attribute-lowering buff. It also knocks back those within
 * ValueFloatArray[1] of the owner's current position. While the skill is active, each hurt on the
 * owner that is not ignored has a ValueIntArray[3] percent chance to call BeginCooldown.
 */
using MMLib;
using TrueSync;

namespace BELVOLOR {
    //华光戟
    public class SkillHuaGuangJi : BaseSkill {
        /// <summary>
        /// Cached so the area is taken where the swing began, even if the owner moves or turns
        /// during the delay.
        /// </summary>
        protected TSVector3 m_CachePosition;		//释放技能点     
        protected FP m_CacheForwardAngle;             //释放技能朝向

        public override void OnActivate() {
            base.OnActivate();

            //受伤回调
            this.m_Owner.OnHurtDamageEvent += this.OnHurtDamageHandler;
        }

        public override void OnDeactivate() {
            base.OnDeactivate();

            //取消受伤回调
            this.m_Owner.OnHurtDamageEvent -= this.OnHurtDamageHandler;
        }

        //技能开始施放
        public override void OnSpellStart() {
            base.OnSpellStart();

            //施法者自身特效
            HUSingleton<EffectManager>.Instance.StartEffect(this.m_Owner, this.m_Owner, this.Config.EffectArray[0], false);

            //缓存当前技能释放点
            this.m_CachePosition = this.m_Owner.Position;
            this.m_CacheForwardAngle = this.m_Owner.ForwardAngle;

            //延迟伤害等待挥砍动画
            HUSingleton<FrameTimerManager>.Instance.Invoke(MathUtility.RoundToInt(Config.ValueFloatArray[0]), this.DoDamage);

            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        private void DoDamage(object userData) {
            //伤害范围结算
            var allies = HUSingleton<ActorManager>.Instance.FindActorsByArea(this.m_Owner, this.m_CachePosition,
                this.m_Owner.Attr.Radius, this.m_CacheForwardAngle, this.Config.AreaData);
            if (allies == null) {
                return;
            }
            for (int i = 0; i < allies.Count; i++) {
                Actor huAlly = allies[i];

                HUSingleton<DamageManager>.Instance.DoHurt(this.m_Owner, huAlly,
                    this.Config.SkillHurtPercent, this.Config.HurtType, EHurtBy.Skill);

                //命中特效
                HUSingleton<EffectManager>.Instance.StartEffect(this.m_Owner, huAlly, this.Config.HitEffectID, false);

                //BUFF施加
                BuffStackData stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, huAlly,
                    this, Config.BuffArray[0]);
                if (stackData != null) {
                    // Negated percent: a ValueIntArray[0] of 20 stores -0.2 for the attribute
                    // chosen by ValueIntArray[1], with no flat change.
                    stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, -this.Config.ValueIntArray[0] * 0.01f);
                    stackData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                    stackData.SetExtraParam(EStackIntParam.nAttrTypeValue, this.Config.ValueIntArray[1]);
                    stackData.SetExtraParam(EStackIntParam.nLifeTime, this.Config.ValueIntArray[2]);
                }


                //距离达到一定值则执行击退操作
                if (MathUtility.XZDistance(m_Owner.Position, huAlly.Position) <= Config.ValueFloatArray[1].AsFP()) {
                    this.OnKnockbackEnemy(huAlly);
                }
            }
        }

        private void OnKnockbackEnemy(Actor enemy) {
            TSVector3 currentPosition = enemy.Position;
            // The direction points away from the owner, so the enemy is pushed outward by
            // ValueFloatArray[2].
            TSVector3 direction = (currentPosition - m_Owner.Position).normalized;

            TSVector3 destPosition = currentPosition + direction * Config.ValueFloatArray[2].AsFP();

            //路径校正
            destPosition = GridNavUtility.GetStraightPath(currentPosition, destPosition);

            //直线击退
            enemy.Drag.StartDrag(destPosition, Config.ValueFloatArray[3].AsFP(), 0, FP.Zero, EDragType.Knockback);
        }

        //应用受击伤害
        private void OnHurtDamageHandler(int nDamage, EHurtBy hurtBy, Actor attacker, HurtEventMsg msg) {
            if (this.IgnoreImpactByDamageBehaviour(msg)) {
                return;
            }
            int nRandom = RandomMaker.FrameRandomer.FastRand(0, 100);
            // With ValueIntArray[3] at 25, rolls below 25 start the cooldown.
            if (nRandom < this.Config.ValueIntArray[3]) {
                this.BeginCooldown();
            }
        }

        protected override void Cleanup(ECleanupReason reason) {
            base.Cleanup(reason);
            // On BeBreak the pending damage still fires after base cleanup; any other reason
            // cancels it.
            if (reason == ECleanupReason.BeBreak) {
                return;
            }
            HUSingleton<FrameTimerManager>.Instance.CancelInvoke(this.DoDamage);
        }
    }
}
