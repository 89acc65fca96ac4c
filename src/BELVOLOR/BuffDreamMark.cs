/*
 * Buff whose only customization is reporting the Fold effect arrangement.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 幻之印记
    /// </summary>
    public class BuffDreamMark : BaseBuff
    {
        public override EEffectArrangement EffectArrangement()
        {
            return EEffectArrangement.Fold;
        }
    }
}
