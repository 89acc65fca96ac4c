
/*
 * Enums for purchase types and card types. Card values jump from 6 to powers of ten, and 无卡 is an
 * alias for hasNoCard.
 */
namespace BELVOLOR
{
    public enum BuyType
    {
        BuyDiamond = 1,
        BuyCard = 2,
        BuyTimeGift = 3,
    }

    public enum CardType
    {
        hasNoCard = 0,
        BigMonthCard = 1,
        SmallMonthCard = 2,
        WeeklyCard = 3,
        FundCard = 4,
        NewMonthCard = 5,
        PiggyBankCard = 6,
        ExpMonthCard = 10,
        GoodMonthCard = 100,
        DiamondMonthCard = 1000,
        LoyalContractCard = 10000,
        ExtremeCard = 100000,
        无卡 = hasNoCard,

    }
}
