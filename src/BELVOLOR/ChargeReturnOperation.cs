/*
 * Two charge-return operations, with Preview as 1 and GetReward as 2.
 */
namespace BELVOLOR
{
    public enum ChargeReturnOperation
    {
        Preview = 1,
        GetReward = 2,
    }
}
