/*
 * Binds one pooled recharge row in a loop scroll to its RechargeItemData. ReloadContent looks up
 * the child widgets on the given transform, InitButtonEvents wires the buy click, and Refresh
 * fills the labels and icons. The widget fields belong to whichever cell was reloaded last, so
 * ReloadContent must run before the other two for each cell, the order UIRechargePopup's
 * DataHandler uses. A buy click stores an order description on the blackboard under
 * "TempOrderInfo" and then requests a server order for the good.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class RechargeItemPrefabUI : LoopMonoBase
    {
        private Text getDiamondLabel;
        private Text bonusDiamondLabel;
        private Image buyButton;
        private Text priceLabel;
        private Image icon;
        private Transform multiFlag;
        private Image multiLabel;

        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            var thisData = (data[index] as RechargeItemLoppData).data;
            // The handler is assigned with = rather than +=, so a recycled cell drops the previous
            // row's click and keeps only this one, bound to the captured thisData.
            UIEventListener.Get(buyButton.gameObject).OnClick = (a, b) =>
            {
                SDKOrderInfoStruct temp = new SDKOrderInfoStruct();
                // The order price is Price times 100, e.g. a Price of 6 gives 600.
                temp.price = thisData.Price * 100;
                temp.level = User.Me.Level;
                temp.productId = thisData.GoodID.ToString();
                temp.cpUserInfo = "";
                temp.channelId = HUSingleton<MMSDKManager>.Instance.ChannelID;
                temp.productName = thisData.Description;
                temp.roleId = User.Me.UserId;
                temp.roleName = User.Me.UserName;
                temp.serverId = LS2CSHandler.BlackBoard.GetInfo<Login.ResLoginDistrict>("DistrictInfo", null).DistrictID;
                temp.userId = HUSingleton<MMSDKManager>.Instance.SDKUserID;

                // The order info goes on the blackboard before ReqGetBuyDiamondOrder is sent, and
                // that request carries only the good ID.
                GS2CSHandler.BlackBoard.WriteInfo("TempOrderInfo", temp);
                CS2GSHandler.ReqGetBuyDiamondOrder(thisData.GoodID);
            };
        }

        public override void ReloadContent(Transform transform)
        {
            getDiamondLabel = UIUtil.FindComponent<Text>(transform, "getDiamondLabel");
            bonusDiamondLabel = UIUtil.FindComponent<Text>(transform, "staticLabel/bonusDiamondLabel");
            buyButton = UIUtil.FindComponent<Image>(transform, "buyButton");
            priceLabel = UIUtil.FindComponent<Text>(transform, "buyButton/priceText");
            icon = UIUtil.FindComponent<Image>(transform, "iconBg/icon");
            multiFlag = UIUtil.FindComponent<Transform>(transform, "multiFlag");
            multiLabel = UIUtil.FindComponent<Image>(transform, "multiFlag/multiText");
        }

        public override void Refresh(LoopScrollBaseData data)
        {
            var thisData = (data as RechargeItemLoppData).data;
            getDiamondLabel.text = thisData.DiamondCount.ToString();
            bonusDiamondLabel.text = thisData.BonusDiamond.ToString();
            // CurrencyCode is joined into the format string itself, so {0} is the only placeholder
            // and the price follows the code after one space.
            priceLabel.text = string.Format(HUSingleton<MMSDKManager>.Instance.CurrencyCode + " {0}", thisData.Price);
            // A MultiCount of 1 hides the multiplier flag, 2 shows the first sprite, and any other
            // value, including 0 or a negative, shows the second sprite.
            if (thisData.MultiCount == 1)
            {
                multiFlag.gameObject.SetActive(false);
            }
            else if (thisData.MultiCount == 2)
            {
                multiFlag.gameObject.SetActive(true);
                multiLabel.sprite = MMSingleton<UISpriteManager>.Instance.GetLocalSpriteByPath("2.6_3_1");
            }
            else
            {
                multiFlag.gameObject.SetActive(true);
                multiLabel.sprite = MMSingleton<UISpriteManager>.Instance.GetLocalSpriteByPath("2.6_3_2");
            }
            icon.sprite = UIUtil.GetRechargeDiamondIconByID(thisData.GoodID);
        }

        /// <summary>
        /// One shared object serves every cell, so its widget fields are valid only for the cell
        /// most recently passed to ReloadContent.
        /// </summary>
        public static RechargeItemPrefabUI Instance = new RechargeItemPrefabUI();
    }
}
