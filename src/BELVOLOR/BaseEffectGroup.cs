/*
 * Treats two effects as equal only when both GroupID and EffectID match, whether the other side is
 * an effect object or a bare pair of IDs.
 */
namespace BELVOLOR
{
    public class BaseEffectGroup : BaseEffect
    {
        public override bool IsEquals(BaseEffect effect)
        {
            BaseEffectGroup effectGroup = effect as BaseEffectGroup;
            // Any argument that is not a BaseEffectGroup, null included, is never equal, even if
            // its IDs would match.
            if (effectGroup == null)
            {
                return false;
            }

            return GroupID == effectGroup.GroupID && EffectID == effectGroup.EffectID;
        }

        public override bool IsEquals(int nGroupID, int nEffectID)
        {
            return GroupID == nGroupID && EffectID == nEffectID;
        }
    }
}
