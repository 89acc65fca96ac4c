using UnityEngine;

namespace MMLib
{
    /// <summary>
    /// Curve asset for UI tweens (the .asset files under Assets/Contents/Prefab/UI).
    /// </summary>
    public class UIAnimationCurveObject : ScriptableObject
    {
        public AnimationCurve AnimationCurve = new AnimationCurve();
    }
}
