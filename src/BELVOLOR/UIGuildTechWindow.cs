/*
 * Drives the guild tech window: two tabbed pages of tech lines (nation and major) plus a detail
 * panel for the selected tech, showing its current and next level value and the upgrade cost. Open
 * stores the GuildTechWindowData and calls RefreshWindowUI, and every later change goes through
 * that same method. Tab clicks flip isInNationPage, a UI2UI selection message sets currentTech and
 * the isSelect flags, and Logic2UI replies reload the data. The level-up button reads its costs
 * back from the labels RefreshWindowUI filled, so those labels carry state from the display to the
 * request.
 */
using MMLib;
using MMLib.UI;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace BELVOLOR
{
    [UIWindow("GuildWindow/GuildTechWindow")]
    public class UIGuildTechWindow : UIBaseWindow
    {
        /// <summary>
        /// Cached row components for the nation page, built on the first RefreshWindowUI. The index
        /// of each row matches its index into CountryTechLineDataList.
        /// </summary>
        List<GuildTechLinePrefabUI> nationTechLines = new List<GuildTechLinePrefabUI>();

        /// <summary>
        /// Cached row components for the major page. Each row index matches its index into
        /// MajorTechLineDataList.
        /// </summary>
        List<GuildTechLinePrefabUI> majorTechLines = new List<GuildTechLinePrefabUI>();

        Image _nationTechTag;
        Image _majorTechTag;

        Transform _nationTechPage;
        Transform _majorTechPage;


        Image _techIcon;
        Image _techTipIcon;
        Text _techNameLabel;
        Text _techNameAttriLabel;
        Text _preLabel;
        Text _afterLabel;
        Text _preValueLabel;
        Text _afterValueLabel;

        Image _backButton;
        Text _guildCoinLabel;
        Image _levelUpButton;
        

        Transform arrow1;
        Transform arrow2;
        Transform rightPart;
        Transform maxLevelPart;
        Transform infoPart;
        Text _needGoldLabel;
        Text _needGuildCoinLabel;
        Text _attriName;
        /// <summary>
        /// Placeholder until Open replaces it. It holds the page flag, the selected tech and both
        /// line data lists, which every handler reads.
        /// </summary>
        GuildTechWindowData _windowData = new GuildTechWindowData();

        /// <summary>
        /// Looks up each widget by its path under the window. Renaming or moving a node in the
        /// window's hierarchy means changing its path here.
        /// </summary>
        protected override void LoadContent()
        {
            _nationTechTag =UIUtil.FindComponent<Image>(transform, "bg/topBar/nationTechTag");
            _majorTechTag = UIUtil.FindComponent<Image>(transform, "bg/topBar/majorTechTag");

            _nationTechPage = UIUtil.FindComponent<Transform>(transform, "bg/mainPartBg/nationTechPage");
            _majorTechPage = UIUtil.FindComponent<Transform>(transform, "bg/mainPartBg/majorTechPage");
            
            _techIcon = UIUtil.FindComponent<Image>(transform, "bg/mainPartBg/selectedBar/content/infoPart/iconBg/icon");
            _techTipIcon = UIUtil.FindComponent<Image>(transform, "bg/mainPartBg/selectedBar/content/infoPart/middlePart/tipIcon");
            _techNameLabel = UIUtil.FindComponent<Text>(transform, "bg/mainPartBg/selectedBar/content/infoPart/middlePart/curNameLabel");
            _techNameAttriLabel = UIUtil.FindComponent<Text>(transform, "bg/mainPartBg/selectedBar/content/infoPart/middlePart/curNameiAttriLabel");
            _preLabel = UIUtil.FindComponent<Text>(transform, "bg/mainPartBg/selectedBar/content/infoPart/middlePart/preLevel");
            _afterLabel = UIUtil.FindComponent<Text>(transform, "bg/mainPartBg/selectedBar/content/infoPart/middlePart/afterLevel");
            _preValueLabel = UIUtil.FindComponent<Text>(transform, "bg/mainPartBg/selectedBar/content/infoPart/middlePart/preValue");
            _afterValueLabel = UIUtil.FindComponent<Text>(transform, "bg/mainPartBg/selectedBar/content/infoPart/middlePart/afterValue");
            
            
            _backButton = UIUtil.FindComponent<Image>(transform, "buttonBar/backButton");
            _guildCoinLabel = UIUtil.FindComponent<Text>(transform, "buttonBar/guildCoinBar/ticketNumBg/coinNumLabel");
            _levelUpButton = UIUtil.FindComponent<Image>(transform, "bg/mainPartBg/selectedBar/content/infoPart/rightPart/levelUpButton");
            
            arrow1 =UIUtil.FindComponent<Transform>(transform, "bg/mainPartBg/selectedBar/content/infoPart/middlePart/arrow"); 
            arrow2 = UIUtil.FindComponent<Transform>(transform, "bg/mainPartBg/selectedBar/content/infoPart/middlePart/arrow1");
            
            rightPart = UIUtil.FindComponent<Transform>(transform, "bg/mainPartBg/selectedBar/content/infoPart/rightPart");
            infoPart = UIUtil.FindComponent<Transform>(transform, "bg/mainPartBg/selectedBar/content/infoPart");
            maxLevelPart = UIUtil.FindComponent<Transform>(transform, "bg/mainPartBg/selectedBar/content/infoPart/maxLvl");
            
            _needGoldLabel = UIUtil.FindComponent<Text>(transform, "bg/mainPartBg/selectedBar/content/infoPart/rightPart/goldNum/coinNumLabel");
            _needGuildCoinLabel = UIUtil.FindComponent<Text>(transform, "bg/mainPartBg/selectedBar/content/infoPart/rightPart/guildCoinNum/coinNumLabel");
            _attriName = UIUtil.FindComponent<Text>(transform, "bg/mainPartBg/selectedBar/content/infoPart/middlePart/attriName");
        }

        /// <summary>
        /// Wires the click handlers once. They read _windowData when clicked rather than capturing
        /// it, so they always act on the data Open stored last.
        /// </summary>
        protected override void Init()
        {
            base.Init();
            RegisterButtonEvents();
        }

        /// <summary>
        /// Subscribes the two handlers to the UI2UI and Logic2UI channels. RemoveEventListener must
        /// detach the same pair so the handlers stop running once it is called.
        /// </summary>
        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
        }

        void RegisterButtonEvents()
        {
            UIEventListener.Get(_backButton.gameObject).OnClick = delegate
            {
                DQWindowManager.Instance.CloseWindow<UIGuildTechWindow>();
                CS2GSHandler.ReqGetGuildMainPageData();
                
            };

            UIEventListener.Get(_levelUpButton.gameObject).OnClick = delegate
            {
                if (_windowData.currentTech.TechPos != 1 &&
                    !GuildManager.Instance.CanOpenNextTech(_windowData.currentTech.TechLine,
                        _windowData.currentTech.TechPos - 1))
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_114"));
                    return;
                }
                
                // Costs come from the label texts RefreshWindowUI wrote for the next level, so
                // those labels must be filled before a click; int.Parse throws on non-numeric
                // text. At max level the labels keep older values, but rightPart, which contains
                // this button, is hidden then.
                var needGold = int.Parse(_needGoldLabel.text);
                var needGuildCoin = int.Parse(_needGuildCoinLabel.text);
                // A gold shortfall returns without showing a message here, unlike the guild coin
                // check below.
                if (User.Me.IsGoldEnough(needGold)==false)
                {
                    return;
                }

                if (User.Me.GuildCoin < needGuildCoin)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_82"));
                    return;
                }
                
                // Only the request is sent here. The window redraws when a Logic2UI message such
                // as GUILD_CS2GS_Tech reaches HandleLogic2UIMessage.
                CS2GSHandler.ReqGuildTechLevelUp(_windowData.currentTech.TechLine,_windowData.currentTech.TechPos);
            };

            // Each tab handler refreshes only when the page actually changes, so clicking the tab
            // that is already active does nothing.
            UIEventListener.Get(_majorTechTag.gameObject).OnClick = delegate
            {
                if (_windowData.isInNationPage)
                {
                    _windowData.isInNationPage = false;
                    RefreshWindowUI();
                }
            };
            
            UIEventListener.Get(_nationTechTag.gameObject).OnClick = delegate
            {
                if (_windowData.isInNationPage)
                {
                    return;
                }

                _windowData.isInNationPage = true;
                RefreshWindowUI();
            };
        }

        /// <summary>
        /// Rebuilds the window from _windowData in order: coin label, data update, row cache,
        /// visible page, then the detail panel. The detail panel is hidden when nothing is
        /// selected, and its next-level and cost side is hidden at max level.
        /// </summary>
        void RefreshWindowUI()
        {
            _guildCoinLabel.text = User.Me.GuildCoin.ToString();
            // The data is updated before any row is drawn, so the line lists read below are the
            // ones the rows display.
            _windowData.UpdateData();
            

            // The row cache is rebuilt when either list is empty, and both are cleared so the two
            // caches are always built together. Each nation row needs an entry at the same index
            // in CountryTechLineDataList.
            if (nationTechLines.Count == 0 || majorTechLines.Count == 0)
            {
                nationTechLines.Clear();
                majorTechLines.Clear();
                var techLines = UIUtil.SetComponentsInChildren<GuildTechLinePrefabUI>(_nationTechPage);

                for (int i = 0; i < techLines.Length; i++)
                {
                    techLines[i].RefreshUI(_windowData.CountryTechLineDataList[i]);
                    nationTechLines.Add(techLines[i]);
                }
                
                var techLines2 = UIUtil.SetComponentsInChildren<GuildTechLinePrefabUI>(_majorTechPage);

                // This loop runs for as many lines as the major page has, so the major data list
                // must hold at least that many entries, or the index goes out of range.
                for (int i = 0; i < techLines2.Length; i++)
                {
                    techLines2[i].RefreshUI(_windowData.MajorTechLineDataList[i]);
                    majorTechLines.Add(techLines2[i]);
                }
               
            }
            

            // Only the visible page's rows are redrawn. The hidden page gets redrawn when its tab
            // is chosen, because the tab handlers call back into this method.
            if (_windowData.isInNationPage)
            {
                // The active tab gets one sprite and the inactive tab the other; the else branch
                // swaps them.
                _nationTechTag.sprite = UISpriteManager.Instance.GetSprite("Common", "1_8_1_2");
                _majorTechTag.sprite = UISpriteManager.Instance.GetSprite("Common", "1_8_1_1");
                    
                _nationTechPage.gameObject.SetActive(true);
                _majorTechPage.gameObject.SetActive(false);
                    
                for (int i = 0; i < nationTechLines.Count; i++)
                {
                    nationTechLines[i].RefreshUI(_windowData.CountryTechLineDataList[i]);
                }

            }
            else
            {
                _nationTechTag.sprite = UISpriteManager.Instance.GetSprite("Common", "1_8_1_1");
                _majorTechTag.sprite = UISpriteManager.Instance.GetSprite("Common", "1_8_1_2");
                
                _nationTechPage.gameObject.SetActive(false);
                _majorTechPage.gameObject.SetActive(true);
                
                for (int i = 0; i < majorTechLines.Count; i++)
                {
                    majorTechLines[i].RefreshUI(_windowData.MajorTechLineDataList[i]);
                    Debug.Log(majorTechLines[i].gameObject.name);
                }
            }

            // With no selected tech the whole detail panel is hidden and nothing below runs. The
            // level-up button sits inside infoPart, so it cannot be clicked without a selection.
            if (_windowData.currentTech == null)
            {
                infoPart.gameObject.SetActive(false);
                return;
            }
            
            infoPart.gameObject.SetActive(true);
            _techIcon.sprite = UIUtil.GetGuildTechIconByTypeID(
                GuildManager.Instance.GetTechEffectType(_windowData.currentTech.TechLine,
                    _windowData.currentTech.TechPos));
            
            if (_windowData.currentTech.TechLine < 7)
            {
                _techTipIcon.sprite = UISpriteManager.Instance.GetSprite("Hero",
                    UIUtil.GetHeroMajorIconSpriteNameByHeroMajor((HeroMajorType) _windowData.currentTech.TechLine));
            }
            else
            {
                _techTipIcon.sprite = UISpriteManager.Instance.GetSprite("Hero",
                    UIUtil.GetColoredNationIconSpriteNameByHeroNation(
                        (HeroCountryType) (_windowData.currentTech.TechLine - 6)));
            }


            _techNameLabel.text =
                GuildManager.Instance.GetTechEffectTargetType(_windowData.currentTech.TechLine);

            _techNameAttriLabel.text =
                GuildManager.Instance.GetTechEffectTypeString(_windowData.currentTech.TechLine,
                    _windowData.currentTech.TechPos);

            _preLabel.text = _windowData.currentTech.Level.ToString();
            
            _attriName.text =
                GuildManager.Instance.GetTechEffectTypeString(_windowData.currentTech.TechLine,
                    _windowData.currentTech.TechPos);
            
            // Percent effects are multiplied by 100 and shown with at most one decimal: 0.125
            // becomes "12.5%" and 0.1 becomes "10%". Other values use the same format without the
            // sign.
            if (GuildManager.Instance.IsPercentShow(_windowData.currentTech.TechLine,
                _windowData.currentTech.TechPos, _windowData.currentTech.Level))
            {
                _preValueLabel.text =
                    (GuildManager.Instance.GetTechEffectValue(_windowData.currentTech.TechLine,
                        _windowData.currentTech.TechPos, _windowData.currentTech.Level)*100).ToString("#0.#")+"%";
            }
            else
            {
                _preValueLabel.text =
                    GuildManager.Instance.GetTechEffectValue(_windowData.currentTech.TechLine,
                        _windowData.currentTech.TechPos, _windowData.currentTech.Level).ToString("#0.#");
            }

            // Max level is checked from TechPos and the level, not the line. At max level the
            // next-level side is hidden, and the method returns before the cost labels are
            // written.
            if (GuildManager.Instance.IsTechMaxLevel(_windowData.currentTech.TechPos, _windowData.currentTech.Level))
            {
                rightPart.gameObject.SetActive(false);
                maxLevelPart.gameObject.SetActive(true);
                arrow1.gameObject.SetActive(false);
                arrow2.gameObject .SetActive(false);
                _afterLabel.gameObject.SetActive(false);
                _afterValueLabel.gameObject.SetActive(false);
                return;
            }
            
            rightPart.gameObject.SetActive(true);
            maxLevelPart.gameObject.SetActive(false);
            arrow1.gameObject.SetActive(true);
            arrow2.gameObject .SetActive(true);
            _afterLabel.gameObject.SetActive(true);
            _afterValueLabel.gameObject.SetActive(true);

            // The next-level preview uses Level + 1, but the percent choice below still uses the
            // current level's IsPercentShow.
            _afterLabel.text = (_windowData.currentTech.Level + 1).ToString();
            if (GuildManager.Instance.IsPercentShow(_windowData.currentTech.TechLine,
                _windowData.currentTech.TechPos, _windowData.currentTech.Level))
            {
                // Rounding to one decimal matches the current value's precision: 0.1234 gives 12.3
                // and "12.3%". The non-percent next value below uses default ToString formatting
                // instead of "#0.#".
                double  j = Math.Round(GuildManager.Instance.GetTechEffectValue(_windowData.currentTech.TechLine,
                    _windowData.currentTech.TechPos, _windowData.currentTech.Level + 1)*100,1);

                _afterValueLabel.text =  j+"%";
            }
            else
            {
                _afterValueLabel.text = GuildManager.Instance.GetTechEffectValue(_windowData.currentTech.TechLine,
                    _windowData.currentTech.TechPos, _windowData.currentTech.Level + 1).ToString();
            }


            // Both costs are for reaching Level + 1 and depend on TechPos and that level, not on
            // the line. The level-up handler parses these texts back as integers.
            _needGuildCoinLabel.text =
                GuildManager.Instance.GetTechCostCoin(_windowData.currentTech.Level + 1, 
                    _windowData.currentTech.TechPos).ToString();
            
            _needGoldLabel.text =
                GuildManager.Instance.GetTechCostGold(_windowData.currentTech.Level + 1, 
                    _windowData.currentTech.TechPos).ToString();
        }

        /// <summary>
        /// The incoming data replaces the placeholder and must be a GuildTechWindowData, because
        /// RefreshWindowUI reads it immediately.
        /// </summary>
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _windowData = baseData as GuildTechWindowData;
            RefreshWindowUI();
        }

        /// <summary>
        /// Handles a tech being chosen in a row. It becomes currentTech, and across both line lists
        /// only items matching its TechLine and TechPos get isSelect true while all others are
        /// cleared, so the highlight moves instead of adding up. RefreshWindowUI then redraws the
        /// rows and the detail panel.
        /// </summary>
        void HandleUI2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            switch (eventArgs.MsgId)
            {
                case (int) MMMessageId.OpenGuildTechDetail:
                    // This message id is expected to carry ChooseGuildTechEventArgs; with any
                    // other type the as-cast yields null.
                    GuildTechItemData techData = (eventArgs as ChooseGuildTechEventArgs).techData;

                    _windowData.currentTech = techData;
                    foreach (var lineData in _windowData.CountryTechLineDataList)
                    {
                        foreach (var lineItem in lineData.TechItemDataList)
                        {
                            if (lineItem.TechLine != techData.TechLine ||
                                lineItem.TechPos != techData.TechPos)
                            {
                                lineItem.isSelect = false;
                            }
                            else
                            {
                                lineItem.isSelect = true;
                            }
                        }
                    }
                    
                    foreach (var lineData in _windowData.MajorTechLineDataList)
                    {
                        foreach (var lineItem in lineData.TechItemDataList)
                        {
                            if (lineItem.TechLine != techData.TechLine ||
                                lineItem.TechPos != techData.TechPos)
                            {
                                lineItem.isSelect = false;
                            }
                            else
                            {
                                lineItem.isSelect = true;
                            }
                        }
                    }
                    

                    RefreshWindowUI();

                    break;
            }
        }
        

        /// <summary>
        /// Reacts to Logic2UI messages. Tech changes reload and redraw, a reset confirmation opens
        /// a popup, losing qualification leaves for the castle window, and coin updates touch only
        /// the coin label.
        /// </summary>
        void HandleLogic2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            switch (eventArgs.MsgId)
            {
                case (int) MsgIDs.GUILD_CS2GS_Tech:
                    _windowData.UpdateData();
                    RefreshWindowUI();
                    break;
                
                case (int) MsgIDs.GUILD_CS2GS_TechForce:
                    _windowData.UpdateData();
                    RefreshWindowUI();
                    break;
                
                case (int) MsgIDs.GUILD_CS2GS_TechResetConfirmInfo:
                    // Cost and line are read from the blackboard when the message arrives. The
                    // confirm delegate captures line, so confirming later resets that line even if
                    // the blackboard changes in the meantime.
                    var cost = GS2CSHandler.BlackBoard.GetInt("TechResetCost");
                    var line = GS2CSHandler.BlackBoard.GetInt("WaitResetLine");
                    var data = new MessageBoxPopupData();
                    data.MessageType = MessageBoxType.白框双选适配高度;
                    data.Content = LocalizationHelper.FormatString("Local_CS_JG_113",cost);
                    data.OnConfirm = delegate
                    {
                        CS2GSHandler.ReqResetGuildTechLine(line);
                    };
                
                    DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(data);
                    
                    break;
                
                case (int) MsgIDs.GUILD_CS2GS_NoQualify:
                
                    // Closes this window, opens the castle window, clears the player's guild data
                    // and then shows a short localized notice.
                    DQWindowManager.Instance.CloseWindow<UIGuildTechWindow>();
                    DQWindowManager.Instance.OpenWindow<UICastleWindow>();
                    User.Me.MyGuildData = null;
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_104"));
                    break;
                
                case (int) MMMessageId.CoinUpdated:
                    // Only the coin label changes here; cost labels and the rest of the window
                    // stay as they are until the next RefreshWindowUI.
                    _guildCoinLabel.text = User.Me.GuildCoin.ToString();
                    break;
            }
        }
    }
}
