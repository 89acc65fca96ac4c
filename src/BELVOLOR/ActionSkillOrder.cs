/*
 * Empty behaviour-tree action node that adds nothing to its base class.
 */
using MMLib.BehaviorTree;
using UnityEngine;

namespace BELVOLOR
{
    public class ActionSkillOrder : MMActionNode
    {
    }
}
