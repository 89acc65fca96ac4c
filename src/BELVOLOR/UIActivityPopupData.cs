using Gamelogic;
using MMLib.UI;
using System.Collections.Generic;

namespace BELVOLOR
{
    /// <summary>
    /// Only the field that matches popType is expected to be filled; the others stay null.
    /// </summary>
    public class UIActivityPopupData : UIBaseData
    {
        /// <summary>
        /// 当前活动弹窗类型
        /// </summary>
        public ActivityPopupType popType;

        /// <summary>
        /// 当前玩家拥有的卡的类型
        /// </summary>
        public List<CardType> userCardLevelList;

        /// <summary>
        /// 登陆奖励活动数据
        /// </summary>
        public UILoginRewardAcyivityData loginActivityData;

        /// <summary>
        /// 通用弹窗数据
        /// </summary>
        public UISampleActivityData sampleActivityData;
        
        /// <summary>
        /// 列表弹窗数据
        /// </summary>
        public UIListActivityData listActivityData;

        /// <summary>
        /// 王国特权弹窗数据
        /// </summary>
        public UIKingdomPrivilegeActivityData kingdomActivityData;

        /// <summary>
        /// 单笔道具弹窗数据
        /// </summary>
        public UISingleItemActivityData singleItemActivityData;

        /// <summary>
        /// 等级礼包弹窗数据
        /// </summary>
        public UILevelGiftActivityData levelGiftActivityData;

        /// <summary>
        /// 充值返利活动数据
        /// </summary>
        public UIChargeReturnActivityData chargeReturnActivityData;

        /// <summary>
        /// 召唤祭坛活动数据
        /// </summary>
        public UISummonActivityData summonActivityData;

        /// <summary>
        /// 排行榜活动数据
        /// </summary>
        public UIRankListActivityData rankListActivityData;

        /// <summary>
        /// 终身卡（腾龙卡）活动数据
        /// </summary>
        public UILifeCardActivityData lifeCardActivityData;

        /// <summary>
        /// 钻石抽奖活动数据
        /// </summary>
        public DiamondRoundData diamondRollPagData;

        /// <summary>
        /// 首充广播活动数据
        /// </summary>
        public FirstChargeRollActivityData firstChargeRollActivityData;

        /// <summary>
        /// 单笔广播活动数据
        /// </summary>
        public SingleChargeRollActivityData singleChargeRollActivityData;

        /// <summary>
        /// 卡类型
        /// </summary>
        public UICardItemData cardItemData;

        /*Tab数据*/
        /// <summary>
        /// 是否显示Tab
        /// </summary>
        public List<UIActivityTabData> tabListShow;
        /// <summary>
        /// This list starts empty instead of null, so callers can add to it without checking first.
        /// </summary>
        public List<UIActivityTabLoopData> tabItemLoopData = new List<UIActivityTabLoopData>();
        public UIActivityTabData selectedTabData;

        public string activityPopupName;
    }
}
