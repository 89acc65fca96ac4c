
/*
 * Holds small page and summon enums. UnknwonSummonActivity is 0, so default(SummonActivityType)
 * maps to it.
 */
namespace BELVOLOR
{

    public enum NextPageType
    { 
      获取特质页面 = 1,
    }

    /// <summary>
    /// 高级召唤活动类型
    /// </summary>
    public enum SummonActivityType
    { 
      NormalSummon = 1,
      TimeLimitedSummon = 2,
      DailyChangeSummon = 3,
      UnknwonSummonActivity = 0,
    }

    /// <summary>
    /// 宠物详情页类型点击
    /// </summary>
    public enum PetDetailPageTag
    {
        技能 = 0,
        光环 = 1,
        天赋 = 2,
    }


}
