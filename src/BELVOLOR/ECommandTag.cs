/*
 * Command stage tags running from Start to End. The enum has no access modifier, so it is internal
 * to its assembly.
 */
using UnityEngine;

namespace BELVOLOR
{
    enum ECommandTag
    {
        Start,                          //开始
        TargetEnum,                     //执行阶段
        TimerEnum,
        BehaviourAttack,                //攻击
        BehaviourSkill,                 //施法 
        End,
        
    }
}
