/*
 * Lists the carnival tab types, numbered implicitly from 0.
 */
namespace BELVOLOR
{
    public enum CarnivalTabType
    {
        rookieCaenival = 0,
        recharge,
        VIP,
    }
}
