/*
 * Gathering strike. On spell start it plays a hit effect on Target, drags Target and nearby
 * actors, and clears the owner's priority target. If an actor lies in the ValueIntArray[1] area
 * and is not among those dragged, every dragged actor is pulled by parabola to just short of that
 * actor; otherwise each one is launched in place. Only Target's drag gets OnFinishDragHandler,
 * which damages every actor in the ValueIntArray[7] area around where Target lands and adds
 * BuffArray[0] to it.
 */
using System.Collections.Generic;
using MMLib;
using TrueSync;

namespace BELVOLOR {
    //元力连击
    public class SkillPotPunch : BaseSkill {
        protected override bool ForceStandWhenSpellInternal() {
            return true;
        }

        //施法回调
        public override void OnSpellFxStart() {
            base.OnSpellFxStart();

            //施法特效
            HUSingleton<EffectManager>.Instance.StartEffect(this.m_Owner, this.m_Owner, this.Config.EffectArray[0], false);
        }

        //技能开始施放
        public override void OnSpellStart() {
            base.OnSpellStart();

            //命中特效
            HUSingleton<EffectManager>.Instance.StartEffect(this.m_Owner, this.Target, this.Config.HitEffectID, false);

            //计算拖拽点
            this.BeginThrowEnemy(this.Target);

            //取消优先目标
            this.m_Owner.Skill.SetPriorityTarget(null);
        }

        //拖拽完成回调
        private void OnFinishDragHandler(Actor target) {
            // The landing area is centred on the target's position at the moment the drag ends.
            GeometryAreaInfoTemplate areaInfo = HUSingleton<GeometryAreaDataProvider>.Instance.GetInfoTemplate(this.Config.ValueIntArray[7]);

            List<Actor> list = HUSingleton<ActorManager>.Instance.FindActorsByArea(this.m_Owner, target.Position, areaInfo);
            for (int i = 0; i < list.Count; i++) {
                //伤害
                Actor huAlly = list[i];

                HUSingleton<DamageManager>.Instance.DoHurt(this.m_Owner, huAlly,
                    this.Config.SkillHurtPercent, this.Config.HurtType, EHurtBy.Skill);

                //Buff眩晕
                BuffStackData stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, huAlly,
                        this, this.Config.BuffArray[0]);
                if (stackData != null) {
                    stackData.SetExtraParam(EStackIntParam.nLifeTime, this.Config.ValueIntArray[8]);
                }

            }
        }

        //计算拖拽开始位置（怪物集合点）
        private void BeginThrowEnemy(Actor target) {
            GeometryAreaInfoTemplate areaInfo = HUSingleton<GeometryAreaDataProvider>.Instance.GetInfoTemplate(this.Config.ValueIntArray[0]);
            GeometryAreaInfoTemplate destAreaInfo = HUSingleton<GeometryAreaDataProvider>.Instance.GetInfoTemplate(this.Config.ValueIntArray[1]);
            // If either area id has no template, nothing is dragged and OnFinishDragHandler never
            // runs, so no damage is dealt.
            if (areaInfo == null || destAreaInfo == null) {
                return;
            }
            Actor firstActor = HUSingleton<ActorManager>.Instance.FindActorByArea(this.m_Owner, destAreaInfo);
            List<Actor> list = HUSingleton<ActorManager>.Instance.FindActorsByArea(this.m_Owner, areaInfo);
            // Target is added if it lies outside the area, so it is always dragged and can carry
            // the finish callback.
            if (!list.Contains(target)) {
                list.Add(target);
            }
            // A found actor that is itself being dragged cannot serve as the destination, so it
            // forces the launch branch.
            bool bHasFirstActor = firstActor != null && !list.Contains(firstActor);
            // ValueIntArray[2] is the parabola drag speed, and ValueIntArray[3] caps its duration.
            FP kSpeed = Config.ValueIntArray[2].AsFP();
            if (bHasFirstActor) //存在伤害目标
            {
                for (int i = 0; i < list.Count; i++) {
                    Actor cur = list[i];
                    bool bIsHit = cur == target;
                    TSVector3 destPosition = CalculateThrowPosition(cur, firstActor);
                    FP kDuration = CalculateThrowDuration(cur.Position, destPosition, this.Config.ValueIntArray[3]);
                    bool bResult = cur.Drag.StartDrag(destPosition, kDuration, kSpeed, 0, EDragType.Parabola,
                        bIsHit ? new System.Action<Actor>(this.OnFinishDragHandler) : null);
                    // The priority target is reset only on actors whose drag actually started.
                    if (bResult) {
                        cur.Skill.ResetPriorityTarget();
                    }
                }
            }
            else //不存在伤害目标(原地抛投)
            {
                int kUpLaunchTime = Config.ValueIntArray[4];
                int kDownLaunchTime = Config.ValueIntArray[5];
                int kLaunchHeight = Config.ValueIntArray[6];
                FP kGravity = Config.ValueFloatArray[0].AsFP();
                for (int i = 0; i < list.Count; i++) {
                    Actor cur = list[i];
                    bool bIsHit = cur == target;
                    // The launch uses ValueIntArray[4], [5] and [6] and ValueFloatArray[0] as up
                    // time, down time, height and gravity.
                    bool bResult = cur.Drag.StartDrag(kUpLaunchTime, kDownLaunchTime,
                        kLaunchHeight, kGravity, 0, EDragType.Launch,
                        bIsHit ? new System.Action<Actor>(this.OnFinishDragHandler) : null);
                    if (bResult) {
                        cur.Skill.ResetPriorityTarget();
                    }
                }
            }
        }

        //计算拖拽目标点
        private TSVector3 CalculateThrowPosition(Actor target, Actor dest) {
            TSVector3 throwPosition = dest.Position;

            //只会XZ轴
            TSVector3 direction = MathUtility.XZDirection(target.Position, throwPosition);
            direction.Normalize();

            //拖到投抛物体的boundray前
            throwPosition -= direction.normalized * (FP)dest.Attr.Radius;

            //路径校正(抛投位置点是否可以到达)
            throwPosition = GridNavUtility.GetStraightPath(target.Position, throwPosition);

            return throwPosition;
        }

        //计算拖拽时长（以匀速来计算拖拽时间，真实情况应根据怪物移动速度来计算）
        private FP CalculateThrowDuration(TSVector3 startPosition, TSVector3 destPosition, FP maxDuration) {
            FP kSpeed = Config.ValueFloatArray[1].AsFP();
            TSVector3 dir = destPosition - startPosition;
            dir.y = 0;
            // Horizontal distance divided by ValueFloatArray[1] gives the time: 12 units at speed
            // 4 take 3, capped at maxDuration.
            FP kDuration = dir.magnitude / kSpeed;
            return kDuration > maxDuration ? maxDuration : kDuration;
        }
    }
}
