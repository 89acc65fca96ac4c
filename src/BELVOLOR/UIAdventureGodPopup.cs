/*
 * Shows a popup for an adventure grid cell. For grids of type AdvGridType.特质神像, the player picks a
 * hero, picks one of its speciality slots, and confirms to send ReqAdventureIdolOpen. Picking a
 * hero goes through UIAdventureHeroSelectedPopup, which answers with UI2UI message 48
 * (HeroSelectedArgs); slot clicks arrive as message 52 (SpecIconEventArgs). Server results come
 * back on the Logic2UI channel, with values read from GS2CSHandler.BlackBoard, and either refresh
 * the chosen slot in place (113) or open the exchange tip (120). _heroInfo, _selectedSpecIndex and
 * _selectedSpecInfo are the selection state that these handlers and the confirm button share.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    /// <summary>
    /// UI2UI message that hands a chosen hero to listeners; the hero picker sends it with id 48.
    /// </summary>
    public class HeroSelectedArgs : MMMessageEventArgs
    {

        public HeroInfo heroInfo;
        public HeroSelectedArgs(int msgId, HeroInfo hero) : base(msgId, "UI2UI")
        {
            heroInfo = hero;
        }
    }


    /// <summary>
    /// UI2UI message for a speciality slot click, carrying the slot's speciality and its index into
    /// the slot list; this popup handles it as id 52.
    /// </summary>
    public class SpecIconEventArgs : MMMessageEventArgs
    {
        public SpecialityInfo specInfo;
        public int specIndex;
        public SpecIconEventArgs(int msgId, SpecialityInfo Info , int index) : base(msgId, "UI2UI")
        {
            specInfo = Info;
            specIndex = index;
        }
    }

    [UIWindowAttribute("AdventureWindow/GodPopup",UIWindowType.Popup)]
    public class UIAdventureGodPopup : UIBaseWindow 
    {

        GameObject _closeBtn;
        GameObject _cancelBtn;
        GameObject _comfirmBtn;
        Text _comfirmBtnLabel;

        Transform _costRemainPanel;
        Text _remainValue;
        GameObject _addBtn;

        Transform _specListPanel;
        /// <summary>
        /// Slot widgets found under _specListPanel in Init; a slot's index matches the same
        /// position in the hero's SpecialityArray.
        /// </summary>
        UISpecItem[] _specList;
        Text _specDes;

        GameObject _addHeroBtn;
        UIAdventurePageHero _heroItem;
        UIAdvSpeExchangeTip _speExchangeTip;


        UIAdvGodData _godData;
        /// <summary>
        /// Index into _specList of the highlighted slot; every SetDefaut/SetSelect pair uses it, so
        /// it must change together with the highlight.
        /// </summary>
        int _selectedSpecIndex;
        /// <summary>
        /// Null while an empty slot is selected; confirm only sends its ID when the hero already
        /// has four or more specialities.
        /// </summary>
        SpecialityInfo _selectedSpecInfo;
        /// <summary>
        /// Set by message 48 and cleared by RefreshUI, so it is null until a hero is picked.
        /// </summary>
        HeroInfo _heroInfo;


        protected override void Init()
        {
            // LoadContent must have run before this, because _specListPanel and every button wired
            // below are assigned there.
            base.Init();

            _specList = UIUtil.SetComponentsInChildren<UISpecItem>(_specListPanel);

            UIEventListener.Get(_closeBtn).OnClick = delegate (GameObject a, PointerEventData b)
            {
                DQWindowManager.Instance.CloseWindow<UIAdventureGodPopup>();
            };

            UIEventListener.Get(_cancelBtn).OnClick = delegate (GameObject a, PointerEventData b)
            {
                DQWindowManager.Instance.CloseWindow<UIAdventureGodPopup>();
            };

            UIEventListener.Get(_comfirmBtn).OnClick = delegate (GameObject a, PointerEventData b)
            {
                // Confirm does nothing for any other grid type.
                if (_godData.GridInfo.Type == AdvGridType.特质神像)
                {
                    // Only RefreshHeroUI activates the hero widget, so an active widget means a
                    // hero was picked; otherwise message Local_CS_ZYY_61 is shown.
                    if (_heroItem.gameObject.activeSelf)
                    {
                        // -1 means no slot is to be replaced: the hero has fewer than four
                        // specialities or no filled slot is selected. Example: a hero with 4
                        // specialities and slot 2 selected sends slot 2's speciality ID.
                        int speId = -1;
                        if ((_selectedSpecInfo != null) && _heroInfo.UserData.SpecialityArray.Length >= 4)
                        {
                            speId = _selectedSpecInfo.ID;
                        }
                        // The request is only sent while the player holds at least one SpeJewel.
                        if (User.Me.SpeJewel > 0)
                        {
                            CS2GSHandler.ReqAdventureIdolOpen(_godData.GridIndex, _heroInfo.UserData.UserHeroId, speId);
                        }
                        else
                        {
                            UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_65"));
                        }
                    }
                    else
                    {
                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_61"));
                    }
                }
            };


            UIEventListener.Get(_addBtn).OnClick = delegate (GameObject a, PointerEventData b)
            {
                CS2GSHandler.ReqTicketPurchasePage(14);
            };


            UIEventListener.Get(_addHeroBtn).OnClick = delegate (GameObject a, PointerEventData b)
            {
                // Passes the grid type as eventType; the picker reports its choice back as message
                // 48.
                UIAdventureHeroSelectedPopupData heroSelectedData = new UIAdventureHeroSelectedPopupData();
                heroSelectedData.eventType = _godData.GridInfo.Type;
                DQWindowManager.Instance.OpenWindow<UIAdventureHeroSelectedPopup>(heroSelectedData);
            };
        }

        protected override void LoadContent()
        {
            // Resolves every widget by path under this window; Init and RefreshUI depend on these
            // fields being set.
            _closeBtn = UIUtil.FindComponent<Transform>(transform, "GodBg/closeButton").gameObject;
            _comfirmBtn = UIUtil.FindComponent<Transform>(transform, "GodBg/comfirmButton").gameObject;
            _cancelBtn = UIUtil.FindComponent<Transform>(transform, "GodBg/cancelButton").gameObject;
            _comfirmBtnLabel = UIUtil.FindComponent<Text>(transform, "GodBg/comfirmButton/buttonText");

            _costRemainPanel = UIUtil.FindComponent<Transform>(transform, "GodBg/content/specialityPanel/jewelCountPanel");
            _remainValue = UIUtil.FindComponent<Text>(_costRemainPanel, "value");
            _addBtn = UIUtil.FindComponent<Transform>(_costRemainPanel, "addButton").gameObject;

            _specListPanel = UIUtil.FindComponent<Transform>(transform, "GodBg/content/specialityPanel/specialityList");
            _specDes = UIUtil.FindComponent<Text>(transform, "GodBg/content/specialityPanel/specialityDes/Text");

            _addHeroBtn = UIUtil.FindComponent<Transform>(transform, "GodBg/content/heroPanel/heroItem").gameObject;
            _heroItem = UIUtil.SetComponent<UIAdventurePageHero>(transform, "GodBg/content/heroPanel/heroItem/heroItem");
            _speExchangeTip = UIUtil.SetComponent<UIAdvSpeExchangeTip>(transform, "ExchangeSpeTip");
        }


        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);

            // The as cast yields null for any other data type and RefreshUI dereferences _godData
            // at once, so callers must pass a UIAdvGodData.
            _godData = baseData as UIAdvGodData;
            RefreshUI();
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, null);
        }

        void RefreshUI()
        {
            // Resets to the first state: tip hidden, both buttons shown again after a previous
            // result hid them, and no hero chosen.
            _speExchangeTip.gameObject.SetActive(false);
            _comfirmBtn.SetActive(true);
            _cancelBtn.SetActive(true);
            _heroInfo = null;

            if (_godData.GridInfo.Type == AdvGridType.特质神像)
            {
                _heroItem.gameObject.SetActive(false);
                _specDes.text = LocalizationHelper.FormatString("Local_CS_ZYY_181");
                // Every slot is drawn empty (RefreshUI(true, i)) until a hero is picked.
                for (int i = 0; i < _specList.Length; i++)
                {
                    _specList[i].RefreshUI(true, i);
                }
                _remainValue.text = User.Me.SpeJewel.ToString();
                _comfirmBtnLabel.text = LocalizationHelper.FormatString("Local_CS_ZYY_55");
            }
        }

        protected override void RemoveEventListener()
        {
            // Removes exactly the handler/channel pairs that InitEventListener adds.
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
        }

        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
        }

        void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
        {
            switch (e.MsgId)
            {
                case 48:
                    {
                        // The cast is not null-checked, so any id 48 on UI2UI must be a
                        // HeroSelectedArgs.
                        HeroSelectedArgs args = e as HeroSelectedArgs;
                        _heroInfo = args.heroInfo;
                        RefreshHeroUI(args.heroInfo);
                        break;
                    }
                case 52:
                    {
                        SpecIconEventArgs args = e as SpecIconEventArgs;
                        // Stored before SpecIconRefreshUI runs, because that method reads
                        // _selectedSpecInfo for the description.
                        _selectedSpecInfo = args.specInfo;
                        SpecIconRefreshUI(args.specIndex);
                        break;
                    }

                default:
                    break;
            }
        }

        void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            switch (e.MsgId)
            {
                case 67:
                    _remainValue.text = User.Me.SpeJewel.ToString();
                    break;
                case 113:
                    {
                        // A result hides confirm and cancel, so no second request can be sent
                        // until RefreshUI shows them again.
                        _comfirmBtn.SetActive(false);
                        _cancelBtn.SetActive(false);
                        int isAddNew = GS2CSHandler.BlackBoard.GetInt("isAddNewSpec");
                        // An isAddNewSpec value of 1 makes RefreshSpec move the selection to the
                        // newest slot; GodHero supplies the hero's updated specialities.
                        RefreshSpec(GS2CSHandler.BlackBoard.GetInfo<HeroInfo>("GodHero"), isAddNew == 1);
                        if (_speExchangeTip.gameObject.activeSelf)
                        {
                            _speExchangeTip.gameObject.SetActive(false);
                        }
                    }

                    break;
                case 120:
                    {
                        _comfirmBtn.SetActive(false);
                        _cancelBtn.SetActive(false);
                        int newSpecId = GS2CSHandler.BlackBoard.GetInt("newSpeId");
                        UIAdvSpeExchangeTipData speExchangeData = new UIAdvSpeExchangeTipData();
                        // speInfoPre is the speciality selected before the request and speInfoNow
                        // is built from the newSpeId blackboard value; _heroInfo must still hold
                        // the hero from message 48.
                        speExchangeData.speInfoPre = _selectedSpecInfo;
                        speExchangeData.speInfoNow = HUSingleton<HeroManager>.Instance.GetNewSpecInstance(newSpecId);
                        speExchangeData.heroUserId = _heroInfo.UserHeroId;
                        _speExchangeTip.gameObject.SetActive(true);
                        _speExchangeTip.RefreshUI(speExchangeData);
                    }

                    break;
            }
        }

        /// <summary>
        /// Redraws the selected slot from the hero's updated SpecialityArray, always reading its
        /// last entry, so the array must not be empty. When isAddNew is true, the old highlight is
        /// cleared and the selection moves to the last index. Example: a hero going from 2 to 3
        /// specialities had slot 2 selected by RefreshHeroUI and stays on slot 2 (Length 3 - 1).
        /// Otherwise the current index is kept.
        /// </summary>
        void RefreshSpec(HeroInfo hero, bool isAddNew)
        {
            var heroSpec = hero.UserData.SpecialityArray;
            if (isAddNew)
            {
                _specList[_selectedSpecIndex].SetDefaut();
                _selectedSpecIndex = heroSpec.Length - 1;
            }

            _selectedSpecInfo = heroSpec[heroSpec.Length - 1];
            _specList[_selectedSpecIndex].RefreshUI(false, _selectedSpecIndex, _selectedSpecInfo);
            _specList[_selectedSpecIndex].SetSelect();
            _specDes.text = _selectedSpecInfo.LocalDes.ToString();
            _remainValue.text = User.Me.SpeJewel.ToString();
        }

        /// <summary>
        /// Moves the highlight from the previous index to the new one; index must lie within
        /// _specList.
        /// </summary>
        void SpecIconRefreshUI(int index)
        {
            _specList[_selectedSpecIndex].SetDefaut();
            _specList[index].SetSelect();
            _selectedSpecIndex = index;
            _specDes.text = _selectedSpecInfo.LocalDes.ToString();
        }

        /// <summary>
        /// Draws the chosen hero and fills the slots: positions below the hero's speciality count
        /// show that speciality, and the rest are drawn empty.
        /// </summary>
        void RefreshHeroUI(HeroInfo hero)
        {
            _heroItem.gameObject.SetActive(true);
            _heroItem.RefreshFightHeroUI(hero.HeroTemplate, hero.UserData.Level, hero.UserData.IsResonance);

            var heroSpec = hero.UserData.SpecialityArray;
            if (heroSpec.Length > 0)
            {
                for (int i = 0; i < _specList.Length; i++)
                {
                    if (i < heroSpec.Length)
                    {
                        _specList[i].RefreshUI(false, i, heroSpec[i]);
                    }
                    else
                    {
                        _specList[i].RefreshUI(true, i);
                    }
                }
            }
            else
            {
                for (int i = 0; i < _specList.Length; i++)
                {
                    _specList[i].RefreshUI(true, i);
                }
            }

            _comfirmBtnLabel.text = LocalizationHelper.FormatString("Local_CS_ZYY_55");

            string specDes = LocalizationHelper.FormatString("Local_CS_ZYY_181");
            _selectedSpecInfo = null;
            // Below four specialities, the first empty slot is selected and no info is kept, so
            // confirm sends -1; for example, 2 specialities select slot 2, which needs a slot at
            // that index. At four or more, slot 0 is preselected, its description is shown, and
            // the label switches to Local_CS_ZYY_56.
            if (heroSpec.Length < 4)
            {
                _selectedSpecIndex = heroSpec.Length;
            }
            else
            {
                _selectedSpecIndex = 0;
                _selectedSpecInfo = heroSpec[0];
                specDes = _selectedSpecInfo.LocalDes.ToString();
                _comfirmBtnLabel.text = LocalizationHelper.FormatString("Local_CS_ZYY_56");
            }

            _specList[_selectedSpecIndex].SetSelect();
            _specDes.text = specDes;
        }
    }
}
