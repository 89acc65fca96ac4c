using MMLib.UI;

namespace BELVOLOR
{
    /// <summary>
    /// Data for the ticket purchase popup. The price and item id are filled only when buying an
    /// item from the warehouse panel.
    /// </summary>
    public class TicketPurchasePopupData : UIBaseData
    {
        /// <summary>
        /// 当前购买的页面类型
        /// </summary>
        public TicketPurchasePopupType pageType;
        /// <summary>
        /// 对应的功能ID（竞技场、酒馆召唤）
        /// </summary>
        public int moduleTypeID;
        /// <summary>
        /// 可购买的次数
        /// </summary>
        public int availablePurchaseNum;
        /// <summary>
        /// 仅用于仓库面板的购买道具
        /// </summary>
        public int price;
        /// <summary>
        /// 仅用于仓库面板的购买道具
        /// </summary>
        public int itemID;
    }
}
