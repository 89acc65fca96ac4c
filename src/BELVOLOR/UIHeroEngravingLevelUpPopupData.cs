using UnityEngine;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;
using DG.Tweening;

namespace BELVOLOR
{
    /// <summary>
    /// 备战二 战斗选择界面的 卡牌铭刻升级弹窗 的数据类
    /// </summary>
    public class UIHeroEngravingLevelUpPopupData : UIBaseData
    {
        /// <summary>
        /// A user-owned hero instance id, not a template id.
        /// </summary>
        public int heroUserId; //当前英雄的id
        public HeroEngravingInfo heroEngravingData; //当前的 英雄铭刻数据
    }
}
