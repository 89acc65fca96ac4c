/*
 * Marker trigger type with no members beyond implementing ITrigger.
 */
using UnityEngine;
using FensaVel.AISystem.FSM;

namespace BELVOLOR
{
    public class TriggerPassStage : ITrigger
    {
    }
}
