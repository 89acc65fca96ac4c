/*
 * Transit state for the teaching stage that adds nothing to GameplayStateTransit.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class MainStateTeachStage : GameplayStateTransit
    {
    }
}
