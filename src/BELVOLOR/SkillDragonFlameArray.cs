/*
 * Delayed area attack. At spell start it picks a circle centre, shows a range effect there, and
 * schedules ExplodeCircle after ValueFloatArray[0], rounded to an integer, passing RemoveCircleFx
 * and ValueFloatArray[1] to the same timer call. The explosion may burn each actor found in the
 * area and damages each one with the flag "SkillDragonFlameArray". While the skill is active, the
 * owner's attack handler watches for that flag and buffs the owner on each such hit. Cleanup can
 * cancel a pending explosion.
 */
using MMLib;
using TrueSync;

namespace BELVOLOR {
    //龙炎阵
    public class SkillDragonFlameArray : BaseSkill {
        /// <summary>
        /// Shared between OnSpellStart and the later ExplodeCircle, so a new cast before the
        /// explosion moves the circle that gets hit.
        /// </summary>
        protected TSVector3 m_CirclePosition;    //圆心位置
        protected BaseEffect m_CircleFx;        //范围特效

        public override void OnActivate() {
            base.OnActivate();
            //攻击回调
            this.m_Owner.OnAttackTargetEvent += this.OnAttackTargetHandler;
        }

        public override void OnDeactivate() {
            base.OnDeactivate();
            //攻击回调
            this.m_Owner.OnAttackTargetEvent -= this.OnAttackTargetHandler;
        }

        //启动回调
        public override void OnPhaseStart() {
            base.OnPhaseStart();

            //蓄力音效
            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        //技能开始施放
        public override void OnSpellStart() {
            base.OnSpellStart();

            // Falls back to the skill's target position when there is no enemy team or no mean
            // info.
            this.m_CirclePosition = m_TargetPosition; //技能释放目标指示位置（可能被修改）

            //以敌方队伍的平均位置为圆心
            BaseTeam enemyTeam = HUSingleton<TeamManager>.Instance.GetEnemyTeam(this.m_Owner);
            if (enemyTeam != null) {
                UTransform wrapper = enemyTeam.GetMeanInfo();
                if (wrapper != null) {
                    this.m_CirclePosition = wrapper.position;
                }
            }

            //范围特效指示
            this.m_CircleFx = HUSingleton<EffectManager>.Instance.StartEffect(this.m_Owner, this.m_CirclePosition, this.Config.EffectArray[0]);

            //技能延迟触发
            HUSingleton<FrameTimerManager>.Instance.Invoke(MathUtility.RoundToInt(Config.ValueFloatArray[0]),
                this.ExplodeCircle, this.m_CircleFx, this.RemoveCircleFx, MathUtility.RoundToInt(Config.ValueFloatArray[1]));
        }

        //圆圈爆炸回调
        private void ExplodeCircle(object userData) {
            //范围结算
            var enemys = HUSingleton<ActorManager>.Instance.FindActorsByArea(this.m_Owner, m_CirclePosition, this.Config.AreaData);
            for (int i = 0; i < enemys.Count; i++) {
                Actor enemy = enemys[i];

                //根据概率施加灼烧Buff
                if (RandomMaker.FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[0]) {
                    BuffStackData stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, enemy,
                        this, Config.BuffArray[0]);
                    if (stackData != null) {
                        stackData.SetExtraParam(EStackIntParam.nLifeTime, this.Config.ValueIntArray[1]);
                    }
                }

                //伤害结算
                HUSingleton<DamageManager>.Instance.DoHurt(this.m_Owner, enemy,
                    this.Config.SkillHurtPercent, this.Config.HurtType, EHurtBy.Skill, "SkillDragonFlameArray");
            }
        }

        protected void OnAttackTargetHandler(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg) {
            // Only hits carrying the flag set in ExplodeCircle's DoHurt pass this check. Each one
            // adds BuffArray[1] to the owner for ValueIntArray[2].
            if (msg.Flag != "SkillDragonFlameArray") {
                return;
            }
            BuffStackData stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, this.m_Owner,
                        this, this.Config.BuffArray[1]);
            if (stackData != null) {
                stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
            }
        }

        //移除圆圈范围特效
        private void RemoveCircleFx(object userData) {
            // The null check and reset keep a second call from stopping the effect twice.
            if (this.m_CircleFx != null) {
                this.m_CircleFx.OnStopEffect();
                this.m_CircleFx = null;
            }
        }

        protected override void Cleanup(ECleanupReason reason) {
            // Only Death, Settlement and Manual cancel the pending explosion; any other reason
            // lets it still fire.
            switch (reason) {
                case ECleanupReason.Death:
                case ECleanupReason.Settlement:
                case ECleanupReason.Manual: {
                        HUSingleton<FrameTimerManager>.Instance.CancelInvoke(this.ExplodeCircle);
                    }
                    break;
            }
        }
    }
}
