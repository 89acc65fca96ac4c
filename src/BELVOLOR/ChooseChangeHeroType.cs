/*
 * Four hero-change choice types, numbered 1 to 4.
 */
using BELVOLOR;
namespace BELVOLOR
{
    public enum ChooseChangeHeroType
    {
        普通置换 = 1,
        高级置换原英雄 = 2,
        高级置换目标英雄 = 3,
        钻石置换 = 4
    }
}
