using System.Reflection;
using BELVOLOR;
using MMLib;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // J-F-CHARGE, J-SEC-PAY: the recharge popup shows the server's offers; buying one sends the order
    // request and the order reaches MMSDKManager.Pay, which on the desktop pays nothing: no diamond is ever credited.
    // The first and total charge popup offers no claim without a charge. The gold bars exchange diamonds for gold.
    // The kingdom cards and the level packs send their orders, which reach Pay the same way.
    public class ChargeTests
    {
        private const string Menu = "UICanvas/Dynamic/FixedWindow/MenuWindow(Clone)/";
        private const string Castle = "UICanvas/Dynamic/NormalWindow/CastleWindow(Clone)/";
        private const string Popup = "UICanvas/Dynamic/PopupWindow/";

        [Fact]
        public void RechargeOrdersReachPayAndNothingIsCredited()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                Assert.Equal(MMSDKManager.SDKType.None, HUSingleton<MMSDKManager>.Instance.CurrentSDKType);
                int diamond = User.Me.Diamond;
                // Pay keeps the last order it was given (for its success callback), so the test reads what reached it.
                FieldInfo last = typeof(MMSDKManager).GetField("lastOrderInfo", BindingFlags.NonPublic | BindingFlags.Instance);
                last.SetValue(HUSingleton<MMSDKManager>.Instance, new SDKOrderInfoStruct());

                game.Click(Menu + "TopPanel/rightPanel/diamondBanner/diamondAddButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIRechargePopup>());
                Transform offers = game.Find(Popup + "RechargePopup(Clone)/bg/content/chamScroll/Viewport/Content").transform;
                Assert.Equal(3, offers.childCount);
                game.Click(offers.GetChild(0).Find("buyButton"));
                game.Until(() => game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsBuyDiamondOrder));
                // The order answer's id reaches Pay in the order's cp info; Pay starts no payment on the desktop.
                game.Until(() => (((SDKOrderInfoStruct)last.GetValue(HUSingleton<MMSDKManager>.Instance)).cpUserInfo ?? "").Contains("standin-order-1"));
                game.Frames(1f);
                Assert.Equal(diamond, User.Me.Diamond);
                Assert.False(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsBuyDiamond));
                DQWindowManager.Instance.CloseWindow<UIRechargePopup>();

                // First charge: nothing charged yet, so the popup offers the recharge instead of a claim; the total
                // charge tab asks for its page.
                game.Click(Castle + "topPanel/leftButton/line2/firstChargeBtn/icon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIFirstChargePopup>());
                string first = Popup + "FirstChargePopup(Clone)/bg/";
                Assert.Null(game.Find(first + "goGetButton"));
                game.Click(first + "activityTag/totalTag");
                game.Until(() => game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsGetTotalChargePage));
                Assert.Null(game.Find(first + "goGetButton"));
                game.Click(first + "goRechargeButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIRechargePopup>());
                Assert.False(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsGetFirstChargeRewards));
                Assert.Equal(diamond, User.Me.Diamond);
                DQWindowManager.Instance.CloseWindow<UIRechargePopup>();
                DQWindowManager.Instance.CloseWindow<UIFirstChargePopup>();

                // Gold bars: the coin button's page; the second exchange costs diamonds and gives gold.
                game.Click(Menu + "TopPanel/rightPanel/coinsBanner/coinAddButton");
                game.Until(() => game.Find(Popup + "GoldGetPopup(Clone)") != null);
                string gold = Popup + "GoldGetPopup(Clone)/bg/purchasePanel/";
                Assert.Equal("10000", game.Text(gold + "item1/GoldItem/Value"));
                game.Click(gold + "item1/buyButton");
                game.Until(() => User.Me.Gold == 35000 && User.Me.Diamond == 660);
                DQWindowManager.Instance.CloseWindow<UIGoldGetPopup>();

                // Kingdom privilege (the month cards): buying one sends the card order, whose answer reaches Pay too.
                game.Click(Castle + "topPanel/leftButton/line1/activityButton/icon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIActivityPopup>());
                string content = Popup + "ActivityPopup(Clone)/bg/content/";
                Transform tabs = game.Find(content + "tabScrollPanel/Viewport/Content").transform;
                foreach (Text label in tabs.GetComponentsInChildren<Text>())
                {
                    if (label.text == "Kingdom privilege")
                    {
                        game.Click(label.transform.parent);
                    }
                }
                string card = content + "activityContent/KingdomPrivilegeContent/bannerList/item0/buyButton";
                game.Until(() => game.Find(card) != null);
                game.Click(card);
                game.Until(() => game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsBuyCardOrder));
                game.Until(() => (((SDKOrderInfoStruct)last.GetValue(HUSingleton<MMSDKManager>.Instance)).cpUserInfo ?? "").Contains("\"buy_type_id\":2"));
                game.Frames(1f);
                Assert.Equal(660, User.Me.Diamond);
                DQWindowManager.Instance.CloseWindow<UIActivityPopup>();

                // A level pack: the server's new-gift push (delivered here as the network would) asks for the packs,
                // whose answer opens the level pack popup; buying sends the timed gift order, whose answer reaches Pay.
                var push = new Gamelogic.NewOpenGiftSign { EnterId = 3 };
                push.GroupIdList.Add(301);
                GS2CSHandler.HandleMsgFromGS2CS((int)Gamelogic.MsgId.EMsgToCsfromGsNotifyTaskGiftNewSign, Google.Protobuf.MessageExtensions.ToByteArray(push));
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UILevelPackPopup>());
                game.Click(Popup + "LevelPackPopup(Clone)/bg/buyButton");
                game.Until(() => game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsBuyTimeGiftOrder));
                game.Until(() => (((SDKOrderInfoStruct)last.GetValue(HUSingleton<MMSDKManager>.Instance)).cpUserInfo ?? "").Contains("\"buy_type_id\":3"));
                game.Frames(1f);
                Assert.Equal(660, User.Me.Diamond);
                DQWindowManager.Instance.CloseWindow<UILevelPackPopup>();

                // The first-charge wheel, not joined yet: its roll button leads to the recharge page, whose order reaches
                // Pay unpaid, so the server never sends the bought diamonds (111583) that open the recharge result popup.
                // That popup shows a paid top-up's diamonds during the wheel and leads back to the wheel: opened here on
                // the data that answer would carry (the 60-diamond offer), with nothing credited.
                game.Answer("ResGetDailyFirstDiamondWheelPage", "{ \"RewardPer\": [ 10, 20, 30, 50, 80, 100, 150, 200 ], \"BaseAmount\": 60, \"Status\": -1, \"DateTime\": \"2026-12-13\", \"LeftSec\": 86400 }");
                game.Click(Castle + "topPanel/leftButton/line1/activityButton/icon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIActivityPopup>());
                tabs = game.Find(content + "tabScrollPanel/Viewport/Content").transform;
                foreach (Text label in tabs.GetComponentsInChildren<Text>())
                {
                    if (label.text == "First-charge wheel")
                    {
                        game.Click(label.transform.parent);
                    }
                }
                string wheel = content + "activityContent/FirstChargeRollActivityContent";
                game.Until(() => game.Find(wheel + "/bottomBg/rollButton") != null);
                game.Click(wheel + "/bottomBg/rollButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIRechargePopup>());
                Assert.False(DQWindowManager.Instance.CheckIsOpen<UIActivityPopup>());
                offers = game.Find(Popup + "RechargePopup(Clone)/bg/content/chamScroll/Viewport/Content").transform;
                game.Click(offers.GetChild(0).Find("buyButton"));
                game.Until(() => game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsBuyDiamondOrder) == 2);
                game.Frames(1f);
                Assert.False(DQWindowManager.Instance.CheckIsOpen<UIRechargeResultPopup>());
                Assert.Equal(660, User.Me.Diamond);

                var paid = new RechargeResultPopupData { currentActivityModelType = ActivityModleType.首笔购买钻石转盘, getReward = new CommonReward(RewardType.钻石, 60) };
                DQWindowManager.Instance.OpenWindow<UIRechargeResultPopup>(paid);
                string result = Popup + "RechargeResultPopup(Clone)/";
                Assert.Equal("Your first top-up gives a spin.", game.Text(result + "bg/des"));
                Assert.Contains("60", GameRun.Texts(game.Find(result + "bg/content").transform));
                game.Click(result + "confirmButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIActivityPopup>());
                Assert.False(DQWindowManager.Instance.CheckIsOpen<UIRechargeResultPopup>());
                Assert.False(DQWindowManager.Instance.CheckIsOpen<UIRechargePopup>());
                game.Until(() => game.Find(wheel) != null);
                Assert.Equal(660, User.Me.Diamond);
            }
        }
    }
}
