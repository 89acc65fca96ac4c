/*
 * Six currency kinds, numbered 1 to 6.
 */
namespace BELVOLOR
{
    public enum CoinEnum
    {
        金币 = 1,
        钻石 = 2,
        祭坛币 = 3,
        竞技场币 = 4,
        许愿币 = 5,
        公会币 = 6,
    }
}
