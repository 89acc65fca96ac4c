/*
 * Arena fight state that keeps PVPStateFight's behaviour unchanged.
 */
using UnityEngine;
using MMLib;
namespace BELVOLOR
{
    public class ArenaStateFight : PVPStateFight
    {
    }
}
