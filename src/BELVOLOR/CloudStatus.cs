
/*
 * Four cloud states, each combining enter or leave with close or open.
 */
namespace BELVOLOR
{
    public enum CloudStatus
    {
        ENTER_CLOSE,
        ENTER_OPEN,
        LEAVE_CLOSE,
        LEAVE_OPEN
    }
}
