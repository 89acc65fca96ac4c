/*
 * Holds one AI decision: target position and rotation, skill to use, drag, move type, point and
 * target list. It compares two decisions and reports the first kind of difference found. The
 * constructor and Reset set the same defaults, with ActiveSkillID -1 when no skill is chosen.
 * Reset empties the target list in place, so the same list instance is kept.
 */
using MMLib.BehaviorTree;
using System.Collections.Generic;
using TrueSync;

namespace BELVOLOR
{
    public class AIRequest
    {
        public TSVector3 TargetPos;
        public TSQuaternion TargetRotation;
        public int ActiveSkillID;
        public bool ActiveNormalAttack;
        public EDragType DragDecision;
        public EMoveType MoveType;
        public bool IsSkillControlTransform;
        public int DesireWeight;
        public bool IsMannualActiveSkill;
        public Actor UnitPointTaregtCache;
        public TSVector3 PointPosition;
        /// <summary>
        /// Created once with capacity 15. Only this class or a subclass can replace it, and Reset
        /// empties it rather than allocating a new one.
        /// </summary>
        public List<Actor> TargetList { get; protected set; }
        public AIRequest()
        {
            TargetList = new List<Actor>(15);
            TargetPos = TSVector3.zero;
            TargetRotation = TSQuaternion.identity;
            ActiveSkillID = -1;
            ActiveNormalAttack = false;
            DragDecision = EDragType.None;
            MoveType = EMoveType.Move;
            IsSkillControlTransform = false;
            DesireWeight = 0;
            IsMannualActiveSkill = false;
            UnitPointTaregtCache = null;
            PointPosition = TSVector3.zero;
        }

        public void Reset()
        {
            TargetList.Clear();
            TargetPos = TSVector3.zero;
            TargetRotation = TSQuaternion.identity;
            ActiveSkillID = -1;
            ActiveNormalAttack = false;
            DragDecision = EDragType.None;
            MoveType = EMoveType.Move;
            IsSkillControlTransform = false;
            DesireWeight = 0;
            IsMannualActiveSkill = false;
            UnitPointTaregtCache = null;
            PointPosition = TSVector3.zero;
        }

        /// <summary>
        /// Two target lists match when both are null, or when both exist, have equal counts and
        /// each new target is found in the current list. Order is ignored.
        /// </summary>
        private bool IsSameTarget(AIRequest newRequest)
        {
            if (TargetList == null && newRequest.TargetList == null)
            {
                return true;
            }
            if ((TargetList == null && newRequest.TargetList != null) || (TargetList != null && newRequest.TargetList == null))
            {
                return false;
            }
            if (TargetList.Count != newRequest.TargetList.Count)
            {
                return false;
            }
            foreach (var it in newRequest.TargetList)
            {
                if (!TargetList.Contains(it))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks run in a fixed priority and return the first difference. If either side has a
        /// drag decision, only the drag types are compared. A change in ActiveNormalAttack is also
        /// reported as ActiveSkillID. MoveType, DesireWeight, IsSkillControlTransform,
        /// IsMannualActiveSkill and UnitPointTaregtCache are never compared.
        /// </summary>
        public EAIRequestDiff IsSameRequest(AIRequest newRequest)
        {
            if (DragDecision != EDragType.None || newRequest.DragDecision != EDragType.None)
            {
                if (DragDecision != newRequest.DragDecision)
                {
                    return EAIRequestDiff.Drag;
                }
                return EAIRequestDiff.Same;
            }
            if (!IsSameTarget(newRequest))
            {
                return EAIRequestDiff.Target;
            }
            if (ActiveSkillID != newRequest.ActiveSkillID)
            {
                return EAIRequestDiff.ActiveSkillID;
            }
            if (ActiveNormalAttack != newRequest.ActiveNormalAttack)
            {
                return EAIRequestDiff.ActiveSkillID;
            }
            // Rotation is compared with IsEqual rather than the operator; position and point use
            // !=.
            if (TargetPos != newRequest.TargetPos || !TargetRotation.IsEqual(newRequest.TargetRotation))
            {
                return EAIRequestDiff.Transform;
            }
            if (PointPosition != newRequest.PointPosition)
            {
                return EAIRequestDiff.Point;
            }
            return EAIRequestDiff.Same;
        }

        public override string ToString()
        {
            return string.Format(" Target:{0} TargetPos:{1} TargetRot:{2} ActiveSkillID:{3} Drag:{4} PointPos{5}",
                ConvertTargetToString(), TargetPos.ToStringFormat(), TargetRotation.eulerAngles.y, ActiveSkillID, DragDecision, PointPosition.ToStringFormat());
        }

        /// <summary>
        /// Lists each UniqueID followed by a comma separator, so the text ends with that separator.
        /// A null or empty list gives Empty.
        /// </summary>
        private string ConvertTargetToString()
        {
            if (TargetList == null || TargetList.Count <= 0)
            {
                return "Empty";
            }

            string result = string.Empty;
            foreach (var it in TargetList)
            {
                result += (it.UniqueID + " , ");
            }
            return result;
        }
    }
}
