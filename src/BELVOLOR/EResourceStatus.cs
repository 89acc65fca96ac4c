/*
 * Resource load state as bit values: None is 0, Loading is 1 and Loaded is 2.
 */
using UnityEngine;

namespace BELVOLOR
{
    public enum EResourceStatus
    {
        None = 0,
        Loading = 1 << 0,
        Loaded = 1 << 1,
    }
}
