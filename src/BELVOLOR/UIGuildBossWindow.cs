/*
 * Shows the guild boss roster four bosses per page, with page arrows, a count of bosses before the
 * current one, remaining attack tickets, and help, back and ticket-purchase buttons. Open stores
 * GuildBossWindowData, and RefreshWindowUI draws the page from it; the arrows change CurrentPage
 * and redraw. A boss tile selection arrives as a UI2UI message and requests the current boss's
 * detail or a killed boss's damage rank. A ticket-refresh message for module 18 updates the
 * remaining count and redraws.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using MMLib;
using MMLib.UI;
using BELVOLOR;


namespace BELVOLOR
{
    /// <summary>
    /// CurrentPage runs from 1 to totalPage. CurrentBossID is compared with the 1-based boss
    /// numbers shown on the tiles.
    /// </summary>
    public class GuildBossWindowData : UIBaseData
    {
        public int CurrentBossID;
        public int MyAttackChanceRemain;
        public int CurrentPage;
        public int totalPage;
        public int totalBossCount;
    }

    [UIWindow("GuildBossWindow/GuildBossWindow", UIWindowType.Normal, 0, true)]
    public class UIGuildBossWindow : UIBaseWindow
    {
		GameObject _helpButton;
		Text _bossCountLabel;
        GuildBossGridItemUI _Boss1;
        GuildBossGridItemUI _Boss2;
        GuildBossGridItemUI _Boss3;
        GuildBossGridItemUI _Boss4;
		GameObject _leftArrow;
		GameObject _rightArrow;
		GameObject _backButton;
		Text _ticketNumLabel;
		GameObject _addButton;
		Text _pageNumLable;


		/// <summary>
		/// Changed in place by the arrows and the ticket refresh, and then redrawn.
		/// </summary>
		GuildBossWindowData _uiData;
		protected override void LoadContent ()
		{
			_helpButton = UIUtil.FindComponent<Transform>(transform, "content/bg/helpButton").gameObject;
			_bossCountLabel = UIUtil.FindComponent<Text>(transform, "content/bg/bossCountLabel");
            _Boss1 = UIUtil.SetComponent<GuildBossGridItemUI>(transform, "content/bg/mainPart/Boss1");
            _Boss2 = UIUtil.SetComponent<GuildBossGridItemUI>(transform, "content/bg/mainPart/Boss2");
            _Boss3 = UIUtil.SetComponent<GuildBossGridItemUI>(transform, "content/bg/mainPart/Boss3");
            _Boss4 = UIUtil.SetComponent<GuildBossGridItemUI>(transform, "content/bg/mainPart/Boss4");
			_leftArrow = UIUtil.FindComponent<Transform>(transform, "content/bg/mainPart/leftArrow").gameObject;
			_rightArrow = UIUtil.FindComponent<Transform>(transform, "content/bg/mainPart/rightArrow").gameObject;
			_backButton = UIUtil.FindComponent<Transform>(transform, "content/buttonBar/backButton").gameObject;
			_ticketNumLabel = UIUtil.FindComponent<Text>(transform, "content/buttonBar/ticketNumButton/ticketNumBg/ticketNumLabel");
			_addButton = UIUtil.FindComponent<Transform>(transform, "content/buttonBar/ticketNumButton/ticketNumBg/addButton").gameObject;
			_pageNumLable = UIUtil.FindComponent<Text>(transform, "content/bg/mainPart/pageNumLabel");
		}

		protected override void Init ()
		{
			base.Init ();
			UIEventListener.Get(_helpButton).OnClick = On_helpButton_Click;
			UIEventListener.Get(_leftArrow).OnClick = On_leftArrow_Click;
			UIEventListener.Get(_rightArrow).OnClick = On_rightArrow_Click;
			UIEventListener.Get(_backButton).OnClick = On_backButton_Click;
			UIEventListener.Get(_addButton).OnClick = On_addButton_Click;
		}

		protected override void InitEventListener ()
		{
			HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
			HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
		}

		protected override void RemoveEventListener ()
		{
			HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
			HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
		}

		// buttonEvent
		void On_helpButton_Click(GameObject obj, PointerEventData eventData)
        {
            MessageBoxPopupData msgdata = new MessageBoxPopupData();
            msgdata.MessageType = MessageBoxType.白框提示板适配高度;
            msgdata.Content = LocalizationHelper.FormatString("Local_CS_JG_155");
            DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(msgdata);
		}

		void On_leftArrow_Click(GameObject obj, PointerEventData eventData)
		{
            // Keeps CurrentPage from dropping below 1, backing up the hidden left arrow.
            if (_uiData.CurrentPage == 1) return;

            _uiData.CurrentPage--;
            RefreshWindowUI();
        }

		void On_rightArrow_Click(GameObject obj, PointerEventData eventData)
		{
            // Stops at totalPage, where the right arrow is also hidden.
            if (_uiData.CurrentPage == _uiData.totalPage) return;

            _uiData.CurrentPage++;
            RefreshWindowUI();
        }

		void On_backButton_Click(GameObject obj, PointerEventData eventData)
		{
            // Only requests the guild main page data; nothing here closes this window.
            CS2GSHandler.ReqGetGuildMainPageData();
		}

		void On_addButton_Click(GameObject obj, PointerEventData eventData)
		{
            // 18 is the module type that the ticket-refresh handler below accepts; other module
            // types are ignored there.
            CS2GSHandler.ReqTicketPurchasePage(18);
		}

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData = baseData as GuildBossWindowData;

            RefreshWindowUI();
        }

        private void RefreshWindowUI()
        {
            
            // Shows the bosses before the current one out of the total, so CurrentBossID 3 with 10
            // bosses reads "2/10". Tickets always show out of 3.
            _bossCountLabel.text = string.Format("{0}/{1}", _uiData.CurrentBossID - 1, _uiData.totalBossCount);
            _ticketNumLabel.text = string.Format("{0}/3", _uiData.MyAttackChanceRemain);

            // Both arrows are re-shown first, then hidden at the ends; with a single page, both
            // end up hidden.
            _leftArrow.gameObject.SetActive(true);
            _rightArrow.gameObject.SetActive(true);
            if (_uiData.CurrentPage == 1) _leftArrow.gameObject.SetActive(false);
            if (_uiData.CurrentPage == _uiData.totalPage) _rightArrow.gameObject.SetActive(false);

            // Tile k, from 1 to 4, shows boss number CurrentPage*4 - (4 - k) and is hidden when
            // that number exceeds totalBossCount. For example, on page 2 with 6 bosses, Boss1
            // shows 5 and Boss2 shows 6, while Boss3 (7) and Boss4 (8) are hidden. Each shown tile
            // also receives CurrentBossID.
            if (_uiData.CurrentPage * 4 > _uiData.totalBossCount) _Boss4.gameObject.SetActive(false);
            else
            {
                _Boss4.gameObject.SetActive(true);
                _Boss4.RefreshUI(_uiData.CurrentPage * 4, _uiData.CurrentBossID);
            }

            if (_uiData.CurrentPage * 4 - 1 > _uiData.totalBossCount) _Boss3.gameObject.SetActive(false);
            else
            {
                _Boss3.gameObject.SetActive(true);
                _Boss3.RefreshUI(_uiData.CurrentPage * 4 - 1, _uiData.CurrentBossID);
            }

            if (_uiData.CurrentPage * 4 - 2 > _uiData.totalBossCount) _Boss2.gameObject.SetActive(false);
            else
            {
                _Boss2.gameObject.SetActive(true);
                _Boss2.RefreshUI(_uiData.CurrentPage * 4 - 2, _uiData.CurrentBossID);
            }

            if (_uiData.CurrentPage * 4 - 3 > _uiData.totalBossCount) _Boss1.gameObject.SetActive(false);
            else
            {
                _Boss1.gameObject.SetActive(true);
                _Boss1.RefreshUI(_uiData.CurrentPage * 4 - 3, _uiData.CurrentBossID);
            }

            this._pageNumLable.text = string.Format("{0}/{1}", _uiData.CurrentPage, _uiData.totalPage);
        }

        // event
		void HandleUI2UIMessage(System.Object sender, MMMessageEventArgs e)
		{
			int msgId = e.MsgId;
            switch (msgId)
            {
                case (int)UIMessageDefine.UI_EVENT_GUILDBOSSITEMSELECT:
                    SelectGuildBossEvent guildBossItemSelect = e as SelectGuildBossEvent;
                    // Selecting the current boss asks for its detail, and selecting an earlier,
                    // already reached boss asks for its damage ranking. A later boss is ignored.
                    if(guildBossItemSelect.bossID == _uiData.CurrentBossID)
                    {
                        CS2GSHandler.ReqGetGuildBossDetail();
                    }
                    else
                    {
                        if(guildBossItemSelect.bossID < _uiData.CurrentBossID)
                        {
                            CS2GSHandler.ReqGetKilledGuildBossDamageRank(guildBossItemSelect.bossID);
                        }
                    }
                    break;
            }
		}

		void HandleLogic2UIMessage(System.Object sender, MMMessageEventArgs e)
		{
			int msgId = e.MsgId;
            switch(msgId)
            {
                case (int)LogicMessageDefine.L2U_DEALYOUKNN_TICKET_REFRESH://次数自动刷新
                    // Values come from GS2CSHandler's blackboard, defaulting to 0. chanceMax is
                    // read only for the log line.
                    int moduleType = GS2CSHandler.BlackBoard.GetInfo<int>(BlackBoardKey.ModuleType, 0);
                    int chanceRemain = GS2CSHandler.BlackBoard.GetInfo<int>(BlackBoardKey.TicketRemain, 0);
                    int chanceMax = GS2CSHandler.BlackBoard.GetInfo<int>(BlackBoardKey.TicketPurchaseTimes, 0);
                    MMLogger.Log(moduleType.ToString() + "//" + chanceRemain.ToString() + "//" + chanceMax.ToString());
                    // Only module 18, the one the add button requests, updates the remaining
                    // attack count and redraws.
                    if (moduleType != 18) break;
                    _uiData.MyAttackChanceRemain = chanceRemain;
                    RefreshWindowUI();
                    break;
            }
		}
    }
}
