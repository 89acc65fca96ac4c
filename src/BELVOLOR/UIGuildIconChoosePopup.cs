/*
 * Shows a popup of eight guild icons and reports the player's pick as an event. Init hooks the
 * close button and each icon image. A click on icon N casts a ChooseGuildIconEventArgs with iconID
 * N, from 1 to 8, on the "UI2UI" channel under the E_OpenGuildIconChoosePopup event ID. While its
 * listener hooks are active, the window also receives "UI2UI" messages through HandleUI2UIMessage.
 * LoadContent must fill the image fields before Init reads their game objects.
 */
using DG.Tweening;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// Event payload for an icon pick. The base constructor fixes its channel to "UI2UI", and
    /// iconID holds the chosen icon number.
    /// </summary>
    public class ChooseGuildIconEventArgs : MMMessageEventArgs
    {
        public int iconID;
        public ChooseGuildIconEventArgs(int msgId, int id) : base(msgId, "UI2UI")
        {
            iconID = id;
        }
    }

    /// <summary>
    /// Carries no fields. Open only hands it to the base class.
    /// </summary>
    public class UIGuildIconChoosePopupData : UIBaseData
    {
    }

    [UIWindow("GuildWindow/GuildIconChoosePopup", UIWindowType.Popup, 900)]
    public class UIGuildIconChoosePopup : UIBaseWindow
    {

        Image _mask;
        GameObject _closeBtn2;

        Image _icon1;
        Image _icon2;
        Image _icon3;
        Image _icon4; 
        Image _icon5;
        Image _icon6;
        Image _icon7;
        Image _icon8;

        protected override void LoadContent()
        {
         
            _mask = UIUtil.FindComponent<Image>(transform, "mask");

            // Only the close button's game object is kept, taken from its Transform.
            _closeBtn2 = UIUtil.FindComponent<Transform>(transform, "bg2/closeBtn2").gameObject;

            // The eight icon images are found by fixed child paths, icon1 to icon8, under
            // bg2/frame2.
            _icon1 = UIUtil.FindComponent<Image>(transform, "bg2/frame2/icon1");
            _icon2 = UIUtil.FindComponent<Image>(transform, "bg2/frame2/icon2");
            _icon3 = UIUtil.FindComponent<Image>(transform, "bg2/frame2/icon3");
            _icon4 = UIUtil.FindComponent<Image>(transform, "bg2/frame2/icon4");
            _icon5 = UIUtil.FindComponent<Image>(transform, "bg2/frame2/icon5");
            _icon6 = UIUtil.FindComponent<Image>(transform, "bg2/frame2/icon6");
            _icon7 = UIUtil.FindComponent<Image>(transform, "bg2/frame2/icon7");
            _icon8 = UIUtil.FindComponent<Image>(transform, "bg2/frame2/icon8");
        }

        protected override void Init()
        {
            base.Init();

    
            UIEventListener.Get(_closeBtn2.gameObject).OnClick = On_closeBtn2_Click;       
            // Each icon's delegate hard-codes its number, so icon1 sends 1 and icon8 sends 8. The
            // number does not come from the image or its sprite.
            UIEventListener.Get(_icon1.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new ChooseGuildIconEventArgs((int)DQEvent.E_Event.E_OpenGuildIconChoosePopup, 1));
            };        
            UIEventListener.Get(_icon2.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new ChooseGuildIconEventArgs((int)DQEvent.E_Event.E_OpenGuildIconChoosePopup, 2));
            };
            UIEventListener.Get(_icon3.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new ChooseGuildIconEventArgs((int)DQEvent.E_Event.E_OpenGuildIconChoosePopup, 3));
            };
            UIEventListener.Get(_icon4.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new ChooseGuildIconEventArgs((int)DQEvent.E_Event.E_OpenGuildIconChoosePopup, 4));
            };
            UIEventListener.Get(_icon5.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new ChooseGuildIconEventArgs((int)DQEvent.E_Event.E_OpenGuildIconChoosePopup, 5));
            };
            UIEventListener.Get(_icon6.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new ChooseGuildIconEventArgs((int)DQEvent.E_Event.E_OpenGuildIconChoosePopup, 6));
            };
            UIEventListener.Get(_icon7.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new ChooseGuildIconEventArgs((int)DQEvent.E_Event.E_OpenGuildIconChoosePopup, 7));
            };
            UIEventListener.Get(_icon8.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new ChooseGuildIconEventArgs((int)DQEvent.E_Event.E_OpenGuildIconChoosePopup, 8));
            };
        }     

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
        }

        protected override void InitEventListener()
        {
            // Both hooks pass HandleUI2UIMessage on "UI2UI". Delegates made from the same method
            // on the same instance compare equal, so the removal matches the listener added here.
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
        }

        private void On_closeBtn2_Click(GameObject obj, PointerEventData eventData)
        {         
            // Closing goes through the window manager by window type, the same way the guild
            // detail popup closes from its mask.
            DQWindowManager.Instance.CloseWindow<UIGuildIconChoosePopup>();
        }

        private void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
        {
            int id = e.MsgId;
            
        }
    }
}
