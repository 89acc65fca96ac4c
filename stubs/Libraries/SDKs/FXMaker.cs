// Stand-in for the FXMaker effect scripts (NcEffectBehaviour, NcEffectAniBehaviour) and the effect assets' Delay script: components that animate nothing.
using UnityEngine;

public class NcEffectBehaviour : MonoBehaviour
{
}

public class NcEffectAniBehaviour : NcEffectBehaviour
{
    /// <summary>Accepts the time scale; true means the effect took it.</summary>
    public bool SetTimescale(float timescale)
    {
        return true;
    }
}

public class Delay : MonoBehaviour
{
}
