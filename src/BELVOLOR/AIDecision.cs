/*
 * Builds one AI request per actor per frame and applies it to the actor's working data in two
 * steps. UpdateRequest, reached through ForecastingDecision, draws an AIRequest from a three-slot
 * pool and fills it according to the decision state: drag first, then target, skill and transform
 * in Fight, or only transform in Nav, FightAssembly and Keep. UpdateDecision then compares that
 * desired request with the last applied one. Only when they differ does it copy it into the
 * AIFrameWorkingData and call TransitionActionBT. Requests belong to the pool, so each one is
 * recycled once it is replaced or found identical. AIFrameWorkingData is the per-actor blackboard
 * these requests are written into.
 */
using MMLib;
using System;
using System.Collections.Generic;
using UnityEngine;
using TrueSync;

namespace BELVOLOR
{
    /// <summary>
    /// 每帧的AI计算
    /// </summary>
    public class AIDecision
    {
        protected Actor m_Owner;

        /// <summary>
        /// Request most recently copied into the working data; each new desired request is compared
        /// against it, and it goes back to the pool when replaced.
        /// </summary>
        protected AIRequest _lastRequest;

        /// <summary>
        /// Result of the latest forecast. It is read through DesiredRequest and edited in place by
        /// ChangeDecisionNormalAttack before UpdateDecision consumes it, and it is set to null when
        /// found identical to the last request.
        /// </summary>
        protected AIRequest m_DesiredRequest;

        /// <summary>
        /// Chooses which branch UpdateRequest takes; it starts as Keep and changes only through
        /// ChangeDecisionState.
        /// </summary>
        protected EDecisionState m_DecisionState;

        public AIRequest DesiredRequest { get { return m_DesiredRequest; } }

        public AIRequest LastRequest { get { return _lastRequest; } }

        public EDecisionState DecisionState { get { return m_DecisionState; } }

        /// <summary>
        /// Preloaded in the constructor; UpdateRequest spawns from it and UpdateDecision recycles
        /// into it.
        /// </summary>
        private HUClassObjectPool<AIRequest> m_ClassPool = new HUClassObjectPool<AIRequest>(3);

        public AIDecision(Actor owner)
        {
            m_Owner = owner;
            m_DecisionState = EDecisionState.Keep;
            m_ClassPool.Preload();
        }

        /// <summary>
        /// Always returns a reset request, creating a fresh AIRequest if the pool yields null. Drag
        /// is filled in every state. Fight sets Skill.LockedByDecision to false and fills skill,
        /// targets and transform, while every other state sets it to true and fills only the
        /// transform.
        /// </summary>
        public AIRequest UpdateRequest(MMLib.BehaviorTree.MMWorkingData wData)
        {
          
            AIFrameWorkingData data = wData as AIFrameWorkingData;
            AIRequest newRequest = m_ClassPool.Spawn(true);
            if (newRequest == null)
            {
                MMLogger.Log("有问题：决策为空,类缓存池有问题,容错一下");
                newRequest = new AIRequest();
            }
            newRequest.Reset();

            UpdateDragDecision(newRequest, data);
            if (m_DecisionState == EDecisionState.Fight)
            {
                data.Owner.Skill.LockedByDecision = false;
                UpdateDecisionWhenFight(newRequest, data);
            }
            else
            {
                data.Owner.Skill.LockedByDecision = true;
                UpdateDecisionWhenNormal(newRequest, data);
            }

            return newRequest;
        }

        public void ForecastingDecision(MMLib.BehaviorTree.MMWorkingData wData, int nFrameDelta)
        {
            m_DesiredRequest = UpdateRequest(wData);
        }

        /// <summary>
        /// Applies the desired request. With no last request the difference counts as Other, so the
        /// first desired request is always applied. On any difference the working data is
        /// overwritten from it, the old last request is recycled and the desired one becomes the
        /// last. With no difference the desired request is recycled and cleared, so a second call
        /// without a new forecast only logs and returns.
        /// </summary>
        public void UpdateDecision(MMLib.BehaviorTree.MMWorkingData wData, int nFrameDelta)
        {
            AIFrameWorkingData data = wData as AIFrameWorkingData;
            AIRequest desiedRequest = m_DesiredRequest;
            if (desiedRequest == null)
            {
                MMLogger.Log("有问题：期待的决策为空，可能是在OnKeyFrame中创建了角色导致");
                return;
            }
            EAIRequestDiff eAIRequestDiff = (_lastRequest == null) ? EAIRequestDiff.Other : _lastRequest.IsSameRequest(desiedRequest);
     
            if (eAIRequestDiff != EAIRequestDiff.Nothing)
            {
                // TransitionActionBT is skipped only when a running skill controls the transform
                // and the sole difference is the transform, so skill-driven movement does not
                // restart the action tree.
                if (!desiedRequest.IsSkillControlTransform || eAIRequestDiff != EAIRequestDiff.Transform)
                {
                    data.Owner.AI.TransitionActionBT();
                }

                data.IsDraging = desiedRequest.DragDecision != EDragType.None;
                // The list is cleared and refilled rather than replaced, so the working data keeps
                // its own list instance; a null request list leaves it empty.
                data.TargetList.Clear();
                if (desiedRequest.TargetList != null)
                {
                    data.TargetList.AddRange(desiedRequest.TargetList);
                }
                data.TargetPos = desiedRequest.TargetPos;
                data.TargetRotation = desiedRequest.TargetRotation;
                data.ActiveSkillID = desiedRequest.ActiveSkillID;
                data.ActiveNormalAttack = desiedRequest.ActiveNormalAttack;
                data.MoveType = desiedRequest.MoveType;

            
                data.PointPosition  =  desiedRequest.PointPosition;

           
                m_ClassPool.Recycle(_lastRequest);
                _lastRequest = desiedRequest;
            }
            else
            {
                m_ClassPool.Recycle(desiedRequest);
                m_DesiredRequest = null;
            }
            
        }


        /// <summary>
        /// Virtual hook; the base copies the owner's current drag type, which UpdateDecision turns
        /// into IsDraging.
        /// </summary>
        public virtual void UpdateDragDecision(AIRequest newRequest, AIFrameWorkingData data)
        {
            newRequest.DragDecision = data.Owner.Drag.CurrentDrag;
        }

        /// <summary>
        /// Targets and skill come first because the transform step reads ActiveSkillID, TargetList
        /// and UnitPointTaregtCache from the same request.
        /// </summary>
        public void UpdateDecisionWhenFight(AIRequest newRequest, AIFrameWorkingData data)
        {
            UpdateTargetAndSkillWhenFight(newRequest, data);
            UpdateTransformWhenFight(newRequest, data);
        }

        /// <summary>
        /// Any other non-Fight state leaves the reset request's transform as it is.
        /// </summary>
        public void UpdateDecisionWhenNormal(AIRequest newRequest, AIFrameWorkingData data)
        {
            if (m_DecisionState == EDecisionState.Nav)
            {
                UpdateTransformWhenNav(newRequest, data);
            }
            else if (m_DecisionState == EDecisionState.FightAssembly)
            {
                UpdateTransformWhenSpecial(newRequest, data);
            }
            else if (m_DecisionState == EDecisionState.Keep)
            {
                UpdateTransformWhenKeep(newRequest, data);
            }
        }


        /// <summary>
        /// With a nav path the actor moves toward the path's current target and faces it on the
        /// horizontal plane. y is zeroed so height does not tilt the rotation, and a zero vector
        /// keeps the current rotation because there is no direction to look along. Without a path
        /// it holds position and rotation.
        /// </summary>
        public virtual void UpdateTransformWhenNav(AIRequest newRequest, AIFrameWorkingData data)
        {
            if (data.Owner.Nav.HasNavPath())
            {
                newRequest.MoveType = EMoveType.Nav;
                newRequest.TargetPos = data.Owner.Nav.CurrentTarget;
                TSVector3 vecDir = newRequest.TargetPos - data.Owner.Position;
                vecDir.y = FP.Zero;
                if (vecDir != TSVector3.zero)
                {
                    newRequest.TargetRotation = TSQuaternion.LookRotation(vecDir);
                }
                else
                {
                    newRequest.TargetRotation = data.Owner.Rotation;
                }
            }
            else
            {
                newRequest.TargetPos = data.Owner.Position;
                newRequest.TargetRotation = data.Owner.Rotation;
            }
        }

        /// <summary>
        /// Keeps the actor in place and only turns it. The host team's camp uses the room's current
        /// battlefield; any other camp uses the opposite one, where Top maps to Bottom and anything
        /// else maps to Top. The rotation looks along the vector from that battlefield's fight
        /// position to the layout position.
        /// </summary>
        public void UpdateTransformWhenSpecial(AIRequest newRequest, AIFrameWorkingData data)
        {
            Room room = RoomManager.Instance.CurrentRoom;
            EBattlefield type = EBattlefield.Top;
            if (data.Owner.CampType != TeamManager.Instance.HostTeam.CampType)
            {
                type = room.CurrentBattlefield == EBattlefield.Top ? EBattlefield.Bottom : EBattlefield.Top;
            }
            else
            {
                type = room.CurrentBattlefield;
            }
            TSVector3 fightPosition = room.GetBattlefield(type).GetFightPosition();
            newRequest.TargetRotation = TSQuaternion.LookRotation(RoomManager.Instance.CurrentRoom.CurrentLayout.GetPosition() - fightPosition);
            newRequest.TargetPos = data.Owner.Position;
        }

        public void UpdateTransformWhenKeep(AIRequest newRequest, AIFrameWorkingData data)
        {
            newRequest.TargetPos = data.Owner.Position;
            newRequest.TargetRotation = data.Owner.Rotation;
        }

        /// <summary>
        /// Sandbox and the other modes differ only in how a queued manual skill is handled. With no
        /// queued skill, a running skill keeps the last decision. Otherwise the auto path scans
        /// skills in index order and falls back to normal attack.
        /// </summary>
        public virtual void UpdateTargetAndSkillWhenFight(AIRequest newRequest, AIFrameWorkingData data)
        {
            if (data.Owner.AI.SkillAIMode == ESkillAIMode.Sandbox)
            {
                if (data.Owner.AI.HasManualSkill())
                {
                    ChooseTargetAndSkillWhenSandbox(newRequest, data);
                }
                else
                {
                    if(data.Owner.Skill.CurrentSkill != null)
                    {
                        KeepLastDecisionWhenSkillPhase(newRequest, data);
                    }
                }
            }
            else
            {
                if (data.Owner.AI.HasManualSkill())
                {
                    ChooseTargetAndSkillWhenManul(newRequest, data);
                }
                else
                {
                    if(data.Owner.Skill.CurrentSkill != null)
                    {
                        KeepLastDecisionWhenSkillPhase(newRequest, data);
                    }
                    else
                    {
                        // Choose Auto Skill
                        int bestPiority = -1;
                        int bestSkill = -1;
                        List<Actor> bestTargets = new List<Actor>();
                        Actor pointActor = null;
                        int bestWieght = 0;

                        int nSkillCount = m_Owner.Skill.SkillCount;
                        
                        for (int nLoop = 0; nLoop < nSkillCount; ++nLoop)
                        {
                            BaseSkill skill = data.Owner.Skill.GetSkillByIndex(nLoop);
                            // Skills with flag 2 or bit 1 are never auto-chosen, and in Manul mode
                            // neither are flag-256 skills.
                            if ((skill.Config.SkillBehavior & 2) == 2 || skill.Config.SkillBehavior.ContainsBit(1)) continue;
                            if (data.Owner.AI.SkillAIMode == ESkillAIMode.Manul && (skill.Config.SkillBehavior & 256) == 256) continue;


                            if (skill.IsSkillCanStart() != ESkillErrorCode.Success)
                            {
                                continue;
                            }

                            if (!skill.PreconditionPrePhase()) continue;
                            // A flag-256 skill on an actor in a team also needs the team AI's
                            // approval through IsSkillAvaliable.
                            if ((skill.Config.SkillBehavior & 256) == 256 && m_Owner.Team != null && !m_Owner.Team.AI.IsSkillAvaliable(m_Owner, skill))
                            {
                                continue;
                            }
                            // Flag-8 skills are skipped unless they find targets. A still-valid
                            // last list from a random-selection skill is reused before searching,
                            // so random picks do not change every frame.
                            if ((skill.Config.SkillBehavior & 8) == 8)
                            {
                                if (skill.Config.Priority >= bestPiority)
                                {
                                    List<Actor> targets = TryKeepLastTargetWhenRandom(skill);
                                    if (targets == null)
                                    {
                                        targets = skill.FindTendencyTargetsPrePhase();
                                    }

                                    if (targets == null || targets.Count <= 0)
                                    {
                                        continue;
                                    }
                                    bestTargets = targets;
                                    bestPiority = skill.Config.Priority;
                                }
                            }
                            else if ((skill.Config.SkillBehavior & 16) == 16)
                            {
                                // Flag-16 skills are accepted even without a target; the first
                                // found actor, if any, becomes the point target whose position
                                // travels with the request.
                                if (skill.Config.Priority >= bestPiority)
                                {
                                    List<Actor> actors = TryKeepLastTargetWhenRandom(skill);
                                    if (actors == null)
                                    {
                                        actors = skill.FindTendencyTargetsPrePhase();
                                    }
                                    if (actors != null && actors.Count > 0)
                                    {
                                        pointActor = actors[0];
                                    }
                                    bestPiority = skill.Config.Priority;
                                }
                            }
                            else
                            {
                                // Skills with neither flag carry no target list.
                                bestTargets = null;
                            }

                            // The loop stops at the first skill that passes every check, so index
                            // order, not Priority, decides among usable skills.
                            bestSkill = skill.Config.SkillId;

                            break;
                        }

                        // bestPiority is still -1 here, since it only rises just before a break.
                        // While attacking, the last targets and normal-attack flag carry over;
                        // otherwise a normal attack with Priority 0 or more is chosen and searches
                        // targets afresh.
                        if (bestSkill == -1)
                        {
                            // NormalAttack
                            if (data.bAttacking)
                            {
                                bestTargets = _lastRequest.TargetList;
                                newRequest.ActiveNormalAttack = _lastRequest.ActiveNormalAttack;
                            }
                            else
                            {
                                BaseSkill normalAttackSkill = data.Owner.Skill.GetNormalAttack();
                                if (normalAttackSkill != null && normalAttackSkill.Config.Priority > bestPiority)
                                {
                                    bestTargets = normalAttackSkill.FindTendencyTargetsPrePhase();
                                    bestPiority = normalAttackSkill.Config.Priority;
                                    newRequest.ActiveNormalAttack = true;
                                }
                            }
                        }

                        newRequest.ActiveSkillID = bestSkill;
                        newRequest.TargetList.ClearAndClone(bestTargets);
                        newRequest.DesireWeight = bestWieght;
                       newRequest.UnitPointTaregtCache = pointActor;
                        newRequest.PointPosition = (pointActor != null) ? pointActor.Position : TSVector3.zero;

                        
                    }
                }
            }
        }


        private void BreakCurrentSkill(AIFrameWorkingData data)
        {
            if(data.Owner.Skill.CurrentSkill != null)
            {
                data.Owner.Skill.CurrentSkill = null;
            }
        }

        /// <summary>
        /// Handles the skill at the head of the manual queue; an unknown id leaves the request
        /// untouched. If that skill is already running, the last decision is kept and marked
        /// manual. Otherwise the skill is validated as in the auto path: it must be startable, flag
        /// 8 needs targets and flag 16 needs a point actor. On success the running skill is cleared
        /// and the request names the new one; on failure the skill is removed from the queue and
        /// the last decision is kept.
        /// </summary>
        protected void ChooseTargetAndSkillWhenManul(AIRequest newRequest, AIFrameWorkingData data)
        {
            List<Actor> bestTargets = new List<Actor>();

            int nSkillId = data.Owner.AI.PeekManualSkill();
            BaseSkill skill = data.Owner.Skill.GetSkillBySkillID(nSkillId);
            if (skill == null) return;

            if (data.Owner.Skill.CurrentSkill != null && data.Owner.Skill.CurrentSkill.Config.SkillId == nSkillId)
            {
                newRequest.IsMannualActiveSkill = true;
                KeepLastDecisionWhenSkillPhase(newRequest, data);
            }
            else
            {
                bool isRightSkill = true;
                Actor pointActor = null;

                if (skill.IsSkillCanStart() != ESkillErrorCode.Success)
                {
                    isRightSkill = false;
                }
                else if ((skill.Config.SkillBehavior & 8) == 8)
                {
                    // Unlike the auto path, an empty kept list also triggers a fresh search.
                    List<Actor> targets = TryKeepLastTargetWhenRandom(skill);
                    if (targets == null || targets.Count <= 0)
                    {
                        targets = skill.FindTendencyTargetsPrePhase();
                    }
                    bestTargets = targets;
                    if (bestTargets == null || bestTargets.Count <= 0)
                    {
                        isRightSkill = false;
                    }
                }
                else if ((skill.Config.SkillBehavior & 16) == 16)
                {
                    List<Actor> actors = TryKeepLastTargetWhenRandom(skill);
                    if (actors == null || actors.Count <= 0)
                    {
                        actors = skill.FindTendencyTargetsPrePhase();
                    }
                    if (actors != null && actors.Count > 0)
                    {
                        pointActor = actors[0];
                    }
                    if (pointActor == null)
                    {
                        isRightSkill = false;
                    }
                }
                else
                {
                    bestTargets = null;
                }

                // Disable CurrentSkill
                if (isRightSkill)
                {
                    BreakCurrentSkill(data);
                    newRequest.ActiveSkillID = nSkillId;
                    newRequest.TargetList.ClearAndClone(bestTargets);
                    newRequest.IsMannualActiveSkill = true;
                    newRequest.UnitPointTaregtCache = pointActor;
                    newRequest.PointPosition = (pointActor != null) ? pointActor.Position : TSVector3.zero;
                }
                else
                {
                    data.Owner.AI.RemoveManualSkill(nSkillId);
                    KeepLastDecisionWhenSkillPhase(newRequest, data);
                }
            }
        }

        /// <summary>
        /// Returns the last target list itself when the last request used this skill, the skill
        /// selects at random and every last target is still alive. One logically dead target, or
        /// any other mismatch, gives null so the caller searches again.
        /// </summary>
        protected List<Actor> TryKeepLastTargetWhenRandom(BaseSkill skill)
        {
            if (_lastRequest != null
                && _lastRequest.ActiveSkillID == skill.Config.SkillId 
                && skill.Config.AreaData.SelectPriority == ESelectPriority.Random
                && _lastRequest.TargetList != null 
                && _lastRequest.TargetList.Count > 0)
            {
                foreach (var target in _lastRequest.TargetList)
                {
                    if (target.IsLogicDeath())
                    {
                        return null;
                    }
                }
                return _lastRequest.TargetList;
            }
            return null;
        }

        /// <summary>
        /// Copies targets, skill, normal-attack flag and point position from the last request, and
        /// asks the running skill whether it controls the transform; nothing happens when no skill
        /// runs.
        /// </summary>
        protected void KeepLastDecisionWhenSkillPhase(AIRequest newRequest, AIFrameWorkingData data)
        {
            if(data.Owner.Skill.CurrentSkill != null)
            {
                newRequest.TargetList.ClearAndClone(_lastRequest.TargetList);
                newRequest.ActiveSkillID = _lastRequest.ActiveSkillID;
                newRequest.ActiveNormalAttack = _lastRequest.ActiveNormalAttack;
                newRequest.IsSkillControlTransform = data.Owner.Skill.CurrentSkill.IsSkillControlTransform();
                newRequest.PointPosition = _lastRequest.PointPosition;
            }
        }

        /// <summary>
        /// A queued normal attack is targeted freshly without touching the queue; any other queued
        /// skill goes through the manual path.
        /// </summary>
        protected void ChooseTargetAndSkillWhenSandbox(AIRequest newRequest, AIFrameWorkingData data)
        {
            BaseSkill act = data.Owner.Skill.GetNormalAttack();
            if (act != null && act.Config.SkillId == data.Owner.AI.PeekManualSkill())
            {
                newRequest.TargetList.ClearAndClone(act.FindTendencyTargetsPrePhase());
                newRequest.ActiveNormalAttack = true;
            }
            else
            {
                ChooseTargetAndSkillWhenManul(newRequest, data);
            }
        }

        /// <summary>
        /// Nothing is set while a nav path exists, and a skill that forces standing keeps the actor
        /// still. The approach target comes from the skill, or from the nearest listed target when
        /// no skill is active, falling back to the point target.
        /// </summary>
        public virtual void UpdateTransformWhenFight(AIRequest newRequest, AIFrameWorkingData data)
        {
            if (data.Owner.Nav.HasNavPath()) return;
            BaseSkill skill = data.Owner.Skill.GetSkillBySkillID(newRequest.ActiveSkillID);

            if(skill != null && skill.ForceStandWhenSpell())
            {
                newRequest.TargetPos = data.Owner.Position;
                newRequest.TargetRotation = data.Owner.Rotation;
                return;
            }

            Actor approachTarget = null;
            if (skill != null)
            {
                approachTarget = skill.ChooseApproachTarget(newRequest.TargetList);
            }
            else
            {
                approachTarget = SelectFliterFactory.Instance.Sort(data.Owner, newRequest.TargetList, ESelectPriority.DistanceLow);
            }
            if(approachTarget == null && newRequest.UnitPointTaregtCache != null)
            {
                approachTarget = newRequest.UnitPointTaregtCache;
            }

            newRequest.MoveType = EMoveType.Move;
            if (approachTarget == null)
            {
                newRequest.TargetPos = data.Owner.Position;
                newRequest.TargetRotation = data.Owner.Rotation;
                return;
            }

            // A dead approach target repeats the last request's position and rotation.
            if(approachTarget.Death.IsDeath)
            {
                newRequest.TargetPos = _lastRequest.TargetPos;
                newRequest.TargetRotation = _lastRequest.TargetRotation;
                return;
            }

            TSVector3 distData = approachTarget.Position - data.Owner.Position;
            distData.y = FP.Zero;
            // Reach starts as the actor's AI range and is replaced by the skill's or normal
            // attack's long range. It is then extended by the target's radius: with range 3 and
            // radius 0.5 the actor stops at distance 3.5 or less. An Unlimited area never moves.
            float areaRange = data.Owner.Attr.AIRange;
            float faceAngle = 0f;
            bool isInfinity = false;

            if (skill != null)
            {
                faceAngle = skill.Config.FaceAngle;
                areaRange = skill.Config.AreaData.AreaRangeLong;
                isInfinity = skill.Config.AreaData.AreaType == EAreaType.Unlimited;
            }
            else
            {
                BaseSkill normalAttackSkill = data.Owner.Skill.GetNormalAttack();
                if (normalAttackSkill != null)
                {
                    if (normalAttackSkill.ForceStandWhenSpell())
                    {
                        newRequest.TargetPos = data.Owner.Position;
                        newRequest.TargetRotation = data.Owner.Rotation;
                        return;
                    }
                    areaRange = normalAttackSkill.Config.AreaData.AreaRangeLong;
                    isInfinity = normalAttackSkill.Config.AreaData.AreaType == EAreaType.Unlimited;
                }
            }
            areaRange += approachTarget.Attr.Radius;

            if (distData.magnitude <= areaRange || isInfinity)
            {
                newRequest.TargetPos = data.Owner.Position;
            }
            else
            {
                TSVector3 targetPosition = (approachTarget.Position);
                newRequest.TargetPos = targetPosition;
            }

            TSVector3 directData = newRequest.TargetPos - data.Owner.Position;
            directData.y = FP.Zero;
            // Standing still makes the move vector zero, so the actor turns toward the target
            // along the horizontal distance instead; if both are zero the rotation is left as it
            // is.
            if (directData == TSVector3.zero)
            {
                directData = distData;
            }
            if (directData != TSVector3.zero)
            {
                newRequest.TargetRotation = TSQuaternion.LookRotation(directData);
            }

            // Small turns are suppressed: with FaceAngle 30, a desired yaw of 100 against a
            // current yaw of 80 differs by 20, so the current rotation is kept. Without a skill
            // FaceAngle is 0, so only an exact match is suppressed.
            if (TSMath.Abs(newRequest.TargetRotation.eulerAngles.y - data.Owner.Rotation.eulerAngles.y) <= faceAngle)
            {
                newRequest.TargetRotation = data.Owner.Rotation;
            }

            // Having become a look target last frame always overrides the turn.
            if (data.Owner.AI.LastFrameBecameLookTarget)
            {
                newRequest.TargetRotation = data.Owner.Rotation;
            }
        }

        /// <summary>
        /// Rewrites the pending desired request in place with skill id -1 and weight 0. Targets
        /// come from the last request while attacking, or else from a fresh normal-attack search,
        /// and the transform is then recomputed.
        /// </summary>
        public void ChangeDecisionNormalAttack(AIFrameWorkingData data) 
        {
            List<Actor> bestTargets = null;
            if (data.bAttacking)
            {
                bestTargets = _lastRequest.TargetList;
            }
            else
            {
                BaseSkill normalAttackSkill = data.Owner.Skill.GetNormalAttack();
                if (normalAttackSkill != null)
                {
                    bestTargets = normalAttackSkill.FindTendencyTargetsPrePhase();
                }
            }
            DesiredRequest.ActiveSkillID = -1;
            DesiredRequest.TargetList.ClearAndClone(bestTargets);
            DesiredRequest.DesireWeight = 0;

            UpdateTransformWhenFight(DesiredRequest, data);
        }

        /// <summary>
        /// Returns a new list with the same elements, or null for a null source.
        /// </summary>
        private List<TSVector3> GetVector3Copy(List<TSVector3> source)
        {
            List<TSVector3> ret = null;

            if (source != null)
            {
                ret = new List<TSVector3>();
                for (int i = 0; i < source.Count; ++i)
                {
                    ret.Add(source[i]);
                }
            }
            return ret;
        }

        /// <summary>
        /// Takes effect at the next UpdateRequest, which branches on this state.
        /// </summary>
        public void ChangeDecisionState(EDecisionState state)
        {
            m_DecisionState = state;
        }
    }
}

namespace  BELVOLOR
{
    /// <summary>
    /// Behavior-tree blackboard for one actor; UpdateDecision overwrites its target, transform,
    /// skill, move and drag fields from each changed request.
    /// </summary>
    public class AIFrameWorkingData : MMLib.BehaviorTree.MMWorkingData
    {
        public Actor Owner;

        public int nFrameDelta;

        public int nFrameTime;

        public List<Actor> TargetList = new List<Actor>(15);

        public int ActiveSkillID = -1;

        public TrueSync.TSVector3 TargetPos;

        public TrueSync.TSQuaternion TargetRotation = TrueSync.TSQuaternion.identity;

        public bool ActiveNormalAttack;

        public int nLastAttackTime;

        /// <summary>
        /// While true, fight decisions reuse the last request's targets instead of searching.
        /// </summary>
        public bool bAttacking;

        public EMoveType MoveType;

        public TrueSync.TSVector3 PointPosition;

        public bool IsDraging;

        public override string ToString()
        {
            return $"TargetPos:{TargetPos.ToStringFormat()} TargetRot:{TargetRotation.eulerAngles} ActiveSkillID:{ActiveSkillID} Drag:{IsDraging} PointPos{PointPosition.ToStringFormat()}";
        }
    }
}
