/*
 * Drives one actor's AI. Construction builds a priority-selector behavior tree, a shared
 * AIFrameWorkingData and an AIDecision, all bound to the owner. On each keyframe, if the owner is
 * alive and AI is enabled, the decision is updated first and then the tree is evaluated against
 * the same working data. On each render update, the owner's local position and rotation are eased
 * toward their logic values. A manual-skill list keeps the newest skill first, and
 * RefreshStatusForEditor dumps the tree's per-child state into a hashtable for inspection.
 */
using UnityEngine;
using TrueSync;
using System.Collections.Generic;
using System.Collections;
using MMLib.BehaviorTree;
using MMLib;
using FrameSync;

namespace BELVOLOR
{
    // AI logic component
    public class ComponentAI : BaseComponent
    {
        /// <summary>
        /// Root selector; its children are fixed in InitBehaviorTree and looked up by index in
        /// RefreshStatusForEditor.
        /// </summary>
        protected MMBTTreeNodeBase		m_ActionBT;			// Action node of AI behavior tree
        /// <summary>
        /// Index 0 holds the most recently pushed manual skill; the same id may appear more than
        /// once.
        /// </summary>
        protected List<int>             m_ManualSkillList = new List<int>();
        protected ESkillAIMode          m_SkillAIMode = ESkillAIMode.Auto;

        protected AIDecision			m_Decision;
        /// <summary>
        /// Shared blackboard: the decision writes into it and every tree node reads it, so both
        /// must use this same instance.
        /// </summary>
        protected AIFrameWorkingData	m_FrameWorkingData;

        protected bool                  m_bEnableAI;    //决策是否生效

        protected Actor                 m_LastTarget;   //以前帧的目标

        public bool EnableAI
        {
            set { m_bEnableAI = value; }
            get { return m_bEnableAI; }
        }

        public ESkillAIMode SkillAIMode
        {
            get { return m_SkillAIMode; }
            set { m_SkillAIMode = value; }
        }

        // order a skill
        public bool IsSkillOrder { get; set; }

        // last frame became lookTarget; to show skill target circle
        public bool LastFrameBecameLookTarget { get; set; }

        public AIFrameWorkingData WorkingData
        {
            get { return m_FrameWorkingData; }
        }

        public AIDecision Decision
        {
            get { return m_Decision; }
        }

        // get manul skill list(the first element of the list is the culrrent manul skill)
        public List<int> ManulSkillList
        {
            get { return m_ManualSkillList; }
        }

        /// <summary>
        /// base(owner) runs first, so m_Owner is already set when the virtual Init methods run. An
        /// override of those methods runs before the subclass constructor body, so it cannot rely
        /// on anything that body assigns.
        /// </summary>
        public ComponentAI (Actor owner) : base(owner)
        {
            InitBehaviorTree();
            InitWorkingData();
            InitAIDecision();

            IsSkillOrder = false;
            SkillAIMode = ESkillAIMode.Auto;
        }

        // initial behavior tree
        public virtual void InitBehaviorTree()
        {
            // Create the node of behavior tree
            {
                // Children are added in a fixed order, with drag first and ActionNull last.
                // ActionNull gets no precondition, so it is the fallback child.
                m_ActionBT = new MMPrioritySelector();

                var hasLookTarget = new HasLookTarget();
                var isRotatable = new IsRotatable();
                var hasReachedTarget = new HasReachedTarget();
                var isMoveable = new IsMoveable();
                var isSkillCanStart = new IsSkillCanStart();
                var isSkillCooldown = new IsSkillCooldown();
                var isSkillable = new IsSkillable();
                var hasNormalAttack = new HasNormalAttack();
                var isAttackCanStart = new IsAttackCanStart();
                var isAttackable = new IsAttackable();
                var isCurrentSkillPhase = new IsCurrentSkillPhase();
                var isAttackCooldown = new IsAttackCooldown();
                var isCurrentAttackPhase = new IsCurrentAttackPhase();
                var isBeControlState = new IsBeControlState();
                var hasNavPath = new HasNavPath();
                var hasSkillOrder = new HasSkillOrder();
                var isSkillControlTransform = new IsSkillControlTransform();

                var actionDrag = new ActionDrag().SetPrecondition(new IsDraging());

                // Move only when no skill is steering the transform, the target is not yet reached
                // and the actor can move.
                var actionMove = new ActionMoveSteering().SetPrecondition(
                                    MMPreconditionHelper.And(
                                        MMPreconditionHelper.And(
                                            MMPreconditionHelper.Not(isSkillControlTransform),
                                            MMPreconditionHelper.Not(hasReachedTarget)),
                                        isMoveable));

                // Rotate only when no skill is steering the transform, there is no look target and
                // the actor can rotate.
                var actionRotation = new ActionRotation().SetPrecondition(
                    MMPreconditionHelper.And(
                        MMPreconditionHelper.And(
                            MMPreconditionHelper.Not(isSkillControlTransform),
                            MMPreconditionHelper.Not(hasLookTarget)),
                        isRotatable));

                // A skill may run off cooldown, or while it is in its current phase even if
                // cooldown has started. It must also be skillable and able to start.
                var actionSkill = new ActionSkill().SetPrecondition(
                    MMPreconditionHelper.And(
                        MMPreconditionHelper.And(
                            MMPreconditionHelper.Or(
                                MMPreconditionHelper.Not(isSkillCooldown), 
                                isCurrentSkillPhase), 
                            isSkillable),
                        isSkillCanStart));

                // Same shape as the skill rule, with an extra check that a normal attack exists.
                var actionAttack = new ActionAttack().SetPrecondition(
                    MMPreconditionHelper.And(
                        MMPreconditionHelper.And(
                            MMPreconditionHelper.And(
                                MMPreconditionHelper.Or(
                                    MMPreconditionHelper.Not(isAttackCooldown), 
                                    isCurrentAttackPhase), 
                                hasNormalAttack),
                            isAttackCanStart),
                        isAttackable));

                // Idle only when the actor is not in a controlled state and has no navigation
                // path.
                var actionIdle = new ActionIdle().SetPrecondition(
                    MMPreconditionHelper.And(
                        MMPreconditionHelper.Not(isBeControlState), 
                        MMPreconditionHelper.Not(hasNavPath)));

                var actionNull = new ActionNull();

                var actionSkillOrder = new ActionSkillOrder()
                                .SetPrecondition(hasSkillOrder);

                m_ActionBT.
                    AddChild(actionDrag).
                    AddChild(actionSkillOrder).
                    AddChild(actionMove).
                    AddChild(actionRotation).
                    AddChild(actionSkill).
                    AddChild(actionAttack).
                    AddChild(actionIdle).
                    AddChild(actionNull);
            }
        }

        // initial AI working data
        public virtual void InitWorkingData()
        {
            // Create frame working data for AI
            m_FrameWorkingData = new AIFrameWorkingData();
            // The owner is copied into the working data so that tree nodes, which only receive the
            // working data, can reach the actor.
            m_FrameWorkingData.Owner = m_Owner;
        }

        // initial AI decision
        public virtual void InitAIDecision()
        {
            // Create AI descision
            m_Decision = new AIDecision(m_Owner);
        }

        // for unactive component AI
        public override void OnKeyFrame (int nFrameDelta)
        {
            // A dead owner or disabled AI skips both steps. The decision runs before the behavior
            // so the tree acts on this keyframe's decision.
            base.OnKeyFrame (nFrameDelta);

            if (m_Owner.IsLogicDeath())
            {
                return;
            }

            if(!m_bEnableAI)
            {
                return;
            }

            UpdateDecision (nFrameDelta);
            UpdateBehavior (nFrameDelta);
        }

        protected void UpdateDecision (int nFrameDelta)
        {
            m_Decision.UpdateDecision (m_FrameWorkingData, nFrameDelta);
        }

        // ai forecasting decision
        public void ForecastingDecision(int nFrameDelta)
        {
            if (m_Owner.IsLogicDeath())
            {
                return;
            }

            if (!m_bEnableAI)
            {
                return;
            }

            // Unlike OnKeyFrame, this only forecasts and does not run the tree. The look-target
            // flag is cleared only when the guards above pass.
            m_Decision.ForecastingDecision(m_FrameWorkingData, nFrameDelta);

            LastFrameBecameLookTarget = false;
        }

        public void ChangeDecisionNormalAttack()
        {
            m_Decision.ChangeDecisionNormalAttack(m_FrameWorkingData);
        }

        public AIRequest DesiredRequest
        {
            get { return m_Decision.DesiredRequest; }
        }

        public AIRequest LastRequest
        {
            get { return m_Decision.LastRequest; }
        }

        // update behavior
        protected void UpdateBehavior (int nFrameDelta)
        {
            // The delta and logic time are stamped before evaluation so that every node in this
            // pass sees the same clock.
            m_FrameWorkingData.nFrameDelta = nFrameDelta;
            m_FrameWorkingData.nFrameTime = FrameSyncManager.Instance.LogicTime;

            // If the tree finds a child to run, it is updated. Otherwise Transition is called on
            // the root with the same working data.
            if( m_ActionBT.Evaluate(m_FrameWorkingData) )
            {
                m_ActionBT.Update(m_FrameWorkingData);
            }
            else
            {
                m_ActionBT.Transition(m_FrameWorkingData);
            }
        }

        // transition action BT
        public void TransitionActionBT ()
        {
            // Calls Transition on the root directly, outside the evaluation done in
            // UpdateBehavior.
            m_ActionBT.Transition(m_FrameWorkingData);
        }

        // get  BTRoot 
        public MMBTTreeNodeBase GetBTRoot ()
        {
            return m_ActionBT;
        }

        // for active component AI
        public override void OnUpdate ()
        {
            base.OnUpdate ();

            UpdateRenderer();
        }

        private void UpdateRenderer()
        {
            // Nothing is interpolated until the owner reports it is loaded.
            if (!m_Owner.IsLoaded)
            {
                return;
            }

            // Each render update moves the local value a fraction of the remaining gap toward the
            // logic value. For example, with ratio 0.5, local x 0 and logic x 4, x becomes 2, then
            // 3, then 3.5 on later frames while the logic value stays put.
            float ratio = FrameSyncManager.Instance.AccRenderRatio;

            if (!m_Owner.Position.IsEqual(m_Owner.PositionLocal))
            {
                Vector3 pos = Vector3.Lerp(m_Owner.PositionLocal, m_Owner.Position.ToVector(), ratio);

                float speed = m_Owner.Attr.MaxSpeed;

                int fDelta = FrameSyncManager.Instance.RendererDelta;
                if( fDelta != 0 )
                {
                    float fCurSpeed = (float)(pos - m_Owner.PositionLocal).magnitude / (float)fDelta;
                }

                m_Owner.PositionLocal = pos;

                // While the local position is catching up and Run is not playing, the Run
                // animation speed is reset.
                if (!m_Owner.IsPlaying(EAnimType.Run))
                {
                    m_Owner.ResetAnimationSpeed(EAnimType.Run);
                }
            }

            // Update rotation
            if (!m_Owner.Rotation.ToQuaternion().IsEqual(m_Owner.RotationLocal))
            {
                Quaternion qRot = Quaternion.Lerp(m_Owner.RotationLocal, m_Owner.Rotation.ToQuaternion(), ratio);

                m_Owner.RotationLocal = qRot;
            }
        }

        // push manual skill into the list
        public void PushManualSkill (int nSkillId)
        {
            // Inserting at 0 makes the new skill the one PeekManualSkill returns.
            m_ManualSkillList.Insert (0, nSkillId);
        }

        // remove manual skill from the list
        public void RemoveManualSkill (int nSkillId)
        {
            int nCount = m_ManualSkillList.Count;
            // Removes only the first match, which is the most recently pushed copy; older
            // duplicates stay.
            for (int i = 0; i < nCount; i ++)
            {
                if(m_ManualSkillList[i] == nSkillId)
                {
                    m_ManualSkillList.RemoveAt (i);
                    return;
                }
            }
        }

        // whether has manual skill
        public bool HasManualSkill ()
        {
            return m_ManualSkillList.Count > 0;
        }

        // whether has manual skill
        public bool HasManualSkill (int nSkillID)
        {
            return m_ManualSkillList.Contains (nSkillID);
        }

        // peek the manual skill
        public int PeekManualSkill ()
        {
            // Returns 0 when the list is empty, so a caller cannot tell an empty list from a skill
            // id of 0.
            if( m_ManualSkillList.Count > 0 )
            {
                return m_ManualSkillList[0];
            }
            
            return 0;
        }

        public void ChangeDecisionState(EDecisionState state)
        {
            Decision.ChangeDecisionState(state);
        }

        public override void OnCleanup (ECleanupReason reason)
        {
            base.OnCleanup (reason);
            // Manual skills do not survive cleanup, whatever the reason.
            m_ManualSkillList.Clear ();
        }

        /// <summary>
        /// Hashtable.Add throws on a key that already exists, so data must not already hold any of
        /// these keys.
        /// </summary>
        public override void RefreshStatusForEditor(Hashtable data)
        {
            base.RefreshStatusForEditor(data);

            data.Add("WorkingData_ActiveSkillID", WorkingData.ActiveSkillID);
            // -1 marks a null target list, as distinct from an empty one.
            data.Add("WorkingData_TargetList_Count", WorkingData.TargetList != null ? WorkingData.TargetList.Count : -1);

            data.Add("Decision_State", m_Decision.DecisionState.ToString() + ": " + WorkingData.ToString());

            // for behavior tree
            var root = GetBTRoot ();
            var nCount = root.GetChildCount ();
            var actionNodes = new MMBTTreeNodeBase[nCount];

            data.Add ("Length", nCount);

            for (int i = 0; i < root.GetChildCount (); i ++)
            {
                var node = root.GetChild<MMBTTreeNodeBase> (i);
                data.Add ("Name_Index_" + i, (node as MMBTTreeNodeBase).GetType ().ToString ());

                // States are checked in the order running, ready, finished. A non-action child, or
                // an action child in none of those states, is reported as "Null".
                if( node is MMActionNode && (node as MMActionNode).IsRunning (WorkingData) )
                {
                    data.Add ("State_Index_" + i, "Running");
                }
                else if( node is MMActionNode && (node as MMActionNode).IsReady (WorkingData) )
                {
                    data.Add ("State_Index_" + i, "Ready");
                }
                else if( node is MMActionNode && (node as MMActionNode).IsFinished (WorkingData) )
                {
                    data.Add ("State_Index_" + i, "Finished");
                }
                else
                {
                    data.Add ("State_Index_" + i,"Null");
                }

                // Each child gets its own sub-table listing every internal condition's type and
                // current result, plus a "Length" entry.
                var data2 = new System.Collections.Hashtable ();
                data.Add ("Precondition_Index_" + i, data2);

                if( node.GetPrecondition () == null )
                {
                    data.Add ("Expressions_Index_" + i, "Null");
                    data.Add ("Expressions_State_Index_" + i, "Null");
                    data2.Add ("Length", 0);
                }
                else
                {
                    data.Add ("Expressions_Index_" + i, node.GetPrecondition().expressions);
                    data.Add ("Expressions_State_Index_" + i, node.GetPrecondition ().Evaluate (WorkingData).ToString ());
                    var list = node.GetPrecondition ().GetInternalPreconditions (); data2.Add ("Length", list.Count);

                    for (int z = 0; z < list.Count; z ++)
                    {
                        data2.Add ("Condition_Index_" + z, list [z].GetType ().ToString ());
                        data2.Add ("Condition_State_Index_" + z, list [z].Evaluate (WorkingData).ToString ());
                    }

                    // A description is added only for children that have a precondition.
                    data.Add ("Description_Index_" + i, node.GetDescription (WorkingData));
                }
            }
        }
    }
}
