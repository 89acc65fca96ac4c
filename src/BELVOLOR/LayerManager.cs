/*
 * Layer indices and layer masks. Each mask is 1 shifted left by its layer index, for example
 * MaskCloseup is 1 shifted by 21. LayerModel is the same as LayerDefault, so restored models end
 * up on layer 0.
 */
using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// Layer管理.
    /// </summary>
    public static class LayerManager
    {
        public static readonly int LayerDefault = 0;
        public static readonly int LayerTransparentFX = 1;
        public static readonly int LayerIgnoreRaycast = 2;
        public static readonly int LayerWater = 4;
        public static readonly int LayerUI = 5;
        public static readonly int LayerGround = 10;
        public static readonly int LayerModel = LayerDefault;
        public static readonly int LayerPostprocess = 20;
        public static readonly int LayerCloseup = 21;
        public static readonly LayerMask MaskUI = (1 << LayerUI);
        public static readonly LayerMask MaskGround = (1 << LayerGround);
        public static readonly LayerMask MaskPostprocess = (1 << LayerPostprocess);
        public static readonly LayerMask MaskCloseup = (1 << LayerCloseup);
    }
}
