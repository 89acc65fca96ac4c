/*
 * Tests whether two EDamageBehaviour values share any set bit, so any overlap returns true.
 */
using MMLib;

namespace BELVOLOR
{
    public static class DamageBehaviourExtension
    {
        public static bool Contains(this EDamageBehaviour behaviour, EDamageBehaviour otherBehaviour)
        {
            return (behaviour & otherBehaviour) != 0;
        }
    }
}
