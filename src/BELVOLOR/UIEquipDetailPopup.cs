/*
 * Shows the detail popup for one piece of equipment and routes its action buttons either to server
 * requests or to follow-up windows. Init loads the attribute row prefab, finds the child widgets
 * through LoadContent and wires each button. Open stores the EquipDetailTipData and calls
 * RefreshUI, which redraws the name, icon, stars, lock state, attribute rows, suit panel and the
 * embedded event panel, then resizes the frame from a base height. Requests go out through
 * CS2GSHandler. HandleLogic2UIMessage, registered on the "Logic2UI" channel, reacts to the
 * acknowledgements by refreshing, swapping the equipment, flipping the lock flag or closing the
 * window. The star-up and exchange flows pass equipment through the GS2CSHandler blackboard.
 */
using System;
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    [UIWindow("HeroDetailWindow/EquipDetailPopup", UIWindowType.Popup)]
    public class UIEquipDetailPopup : UIBaseWindow
    {
        #region part1

        #region 装备详情

        private Image _stars;
        private RectTransform _starsRect;                               // 新装备星级显示组件
        private Transform _equipTrans;
        private GameObject _mask;                                       // 遮罩组件
        private Text _equipName;
        private Image _equipItem;
        private Text _equipLevel;
        private GameObject _equipLevelPanel;
        private GameObject _equipExchangeBtn;                           // 装备换型按钮

        private Transform _equipAttrPanel;                              // 装备属性部件
        /// <summary>
        /// Row components of the attribute panel. Index 0 is the base-attribute row, and RefreshUI
        /// fills index i from extra attribute i - 1.
        /// </summary>
        private UIEquipAttriItem[] attriItems;
        private GameObject _equipChangeBtn;
        private GameObject _unEquipBtn;

        private GameObject _equipStrongBtn;
        private GameObject _starUpBtn;
        private GameObject _refineBtn;
        private GameObject _breakBtn;
        private NewDotHelper _starUpDot;
        private Text _baseAttriName;
        private Text _baseAttriValue;
        private Text _addValue;
        private Text _upValue;
        private UISuitPanel _suitPanel;
        private UIEquipEventPanel _eventPanel;  //装备详情通用事件面板（升级，升星，淬炼，强化）
        private Image _lockButton;
        /// <summary>
        /// The equipDetail frame whose height RefreshUI sets; it is found at the same path as
        /// _equipTrans.
        /// </summary>
        private RectTransform _rectTransform;
        private GameObject _attriLinePrefab;
        /// <summary>
        /// Base frame height before 30 units are added for each extra attribute. RefreshUI
        /// overwrites it on every refresh, so the value read in LoadContent is not kept.
        /// </summary>
        private float _rectHeight;
        /// <summary>
        /// Data passed to Open. Every button handler and RefreshUI read it, so it must be set
        /// before any of them runs.
        /// </summary>
        private EquipDetailTipData _uiData;

        #endregion

        #endregion

        #region override function

        protected override void Init()
        {
            base.Init();
            // The row prefab is loaded once here. RefreshUI clones it when an equipment has more
            // extra attributes than the panel has rows.
            _attriLinePrefab = MMSingleton<ResourceManager>.Instance.Load<GameObject>("Assets/Contents/Prefab/UIWindowPrefab/HeroDetailWindow/equipAttriItem.prefab", EUnloadResType.LongTime);
            // attriItems is captured here, and captured again by RefreshUI after it clones rows.
            attriItems = UIUtil.SetComponentsInChildren<UIEquipAttriItem>(_equipAttrPanel);

            LoadContent();

            //如果点击此关卡以外的地方 则隐藏这个窗体
            UIEventListener.Get(_mask).OnClick = (go, eventData) =>
            {
                // A click on the mask only deactivates this window's GameObject; it does not go
                // through DQWindowManager like the other close paths.
                gameObject.SetActive(false);
            };
            UIEventListener.Get(_equipChangeBtn).OnClick = (go, eventData) =>
            {
                // The popup is closed before the replace window opens. The lambda keeps reading
                // _uiData afterwards, which still holds the data from Open.
                DQWindowManager.Instance.CloseWindow<UIEquipDetailPopup>();
                UIEquipReplaceWindowData data = new UIEquipReplaceWindowData();
                // Candidates are the user's equipment of the same slot type that no hero wears, so
                // the current piece is left out when it is worn.
                data.AvailableEquipList = User.Me.GetEquips().FindAllInternal(t => t.EquipTemplate.EquipType == _uiData.equipInfo.EquipTemplate.EquipType && t.HeroOwner == null); ;
                data.OriginEquip = _uiData.equipInfo;
                data.ChosenEquip = null;
                data.EType = _uiData.equipInfo.EquipTemplate.EquipType;
                data.HeroOwner = _uiData.hero;
                DQWindowManager.Instance.OpenWindow<UIEquipReplaceWindow>(data);


            };
            UIEventListener.Get(_unEquipBtn).OnClick = (go, eventData) =>
            {
                // Takes off the equipment in this slot type from _uiData.hero, so the hero must be
                // set. The button is only visible outside the Bag view (see
                // UIEquipEventPanel.RefreshUI).
                CS2GSHandler.TakeOffEquip(User.Me.UserId, _uiData.hero.UserData.UserHeroId, _uiData.equipInfo.EquipTemplate.EquipType);
            };
            UIEventListener.Get(_equipStrongBtn).OnClick = (go, eventData) =>
            {
                // Cost is looked up by the current level in the level-up table. When gold is short
                // this handler shows no message of its own. When gold suffices but EquipStone is
                // below ItemCostNum, it shows Local_CS_ZYY_139. The request carries only the
                // equipment id, and EquipLevelUpAck triggers the redraw.
                int level = _uiData.equipInfo.UserData.Level;
                // 调取强化表
                EquipLevelUpCostInfo _levelUpInfo = HUSingleton<EquipManager>.Instance.GetLevelUpInfo(level);

                // 首先判断金币是否足够
                if (User.Me.IsGoldEnough(_levelUpInfo.GoldCost))
                {
                    if (User.Me.EquipStone >= _levelUpInfo.ItemCostNum)
                    {
                        CS2GSHandler.ReqEquipLevelUp(_uiData.equipInfo.UserData.UserEquipId);

                    }
                    else
                    {
                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_139"));
                    }

                }
            };

            UIEventListener.Get(_starUpBtn).OnClick = (go, eventData) =>
            {
                // Star 10 is the hard cap; the click is ignored with no message.
                if (_uiData.equipInfo.EquipTemplate.EquipStar == 10)
                {
                    // 达到星级上限
                    return;
                }
                // The reachable star limit depends on a hero rank. For unworn equipment it is the
                // highest star among all the user's heroes; for worn equipment it is the owner's
                // star.
                if (_uiData.equipInfo.HeroOwner == null)
                {
                    // Starts at 1, so with no heroes rank 1 is used. Example: heroes of star 3 and
                    // 5 give maxHeroRank 5.
                    int maxHeroRank = 1;
                    foreach (HeroInfo heroInfo in User.Me.GetHeroes())
                    {
                        if (heroInfo.HeroTemplate.Star > maxHeroRank)
                        {
                            maxHeroRank = heroInfo.HeroTemplate.Star;
                        }
                    }
                    int maxLevel = HUSingleton<EquipManager>.Instance.GetMaxEquipStarByHeroRank(maxHeroRank);
                    // Blocks when the next star would exceed the limit. With a limit of 6,
                    // equipment at star 6 is refused (7 > 6), while star 5 may proceed.
                    if (_uiData.equipInfo.EquipTemplate.EquipStar + 1 > maxLevel)
                    {
                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_175"));
                        return;
                    }
                }
                else
                {
                    int maxLevel = HUSingleton<EquipManager>.Instance.GetMaxEquipStarByHeroRank(_uiData.equipInfo.HeroOwner.HeroTemplate.Star);
                    if (_uiData.equipInfo.EquipTemplate.EquipStar + 1 > maxLevel)
                    {
                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_175"));
                        return;
                    }
                }
                EquipStarUpPopupData data = new EquipStarUpPopupData();
                data.thisEquip = _uiData.equipInfo;
                // Builds a preview of the next-star equipment from the template's NextEquipId. It
                // copies the current level onto the preview and recomputes its fight attributes,
                // so the star-up popup can compare both at the same level.
                data.nextEquip = HUSingleton<EquipManager>.Instance.GetNewEquipInstance(_uiData.equipInfo.EquipTemplate.NextEquipId);
                data.nextEquip.UserData.Level = data.thisEquip.UserData.Level;
                data.nextEquip.UpdateFightAttri();
                DQWindowManager.Instance.OpenWindow<UIEquipStarupPopup>(data);
            };
            UIEventListener.Get(_refineBtn).OnClick = (go, eventData) =>
            {
                // Only equipment above star 1 can be refined. Star-1 pieces get Local_CS_ZYY_140
                // and the popup stays open.
                if (_uiData.equipInfo.EquipTemplate.EquipStar > 1)
                {
                    DQWindowManager.Instance.CloseWindow<UIEquipDetailPopup>();
                    UIEquipRebuildPopupData data = new UIEquipRebuildPopupData();
                    data.equip = _uiData.equipInfo;
                    DQWindowManager.Instance.OpenWindow<UIEquipRebuildPopup>(data);
                }
                else
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_140"));
                }
            };
            //装备加锁
            UIEventListener.Get(_lockButton.gameObject).OnClick = (go, eventData) =>
            {
                // Sends the current lock state. The local flag is flipped only when EquipLockAck
                // arrives in HandleLogic2UIMessage.
                CS2GSHandler.ReqEquipLock(_uiData.equipInfo.UserData.IsLocked, _uiData.equipInfo);
            };
            //装备换型
            UIEventListener.Get(_equipExchangeBtn.gameObject).OnClick = (go, eventData) =>
            {
                // Locked equipment can be neither exchanged nor broken down; both handlers stop
                // with Local_CS_JG_173.
                if (_uiData.equipInfo.UserData.IsLocked)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_173"));
                    return;
                }
                // The equipment is written to the blackboard under "EquipExchangeWaitEquip" before
                // the cost request is sent, so it is already stored when any reply is handled.
                GS2CSHandler.BlackBoard.WriteInfo("EquipExchangeWaitEquip", _uiData.equipInfo);
                CS2GSHandler.ReqGetEquipChangeCostData(_uiData.equipInfo.UserData.UserEquipId);
            };
            //装备拆分
            UIEventListener.Get(_breakBtn.gameObject).OnClick = (go, eventData) =>
            {
                if (_uiData.equipInfo.UserData.IsLocked)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_173"));
                    return;
                }
                // The break-down request takes a list of ids; here it holds only this one
                // equipment.
                List<int> breakDownIds = new List<int>();
                breakDownIds.Add(_uiData.equipInfo.UserData.UserEquipId);
                //如果是高级装备则弹出确实信息框
                if (_uiData.equipInfo.EquipTemplate.EquipStar >= GameConfig.EquipConfigs.EquipBreakConfirmStar)
                {
                    // Pieces at or above EquipBreakConfirmStar need confirmation. The request is
                    // sent only from OnConfirm, so cancelling the box sends nothing.
                    MessageBoxPopupData messageBoxPopupData = new MessageBoxPopupData();
                    messageBoxPopupData.MessageType = MessageBoxType.白框双选适配高度;
                    messageBoxPopupData.Content = LocalizationHelper.FormatString("Local_CS_JG_162", GameConfig.EquipConfigs.EquipBreakConfirmStar);
                    messageBoxPopupData.OnConfirm = () =>
                    {
                        CS2GSHandler.ReqEquipBreakDown(breakDownIds, (int)BreakDownEquipRetType.SingleClick);
                    };
                    DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(messageBoxPopupData);
                }
                else
                {
                    CS2GSHandler.ReqEquipBreakDown(breakDownIds, (int)BreakDownEquipRetType.SingleClick);
                }
                // The popup closes right after the click in both branches, even while the
                // confirmation box is still open. BreakDownEquipAck also asks to close it.
                DQWindowManager.Instance.CloseWindow<UIEquipDetailPopup>();
            };
        }

        protected override void LoadContent()
        {
            // Each widget is found by its path in the prefab. _equipTrans must be found first
            // because most paths are relative to it.
            _equipTrans = UIUtil.FindComponent<Transform>(transform, "equipDetail");
            _mask = UIUtil.FindComponent<Transform>(transform, "mask").gameObject;
            _equipName = UIUtil.FindComponent<Text>(_equipTrans, "equipName");
            _equipItem = UIUtil.FindComponent<Image>(_equipTrans, "equipItem");
            _equipLevel = UIUtil.FindComponent<Text>(_equipTrans, "equipItem/equipLevel/equipLevelValue");
            _equipLevelPanel = UIUtil.FindComponent<Transform>(_equipTrans, "equipItem/equipLevel").gameObject;
            _starsRect = UIUtil.FindComponent<RectTransform>(_equipTrans, "equipItem/stars");
            _stars = UIUtil.FindComponent<Image>(_equipTrans, "equipItem/stars");
            _equipAttrPanel = UIUtil.FindComponent<Transform>(_equipTrans, "equipAttri");
            _baseAttriName = UIUtil.FindComponent<Text>(_equipTrans, "equipAttri/equipAttriItem/equipAttriName");
            _baseAttriValue = UIUtil.FindComponent<Text>(_equipTrans, "equipAttri/equipAttriItem/equipAttriValue");
            _addValue = UIUtil.FindComponent<Text>(_equipTrans, "equipAttri/equipAttriItem/addAttriValue");
            _equipChangeBtn = UIUtil.FindComponent<Transform>(_equipTrans, "eventPanel/equipChangeButton").gameObject;
            _unEquipBtn = UIUtil.FindComponent<Transform>(_equipTrans, "eventPanel/unequipButton").gameObject;
            _equipStrongBtn = UIUtil.FindComponent<Transform>(_equipTrans, "eventPanel/strongButton").gameObject;

            _rectTransform = UIUtil.FindComponent<RectTransform>(transform, "equipDetail");
            // Initial height from the prefab; RefreshUI replaces it with 890 or 740 before using
            // it.
            _rectHeight = _rectTransform.rect.height;
            _suitPanel = UIUtil.SetComponent<UISuitPanel>(_equipTrans, "suitPlus");
            _eventPanel = UIUtil.SetComponent<UIEquipEventPanel>(_equipTrans, "eventPanel");
            _starUpBtn = UIUtil.FindComponent<Transform>(_equipTrans, "eventPanel/starUpButton").gameObject;
            _refineBtn = UIUtil.FindComponent<Transform>(_equipTrans, "eventPanel/refineButton").gameObject;
            _lockButton = UIUtil.FindComponent<Image>(transform, "equipDetail/lockButton");
            _equipExchangeBtn = UIUtil.FindComponent<Transform>(_equipTrans, "eventPanel/exchangeButton").gameObject;
            _breakBtn = UIUtil.FindComponent<Transform>(_equipTrans, "eventPanel/breakButton").gameObject;
            // The red-dot helper sits on the star-up button itself (empty path). RefreshUI
            // switches it from User.Me.IsEquipStarUpAvailable.
            _starUpDot = UIUtil.SetComponent<NewDotHelper>(_starUpBtn.transform, "");
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // baseData must be an EquipDetailTipData. With any other type the cast gives null, and
            // RefreshUI throws at its first read of _uiData.
            _uiData = baseData as EquipDetailTipData;
            RefreshUI();
        }

        private void RefreshUI()
        {
            EquipInfo equipInfo = _uiData.equipInfo;
            HeroInfo heroInfo = _uiData.hero;
            ShowCondition condition = _uiData.condition;
            // hasSuit needs both a known suit and star 4 or more. It drives the 50-unit height cut
            // below and matches the rule UIEquipEventPanel uses to show the exchange button.
            bool hasSuit = false;
            if (HUSingleton<EquipManager>.Instance.GetSuit(equipInfo.EquipTemplate.SuitId) != null
            && equipInfo.EquipTemplate.EquipStar >= 4)
            {
                hasSuit = true;

            }

            if (equipInfo.UserData.IsLocked)
            {
                // Sprite 1_5_11_b is used for the locked state and 1_5_11 for the unlocked one.
                _lockButton.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_5_11_b");
            }
            else
            {
                _lockButton.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_5_11");
            }

            // 调整装备属性层级结构
            if ((HUSingleton<EquipManager>.Instance.GetSuit(equipInfo.EquipTemplate.SuitId) != null)
                && equipInfo.EquipTemplate.SuitId != -1)
            {
                // The suit panel uses a looser rule than hasSuit: any known suit whose SuitId is
                // not -1, at any star. In the Bag view it gets no equip array and false. Otherwise
                // it gets the hero's equip array, so heroInfo must be set outside the Bag view.
                _suitPanel.gameObject.SetActive(true);
                if (condition==ShowCondition.Bag)
                {
                    _suitPanel.RefreshSuitUI(equipInfo.EquipTemplate.SuitId, null, false);
                }else
                {
                    _suitPanel.RefreshSuitUI(equipInfo.EquipTemplate.SuitId, heroInfo.UserData.EquipArray, true);
                }
                // Base heights are 890 with the suit panel and 740 without it.
                _rectHeight = 890;
            }
            else
            {
                _suitPanel.gameObject.SetActive(false);
                _rectHeight = 740;
            }

            if (condition == ShowCondition.Bag)
            {
                // The Bag view takes off 80, matching the shorter event panel there (190 instead
                // of 266).
                _rectHeight -= 80;
            }
            if (!hasSuit&&_uiData.equipInfo.HeroOwner != null)
            {
                // Worn equipment without hasSuit loses another 50. Example: a worn star-3 piece
                // with a suit, outside the Bag view, gives 890 - 50 = 840. With two extra
                // attributes the frame becomes 840 + 60 = 900.
                _rectHeight -= 50;
            }

            //装备穿戴状态下不显示拆分
            if (_uiData.equipInfo.HeroOwner == null)
            {
                // Break-down is offered only for equipment that no hero wears.
                _breakBtn.gameObject.SetActive(true);
                
            }
            else
            {
                _breakBtn.gameObject.SetActive(false);
            }

            _equipName.text = LocalizationHelper.FormatString(equipInfo.EquipTemplate.NameTag);
            _equipItem.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(equipInfo.EquipTemplate.IconPath);
            _stars.sprite = UIUtil.GetStarLevelSprite(equipInfo.EquipTemplate.EquipStar);
            // The stars image is resized horizontally, with its current anchors, to the width
            // UIUtil gives for this star count.
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, UIUtil.GetStarImageWidth(equipInfo.EquipTemplate.EquipStar));
            _starUpDot.SetNewDot(User.Me.IsEquipStarUpAvailable(equipInfo));

            int level = equipInfo.UserData.Level;
            // At level 0 the level panel is hidden.
            _equipLevelPanel.SetActive(level > 0);
            if (level > 0)
            {
                _equipLevel.text = string.Format("{0}", level);
            }

            EquipDisplayAttri baseAttri = equipInfo.GetBaseDisplayAttri();
            EquipUserData userData = equipInfo.UserData;
            _baseAttriName.text = baseAttri.Type.GetAttriName();
            // The base row shows the name from the display attribute but the raw value from the
            // template. Its add-value text is hidden, so the base row never shows level growth.
            _baseAttriValue.text = equipInfo.EquipTemplate.BaseAttriValue.ToString();
            _addValue.gameObject.SetActive(false);

            List<EquipDisplayAttri> attriList = equipInfo.GetExtraDisplayAttri();
            MMLogger.Log("attriList.Count = " + attriList.Count);

            // The panel needs one row for the base attribute plus one per extra attribute. Rows
            // are only ever added, never removed. Example: 3 extra attributes and 2 existing
            // children clone rows at indices 2 and 3, then the row array is rebuilt to include the
            // clones.
            if (_equipAttrPanel.childCount < attriList.Count + 1)
            {
                for (int i = _equipAttrPanel.childCount; i < attriList.Count + 1; i++)
                {
                    GameObject attriLine = Instantiate(_attriLinePrefab, _equipAttrPanel);
                }
                attriItems = UIUtil.SetComponentsInChildren<UIEquipAttriItem>(_equipAttrPanel);
            }

            // Frame height grows by 30 per extra attribute on top of _rectHeight; the width is
            // kept.
            _rectTransform.sizeDelta = new Vector2(_rectTransform.rect.width, _rectHeight + 30 * attriList.Count);

            MMLogger.Log("attriItems.Length = " + attriItems.Length);
            // Starts at index 1 because the base row was filled above.
            for (int i = 1; i < attriItems.Length; i++)
            {
                UIEquipAttriItem attriItem = attriItems[i];
                if (i < attriList.Count + 1)
                {
                    // Per-row numbers come from the extra-attribute table by type and star: the
                    // base value, the growth times the level, and one level's growth. Example:
                    // GrowValue 5 at level 4 gives addValue 20 and upValue 5.
                    EquipExtraAttri equipExtraAttri= HUSingleton<EquipManager>.Instance.GetExtraAttri(attriList[i - 1].Type, equipInfo.EquipTemplate.EquipStar);
                    
                    int baseValue = equipExtraAttri.BaseValue;
                    int addValue = equipExtraAttri.GrowValue * userData.Level;
                    int upValue = equipExtraAttri.GrowValue;
                    attriItem.gameObject.SetActive(true);
                    attriItem.RefreshUI(false,0,attriList[i - 1], baseValue, addValue, upValue);
                }
                else
                {
                    // Rows beyond the attribute count are refreshed with true, the value i * 2 and
                    // no attribute.
                    attriItem.RefreshUI(true, i * 2, null, 0, 0,0);
                }
            }

            // The event panel must get RefreshUI before RefreshLevelCostUI, because only RefreshUI
            // runs its lazy initialisation.
            _eventPanel.RefreshUI(condition, equipInfo);
            _eventPanel.RefreshLevelCostUI(equipInfo);
        }
        #endregion

        #region protected function

        protected override void InitEventListener()
        {
            // Add and remove use the same method group and channel name, so the listener can be
            // removed again.
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
        }

        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            //Logic2UI
            switch (eventArgs.MsgId)
            {
                case (int)GS2CResponse.EquipLevelUpAck:
                    RefreshUI();
                    HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.装备升级);
                    break;
                case (int)GS2CResponse.EquipStarUpAck:
                    // The star-up result is read from the blackboard key "afterStarUpEquipInfo"
                    // with null as the fallback. If it yields null, it replaces the equipment and
                    // RefreshUI then throws.
                    _uiData.equipInfo = GS2CSHandler.BlackBoard.GetInfo<EquipInfo>("afterStarUpEquipInfo",null);
                    RefreshUI();
                    HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.装备升星);
                    break;
                case (int)GS2CResponse.EquipLockAck:
                    // The request sent only the old state, so the flag is flipped locally on
                    // acknowledgement before the lock sprite is redrawn.
                    _uiData.equipInfo.UserData.IsLocked = !_uiData.equipInfo.UserData.IsLocked;
                    RefreshUI();
                    break;
                //装备拆分成功后自动关闭装备详情
                case (int)GS2CResponse.BreakDownEquipAck:
                    DQWindowManager.Instance.CloseWindow<UIEquipDetailPopup>();
                    break;
            }
        }



        #endregion
    }
}
