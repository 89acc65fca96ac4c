/*
 * Shows a fortress event with its title, description, image and options, and turns the chosen
 * option into a server request. A clicked option item casts message 8 on Fortress_U2U.
 * HandleFortressU2UMessage passes the option to ChooseOption, which stores it in
 * _uidata.CachedOptionInfo and then either sends the request at once or opens a popup to pick
 * items, relics or heroes. The relic popup's confirm casts message 9 with the picked relic id, and
 * that message comes back here to HandleOptionLogic. HandleOptionLogic reads the stored option, so
 * message 9 depends on an earlier message 8 having set it.
 */
using MMLib;
using MMLib.UI;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;

namespace BELVOLOR
{
    public class FortressExtraOptionEventArgs : MMMessageEventArgs
    {
        /// <summary>
        /// Ids picked in a follow-up popup; they are passed on as the extra arguments of the
        /// request.
        /// </summary>
        public List<int> ChoosedElementIds;
        public FortressExtraOptionEventArgs(List<int> choosedIds) : base(9, "Fortress_U2U")
        {
            ChoosedElementIds = choosedIds;
        }
    }

    public class FortressEventPopupData:UIBaseData
    {
        public FortressEventInfo EventInfo;
        /// <summary>
        /// Set by ChooseOption and read by HandleOptionLogic, which may run later when message 9
        /// arrives.
        /// </summary>
        public FortressEventOptionInfo CachedOptionInfo;
    }

    [UIWindow("FortressWindow/FortressEventPopup", UIWindowType.Popup)]
    public class UIFortressEventPopup : UIBaseWindow
    {
        Text _title;
        GameObject _closeButton;
        Image _texture;
        Text _eventDes;
        UIFortressEventOptionItem[] _eventOptionItems;

        FortressEventPopupData _uidata;

        #region override

        protected override void LoadContent()
        {
            _title = UIUtil.FindComponent<Text>(transform, "Bg/titleBg/title");
            _closeButton = UIUtil.FindComponent<Image>(transform, "Bg/closeButton").gameObject;
            _texture = UIUtil.FindComponent<Image>(transform, "Bg/texture");
            _eventDes = UIUtil.FindComponent<Text>(transform, "Bg/des");
            var optionsPanel = UIUtil.FindComponent<Transform>(transform, "Bg/choicesBar");
            // The number of option slots equals the number of UIFortressEventOptionItem children
            // found here.
            _eventOptionItems = UIUtil.SetComponentsInChildren<UIFortressEventOptionItem>(optionsPanel);
        }

        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(_closeButton).OnClick = (go, eventData) =>
            {
                DQWindowManager.Instance.CloseWindow<UIFortressEventPopup>();
            };
        }

        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleFortressU2UMessage, "Fortress_U2U");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleFortressU2UMessage, "Fortress_U2U");
        }
        #endregion
        #region businessLogic

        private void HandleFortressU2UMessage(object sender, MMMessageEventArgs e)
        {
            var msgId = e.MsgId;
            switch (msgId)
            {
                // Each cast matches its id, because SelectEventOptionArgs is constructed with id 8
                // and FortressExtraOptionEventArgs with id 9.
                case 8:
                    ChooseOption((e as SelectEventOptionArgs).SelectedOption);
                    break;
                case 9:
                    var args = e as FortressExtraOptionEventArgs;
                    HandleOptionLogic(args.ChoosedElementIds);
                    break;
            }
        }

        /// <summary>
        /// Chooses the request from the current node's type. 宝箱 and 温泉 nodes each have their own
        /// request, and every other type sends a random event selection that also carries the
        /// option's type. extraArgs is null when no selection popup was involved.
        /// </summary>
        private void HandleOptionLogic(List<int> extraArgs = null)
        {
            var option = _uidata.CachedOptionInfo;
            var nodeInfo = UISingletonBaseData<UIFortressWindowData>.Instance.GetCurrentNode();
            if (nodeInfo.NodeType == FortressNodeType.宝箱)
            {
                CS2GSHandler_Fortress.ReqTriggerFortressBox(option.OperationId);
            }
            else if (nodeInfo.NodeType == FortressNodeType.温泉)
            {
                CS2GSHandler_Fortress.ReqTriggerFortressSpring(option.OperationId, extraArgs);
            }
            else
            {
                CS2GSHandler_Fortress.ReqSelectFortressRandomEvent(option.OperationId, option.OptionType, extraArgs);
            }
        }

        #endregion

        public void ChooseOption(FortressEventOptionInfo option)
        {
            // Stored before branching so that a later message 9 from a selection popup can find
            // the option.
            _uidata.CachedOptionInfo = option;
            switch (option.OptionType)
            {
                case FortressOptionType.无额外参数:
                     HandleOptionLogic();
                     break;
                case FortressOptionType.选择道具:
                     // When CheckNoneNullItemNum returns 0, a short message is shown instead of
                     // the item popup and no request is sent.
                     if(UISingletonBaseData<UIFortressWindowData>.Instance.UserData.CheckNoneNullItemNum() == 0)
                     {
                        UIUtil.ShowFortressShortMessage(LocalizationHelper.FormatString("Local_CS_Hypnus_84"));
                        return;
                     }
                     FortressChooseItemPopupData data = new FortressChooseItemPopupData();
                     data.ValidItems = UISingletonBaseData<UIFortressWindowData>.Instance.UserData.FortressItems;
                     DQWindowManager.Instance.OpenWindow<UIFortressChooseItemPopup>(data);
                     break;
                 case FortressOptionType.选择圣物:
                     if (UISingletonBaseData<UIFortressWindowData>.Instance.UserData.FortressRelics.Count == 0)
                     {
                        UIUtil.ShowFortressShortMessage(LocalizationHelper.FormatString("Local_CS_Hypnus_85"));
                        return;
                     }
                     var relicPopupData = new FortressChooseRelicPopupUIData();
                     // The closure reads CurrentSelectedRelicId when confirm fires, so it sends
                     // the relic picked in the popup. The id is wrapped in a one-element list as
                     // message 9.
                     relicPopupData.OnConfirm = () =>
                    {
                        HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new FortressExtraOptionEventArgs(new List<int>() { relicPopupData.CurrentSelectedRelicId }));
                    };
                    relicPopupData.AllValidRelics = UISingletonBaseData<UIFortressWindowData>.Instance.UserData.FortressRelics;
                    relicPopupData.MainDes = LocalizationHelper.FormatString("Local_CS_JG_237", option.OptionNeedNum);
                     DQWindowManager.Instance.OpenWindow<UIFortressChooseRelicPopup>(relicPopupData);
                     break;
                 case FortressOptionType.选择英雄:
                     var heroUIData = new FortressChooseHeroPopupUIData();
                     // Passes the option's OptionNeedNum on to the hero popup.
                     heroUIData.NeedNum = option.OptionNeedNum;
                     heroUIData.AllValidHero = UISingletonBaseData<UIFortressWindowData>.Instance.UserData.FortressHeros;
                     DQWindowManager.Instance.OpenWindow<UIFortressChooseHeroPopup>(heroUIData);
                    break;
            }
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // RefreshWindowUI reads EventInfo straight away, so Open expects a
            // FortressEventPopupData.
            _uidata = baseData as FortressEventPopupData;
            RefreshWindowUI();
            GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false);
        }
        private void RefreshWindowUI()
        {
            var optionsAry = _uidata.EventInfo.OptionList;
            // Example: with four slots and an event with two options, slots 0 and 1 are shown and
            // slots 2 and 3 are hidden; options beyond the last slot are not displayed.
            for (int i = 0; i < _eventOptionItems.Length; i++)
            {
                if (i < optionsAry.Length)
                {
                    _eventOptionItems[i].gameObject.SetActive(true);
                    // Each OptionList entry is looked up through FortressManager to get the option
                    // data that the item displays.
                    _eventOptionItems[i].SetOptionData(HUSingleton<FortressManager>.Instance.GetEventOptionData(optionsAry[i]));
                }
                else
                {
                    _eventOptionItems[i].gameObject.SetActive(false);
                }
            }
            _title.text = _uidata.EventInfo.LocalName;
            _eventDes.text = _uidata.EventInfo.LocalDes;
            _texture.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_uidata.EventInfo.TexturePath);
        }
    }

}
