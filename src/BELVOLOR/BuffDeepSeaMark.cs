/*
 * Attribute-modify buff whose start and stop overrides only call the base implementation, adding
 * no behaviour of their own.
 */
using MMLib;

namespace BELVOLOR
{
    public class BuffDeepSeaMark : BuffAttributeModify
    {
        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);
        }

        protected override void OnStopBuffInternal(BuffStackData buffStackData)
        {
            base.OnStopBuffInternal(buffStackData);
        }
    }
}
