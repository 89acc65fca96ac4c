using BELVOLOR;
using MMLib;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

namespace Game.Tests
{
    // Issue 12 (J-F-CHARGE, J-SEC-PAY): the recharge popup shows the server's offers; buying one sends the order
    // request, the order reaches MMSDKManager.Pay, which on the desktop pays nothing, and no diamond is ever credited.
    public class ChargeTests
    {
        [Fact]
        public void BuyingSendsTheOrderAndNothingIsCredited()
        {
            using (var s = new SocialSession())
            {
                // As GameMain.StartGame does: on the desktop player the SDK is None.
                HUSingleton<MMSDKManager>.Instance.Initialize();
                Assert.Equal(MMSDKManager.SDKType.None, HUSingleton<MMSDKManager>.Instance.CurrentSDKType);

                CS2GSHandler.ReqGetBuyDiamondPageData();
                s.Pump(() => DQWindowManager.Instance.CheckIsOpen<UIRechargePopup>());
                UIRechargePopup win = DQWindowManager.Instance.GetWindow<UIRechargePopup>();
                Transform content = UIUtil.FindComponent<Transform>(win.transform, "bg/content/chamScroll/Viewport/Content");
                Assert.Equal(3, content.childCount);
                int diamond = User.Me.Diamond;

                EventSystem.SimulateClick(content.GetChild(0).Find("buyButton").gameObject);
                s.Pump(() => s.Received((int)Gamelogic.MsgId.EMsgToGsfromCsBuyDiamondOrder));
                // The order answer carries the order id; Pay is called with it and logs it after.
                s.Pump(() => s.Logged("standin-order-1"));
                s.Frames(30);
                Assert.Equal(diamond, User.Me.Diamond);
                Assert.False(s.Received((int)Gamelogic.MsgId.EMsgToGsfromCsBuyDiamond));
            }
        }
    }
}
