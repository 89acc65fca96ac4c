/*
 * Turns "TextPopup" messages into message-box windows. Initialize subscribes and builds two popup
 * data objects that are reused on every call. One is fixed to the short tip type, and the other is
 * reconfigured for each jump popup. HandleTextPopup picks the text by message id, mostly from the
 * key "Local_Popup_{id}", and chooses a short tip, a diamond jump popup or a resource jump popup.
 * Because the data objects are shared, each open overwrites the content and confirm action of the
 * previous one.
 */
using UnityEngine;
using MMLib;
using System;




namespace BELVOLOR
{
    public class PopupListener : HUSingleton<PopupListener>
    {

        /// <summary>
        /// The MessageType is set once in Initialize, and ShowShortPopup changes only its Content.
        /// </summary>
        MessageBoxPopupData _shortPopupData;
        /// <summary>
        /// This object is shared by the diamond and resource popups, so both setters write
        /// MessageType, Content and OnConfirm on every call.
        /// </summary>
        MessageBoxPopupData _jumpData;

        public void Initialize()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleTextPopup, "TextPopup");
            _shortPopupData = new MessageBoxPopupData();
            _shortPopupData.MessageType = MessageBoxType.青灰短提示;
            _jumpData = new MessageBoxPopupData();
        }

        public void Terminate()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleTextPopup, "TextPopup");
        }

        void HandleTextPopup(object sender, MMMessageEventArgs e)
        {
            switch (e.MsgId)
            { 
                // A GainResTagId of -1 means the item has no gain route, so it gets a short tip.
                // Any other tag gets a two-choice popup whose confirm closes all popups and opens
                // the resource dictionary on that tag.
                case (int)TextPopupEventArgs.EventType.NotEnoughItem://道具不足
                    NotEnoughItemEventArgs args = e as NotEnoughItemEventArgs;
                    string strNotEnough = LocalizationHelper.FormatString("Local_Popup_3", args.Item.LocalName);
                    Action notEnoughAction = null;
                    if (args.Item.GainResTagId != -1)
                    {
                        notEnoughAction = () =>
                        {
                            DQWindowManager.Instance.CloseAllPopups();
                            ResourceDicPopupData popupData = new ResourceDicPopupData();
                            popupData.DicInfo = HUSingleton<CommonConfig>.Instance.GetGameResGainData();
                            popupData.CurrentTagID = args.Item.GainResTagId;
                            DQWindowManager.Instance.OpenWindow<ResourceDicPopupUI>(popupData);
                        };
                        ShowJumpGameResPopup(strNotEnough, notEnoughAction);
                    }
                    else //没有途径,青灰提示
                    {
                        ShowShortPopup(LocalizationHelper.FormatString("Local_Popup_1006", args.Item.LocalName));
                    }
                    break;
                case (int)TextPopupEventArgs.EventType.DiamondNotEnough://钻石不足
                    // The key comes from the message id, for example id 5 gives "Local_Popup_5".
                    // Confirming asks the server for the diamond purchase page.
                    ShowJumpDiamondPopup(LocalizationHelper.FormatString(string.Format("Local_Popup_{0}", e.MsgId)), CS2GSHandler.ReqGetBuyDiamondPageData);
                    
                    break;
                case (int)TextPopupEventArgs.EventType.GameResNotEnough://游戏内资源不足
                    ShowJumpGameResPopup(LocalizationHelper.FormatString(string.Format("Local_Popup_{0}", e.MsgId)), 
                        ()=> 
                        {
                            ResourceDicPopupData popupData = new ResourceDicPopupData();
                            popupData.DicInfo = HUSingleton<CommonConfig>.Instance.GetGameResGainData();
                            // This path always opens the resource dictionary on tag 2 and does not
                            // close other popups first.
                            popupData.CurrentTagID = 2;
                            DQWindowManager.Instance.OpenWindow<ResourceDicPopupUI>(popupData);
                        });
                    break;
                 
                // Any other id shows a short tip whose text is the localized string for that id.
                default:
                    ShowShortPopup(LocalizationHelper.FormatString(string.Format("Local_Popup_{0}", e.MsgId)));
                    break;
            }
        }


        void ShowShortPopup(string text)
        {
            _shortPopupData.Content = text;
            DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(_shortPopupData) ;
        }

        void ShowJumpDiamondPopup(string text, Action action)
        {
            _jumpData.MessageType = MessageBoxType.白框单确认适配高度;
            _jumpData.Content = text;
            _jumpData.OnConfirm = action;
            DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(_jumpData);
        }

        void ShowJumpGameResPopup(string text,Action confirm)
        {
            _jumpData.MessageType = MessageBoxType.白框双选适配高度;
            _jumpData.Content = text;
            _jumpData.OnConfirm = confirm;
            DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(_jumpData);
        }
    }
}
