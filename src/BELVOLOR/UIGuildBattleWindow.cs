/*
 * Drives the guild battle main screen: a countdown, a row of tier tabs, and, depending on the
 * stage, a season ranking list or a playoff bracket plus an own-guild card or a matchup panel.
 * Data arrives through Open or, later, through the GUILD_BATTLE_SUCCESS reply on the blackboard,
 * and RefreshUI rebuilds everything from it. Per-tier rankings and brackets are cached in the
 * window data. On a cache miss the tier is requested, and the matching Logic2UI reply caches it
 * and redraws. OnUpdate ticks the countdown and asks for fresh main page data once it runs out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MMLib.UI;
using MMLib;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
	[UIWindow("GuildBattleWindow/GuildBattleWindow", UIWindowType.Normal, 0, false)]
	public class UIGuildBattleWindow : UIBaseWindow
	{
		#region Components
		Text _InfoText;
		Text _timeCountLabel;
		GameObject _helpBtn;
		Transform _SeasonPage;
		LoopScrollRect _seasonGuildRankScroll;
		GuildBattleSeasonRankItemDeco _mySeasonRank;
		Transform _PlayoffPage;
		Transform _round1;
		Transform _round2;
		Transform _round3;
		Transform _round4;
		/// <summary>
		/// Throne slot for the round-5 entry drawn by RefreshMap.
		/// </summary>
		GuildBattleMapItem _championIcon;
		Text _championNameLabel;
		Transform _rankBar;
		Text _statusLabel;
		GameObject _replayButton;
		GameObject _battleSetButton;
		Transform _guildInfoPart;
		Text _levelLabel;
		Text _rankLabel;
		Text _powerLabel;
		Text _needEnterLabel;
		Text _nameLabel;
		GameObject _applyButton;
		Image _guildIcon;
		Text _memberCountLabel;
		Image _rankIcon;
		Image _ourGuildIcon;
		Text _ourGuildName;
		Text _ourPower;
		Text _ourScore;
		Image _enemyGuildIcon;
		Text _enemyGuildName;
		Text _enemyPower;
		Text _enemyScore;
		GameObject _fightButton;
		Image _counterRankIcon;
		GameObject _backButton;
		GameObject _rewardButton;
		Text _coinNumLabel;
		Image _myGuildRankIcon;
		Transform _counterInfoPart;
		Transform _currentStageInfoPart;
		Transform _enemyInfoPart;
		Transform _noMatchLabel;
		Transform _autoWinLabel;
		Transform _autoWinIns;
		Transform _serverCalLabel;
		Transform _appliedText;
		GameObject _noRecordLabel;
		Text _fightButtonText;
		#endregion Components
		/// <summary>
		/// Red dot on the fight button, set from FightRedDot in both fight stages.
		/// </summary>
		GameObject _fightButtonRedDot;
		GameObject setDefenseButton;
		/// <summary>
		/// Caches every widget by its hierarchy path. Bracket slots and tier tabs are collected in
		/// child order, which is what gives them their numbers.
		/// </summary>
		protected override void LoadContent()
		{
			#region LoadContentAuto
			_currentStageInfoPart = UIUtil.FindComponent<Transform>(this.transform, "bottomBg/bg/currentStageIcon");
			_enemyInfoPart = UIUtil.FindComponent<Transform>(this.transform, "bottomBg/bg/counterInfoPart/bg/enemyInfoPart");
			_noMatchLabel = UIUtil.FindComponent<Transform>(this.transform, "bottomBg/bg/noMatchLabel");
			_autoWinLabel = UIUtil.FindComponent<Transform>(this.transform, "bottomBg/bg/counterInfoPart/bg/autoWinLabel");
			_autoWinIns = UIUtil.FindComponent<Transform>(this.transform, "bottomBg/bg/counterInfoPart/bg/autoWinIns");
			_InfoText = UIUtil.FindComponent<Text>(this.transform, "bottomBg/bg/InfoText");
			_timeCountLabel = UIUtil.FindComponent<Text>(this.transform, "bottomBg/bg/InfoText/timeCountLabel");
			_helpBtn = UIUtil.FindComponent<Transform>(this.transform, "bottomBg/bg/helpBtn").gameObject;
			_SeasonPage = UIUtil.FindComponent<Transform>(this.transform, "bottomBg/bg/SeasonPage");
			_seasonGuildRankScroll = UIUtil.FindComponent<LoopScrollRect>(this.transform, "bottomBg/bg/SeasonPage/bg/seasonGuildRankScroll");
			_mySeasonRank = UIUtil.SetComponent<GuildBattleSeasonRankItemDeco>(this.transform, "bottomBg/bg/SeasonPage/bg/mySeasonRank");
			_PlayoffPage = UIUtil.FindComponent<Transform>(this.transform, "bottomBg/bg/PlayoffPage");
			_round1 = UIUtil.FindComponent<Transform>(this.transform, "bottomBg/bg/PlayoffPage/bg/treeBg/tree/round1");
			_round2 = UIUtil.FindComponent<Transform>(this.transform, "bottomBg/bg/PlayoffPage/bg/treeBg/tree/round2");
			_round3 = UIUtil.FindComponent<Transform>(this.transform, "bottomBg/bg/PlayoffPage/bg/treeBg/tree/round3");
			_round4 = UIUtil.FindComponent<Transform>(this.transform, "bottomBg/bg/PlayoffPage/bg/treeBg/tree/round4");
			_championNameLabel = UIUtil.FindComponent<Text>(this.transform, "bottomBg/bg/PlayoffPage/bg/treeBg/championThrone/championNameLabel");
			_rankBar = UIUtil.FindComponent<Transform>(this.transform, "bottomBg/bg/rankBar");
			_statusLabel = UIUtil.FindComponent<Text>(this.transform, "bottomBg/bg/currentStageIcon/statusLabel");
			_replayButton = UIUtil.FindComponent<Transform>(this.transform, "bottomBg/bg/currentStageIcon/replayButton").gameObject;
			_battleSetButton = UIUtil.FindComponent<Transform>(this.transform, "bottomBg/bg/currentStageIcon/battleSetButton").gameObject;
			_guildInfoPart = UIUtil.FindComponent<Transform>(this.transform, "bottomBg/bg/guildInfoPart");
			_levelLabel = UIUtil.FindComponent<Text>(this.transform, "bottomBg/bg/guildInfoPart/bg/infoPart/static/levelLabel");
			_rankLabel = UIUtil.FindComponent<Text>(this.transform, "bottomBg/bg/guildInfoPart/bg/infoPart/static1/rankLabel");
			_powerLabel = UIUtil.FindComponent<Text>(this.transform, "bottomBg/bg/guildInfoPart/bg/infoPart/static2/powerLabel");
			_needEnterLabel = UIUtil.FindComponent<Text>(this.transform, "bottomBg/bg/guildInfoPart/bg/infoPart/static3/needEnterLabel");
			_nameLabel = UIUtil.FindComponent<Text>(this.transform, "bottomBg/bg/guildInfoPart/bg/nameBg/nameLabel");
			_applyButton = UIUtil.FindComponent<Transform>(this.transform, "bottomBg/bg/guildInfoPart/bg/applyButton").gameObject;
			_guildIcon = UIUtil.FindComponent<Image>(this.transform, "bottomBg/bg/guildInfoPart/bg/leftPart/guildIcon");
			_memberCountLabel = UIUtil.FindComponent<Text>(this.transform, "bottomBg/bg/guildInfoPart/bg/leftPart/memberBg/memberCountLabel");
			_rankIcon = UIUtil.FindComponent<Image>(this.transform, "bottomBg/bg/guildInfoPart/bg/rankIcon");
			_counterInfoPart = UIUtil.FindComponent<Transform>(this.transform, "bottomBg/bg/counterInfoPart");
			_ourGuildIcon = UIUtil.FindComponent<Image>(this.transform, "bottomBg/bg/counterInfoPart/bg/ourInfoPart/ourGuildIcon");
			_ourGuildName = UIUtil.FindComponent<Text>(this.transform, "bottomBg/bg/counterInfoPart/bg/ourInfoPart/ourGuildName");
			_ourPower = UIUtil.FindComponent<Text>(this.transform, "bottomBg/bg/counterInfoPart/bg/ourInfoPart/ourPower");
			_ourScore = UIUtil.FindComponent<Text>(this.transform, "bottomBg/bg/counterInfoPart/bg/ourInfoPart/static/ourScore");
			_enemyGuildIcon = UIUtil.FindComponent<Image>(this.transform, "bottomBg/bg/counterInfoPart/bg/enemyInfoPart/enemyGuildIcon");
			_enemyGuildName = UIUtil.FindComponent<Text>(this.transform, "bottomBg/bg/counterInfoPart/bg/enemyInfoPart/enemyGuildName");
			_enemyPower = UIUtil.FindComponent<Text>(this.transform, "bottomBg/bg/counterInfoPart/bg/enemyInfoPart/enemyPower");
			_enemyScore = UIUtil.FindComponent<Text>(this.transform, "bottomBg/bg/counterInfoPart/bg/enemyInfoPart/static/enemyScore");
			_fightButton = UIUtil.FindComponent<Transform>(this.transform, "bottomBg/bg/counterInfoPart/bg/fightButton").gameObject;
			_fightButtonText = UIUtil.FindComponent<Text>(this.transform, "bottomBg/bg/counterInfoPart/bg/fightButton/text");
			_counterRankIcon = UIUtil.FindComponent<Image>(this.transform, "bottomBg/bg/counterInfoPart/bg/rankIcon");
			_backButton = UIUtil.FindComponent<Transform>(this.transform, "buttonBar/backButton").gameObject;
			_rewardButton = UIUtil.FindComponent<Transform>(this.transform, "buttonBar/rewardButton").gameObject;
			_coinNumLabel = UIUtil.FindComponent<Text>(this.transform, "buttonBar/guildCoinBar/ticketNumBg/coinNumLabel");
			_myGuildRankIcon = UIUtil.FindComponent<Image>(this.transform, "bottomBg/bg/SeasonPage/bg/mySeasonRank/myRankIcon");
			_serverCalLabel = UIUtil.FindComponent<Transform>(this.transform, "bottomBg/bg/serverCalLabel");
			_appliedText = UIUtil.FindComponent<Transform>(this.transform, "bottomBg/bg/guildInfoPart/bg/appliedText");
			_noRecordLabel = UIUtil.FindComponent<Transform>(this.transform, "bottomBg/bg/SeasonPage/bg/noRecordLabel").gameObject;
			#endregion LoadContentAuto
			setDefenseButton = UIUtil.FindComponent<Transform>(transform, "bottomBg/bg/setDefenseButton").gameObject;
			_fightButtonRedDot = UIUtil.FindComponent<Transform>(transform, "bottomBg/bg/counterInfoPart/bg/fightButton/redDot").gameObject;

			_championIcon = UIUtil.SetComponent<GuildBattleMapItem>(this.transform, "bottomBg/bg/PlayoffPage/bg/treeBg/championThrone/championIcon");
			Round1Items = UIUtil.SetComponentsInChildren<GuildBattleMapItem>(_round1);
			Round2Items = UIUtil.SetComponentsInChildren<GuildBattleMapItem>(_round2);
			Round3Items = UIUtil.SetComponentsInChildren<GuildBattleMapItem>(_round3);
			Round4Items = UIUtil.SetComponentsInChildren<GuildBattleMapItem>(_round4);
			rankItem = UIUtil.SetComponentsInChildren<GuildBarRankItem>(_rankBar);
			// Tier IDs are 1-based by child order under the rank bar, so the third child is tier
			// 3. RefreshUI and the tab handler compare these with CurrentRankID.
			for (int i = 0; i < rankItem.Length; i++)
			{
				rankItem[i].SetRank(i + 1);
			}
		}

		protected override void Init()
		{
			base.Init();
			#region InitEventAuto
			UIEventListener.Get(_helpBtn.gameObject).OnClick = On_helpBtn_Click;
			UIEventListener.Get(_replayButton.gameObject).OnClick = On_replayButton_Click;
			UIEventListener.Get(_battleSetButton.gameObject).OnClick = On_battleSetButton_Click;
			UIEventListener.Get(_applyButton.gameObject).OnClick = On_applyButton_Click;
			UIEventListener.Get(_fightButton.gameObject).OnClick = On_fightButton_Click;
			UIEventListener.Get(_backButton.gameObject).OnClick = On_backButton_Click;
			UIEventListener.Get(_rewardButton.gameObject).OnClick = On_rewardButton_Click;
			#endregion InitEventAuto
			UIEventListener.Get(setDefenseButton.gameObject).OnClick = On_setDefenseButton_Click;
		}

		public override void Open(UIBaseData baseData)
		{
			base.Open(baseData);
			// Stores the data for the whole window. OnUpdate does nothing until this is set.
			_windowData = baseData as GuildBattleWindowData;
			RefreshUI();
		}

		public void RefreshUI()
		{
			// Only the tab of the selected tier shows its arrow.
			foreach (var item in rankItem)
			{
				if (item.RankID == _windowData.CurrentRankID)
				{
					item.SetArrow(true);
				}
				else
				{
					item.SetArrow(false);
				}
			}
			// While the server is calculating, the countdown and its caption are hidden and the
			// calculating label is shown. OnUpdate still keeps decrementing RemainSec.
			if (_windowData.IsCalculating == false)
			{
				_timeCountLabel.text = UIUtil.FormatSecDisplay(_windowData.RemainSec);
				_timeCountLabel.gameObject.SetActive(true);
				_InfoText.gameObject.SetActive(true);
				_serverCalLabel.gameObject.SetActive(false);
			}
			else
			{
				_timeCountLabel.gameObject.SetActive(false);
				_InfoText.gameObject.SetActive(false);
				_serverCalLabel.gameObject.SetActive(true);
			}

			_coinNumLabel.text = User.Me.GuildCoin.ToString();
			{
				// Every stage-specific part is hidden first, and the stage method then turns on
				// only what it needs. Stage 0 therefore leaves just the current-stage info part
				// visible.
				_SeasonPage.gameObject.SetActive(false);
				_PlayoffPage.gameObject.SetActive(false);
				_guildInfoPart.gameObject.SetActive(false);
				_counterInfoPart.gameObject.SetActive(false);
				_noMatchLabel.gameObject.SetActive(false);
				_autoWinIns.gameObject.SetActive(false);
				_autoWinLabel.gameObject.SetActive(false);
				_currentStageInfoPart.gameObject.SetActive(true);

				// Stage 2 draws the season-fight view, 3 the playoff-fight view, 1 the apply view
				// and -1 the rest view. Stage 0 and any other value add nothing.
				switch (_windowData.CurrentBattleStage)
				{
					case 2:
						RefreshUIInSeasonFightStage();
						break;
					case 3:
						RefreshUIInPlayOffFightStage();
						break;
					case 1:
						RefreshUIInApplyStage();
						break;
					case 0:
						break;
					case -1:
						RefreshUIInRestStage();
						break;
					default:
						break;
				}
			}
		}

		public void RefreshScroll()
		{
			// The pinned own-guild row and its rank icon are refreshed even on a cache miss.
			_mySeasonRank.RefreshUI(_windowData.MyGuildSeasonRankData);
			_myGuildRankIcon.sprite = UIUtil.GetGuildBattleRankSprite(_windowData.MyGuildRankID);
			_seasonGuildRankScroll.ClearCells();
			_windowData.LoopList.Clear();
			List<GuildBattleSeasonRankData> listRankData = new List<GuildBattleSeasonRankData>();
			// On a cache miss the tier is requested instead. GUILD_BATTLE_SEASON_RANK_SUCCESS
			// caches the reply and calls this method again, which then takes this branch.
			if (_windowData.SeasonRankDic.ContainsKey(_windowData.CurrentRankID))
			{
				var rankList = _windowData.SeasonRankDic[_windowData.CurrentRankID];
				// Sorting works in place on the cached list, so the cache itself stays ordered by
				// ComparedByRank.
				rankList.Sort(new GuildBattleSeasonRankData.ComparedByRank());
				// The empty-list label is set only on a cache hit. While a request is pending it
				// keeps its last state.
				if (rankList.Count == 0)
				{
					_noRecordLabel.SetActive(true);
				}
				else
				{
					_noRecordLabel.SetActive(false);
				}
				foreach (var data in rankList)
				{
					_windowData.LoopList.Add(new GuildBattleSeasonRankLineLoopData(data));
				}
				_seasonGuildRankScroll.PrepareData(_windowData.LoopList.ToArray());
				_seasonGuildRankScroll.SetDataHandler(DataHandler);
				_seasonGuildRankScroll.RefillCells(0);
				_seasonGuildRankScroll.vertical = true;
			}
			else
			{
				CS2GSHandler.ReqGetSeasonRankData(_windowData.CurrentRankID);
			}
		}

		private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
		{
			// One shared item UI instance is retargeted to each cell's transform, then wired and
			// filled from data[index].
			GuildBattleSeasonRankItemUI.Instance.ReloadContent(trans);
			GuildBattleSeasonRankItemUI.Instance.InitButtonEvents(data, index);
			GuildBattleSeasonRankItemUI.Instance.Refresh(data[index]);
		}
		public void RefreshMap()
		{
			List<PlayOffGuildShowInfo> guildShowData = new List<PlayOffGuildShowInfo>();
			// Every slot and the throne are cleared first, so switching tiers leaves no guilds
			// from the previous tier.
			foreach (var item in Round1Items)
			{
				item.SetEmpty();
			}
			foreach (var item in Round2Items)
			{
				item.SetEmpty();
			}
			foreach (var item in Round3Items)
			{
				item.SetEmpty();
			}
			foreach (var item in Round4Items)
			{
				item.SetEmpty();
			}
			_championIcon.SetEmpty();
			_championNameLabel.text = "";
			if (_windowData.PlayOffFightDic.ContainsKey(_windowData.CurrentRankID))
			{
				guildShowData = _windowData.PlayOffFightDic[_windowData.CurrentRankID];
				// Slot i of a round shows the entry with that Round and RoundID i + 1, so
				// Round2Items[0] takes Round 2, RoundID 1. A slot with no matching entry stays
				// empty.
				for (int i = 0; i < Round1Items.Length; i++)
				{
					var showInfo = ListExtension.FindInternal(guildShowData, t => t.Round == 1 && t.RoundID == i + 1);
					if (showInfo != null)
					{
						Round1Items[i].SetUI(showInfo.GuildID, showInfo.IconID);
					}
				}
				for (int i = 0; i < Round2Items.Length; i++)
				{
					var showInfo = ListExtension.FindInternal(guildShowData, t => t.Round == 2 && t.RoundID == i + 1);
					if (showInfo != null)
					{
						Round2Items[i].SetUI(showInfo.GuildID, showInfo.IconID);
					}
				}
				for (int i = 0; i < Round3Items.Length; i++)
				{
					var showInfo = ListExtension.FindInternal(guildShowData, t => t.Round == 3 && t.RoundID == i + 1);
					if (showInfo != null)
					{
						Round3Items[i].SetUI(showInfo.GuildID, showInfo.IconID);
					}
				}
				for (int i = 0; i < Round4Items.Length; i++)
				{
					var showInfo = ListExtension.FindInternal(guildShowData, t => t.Round == 4 && t.RoundID == i + 1);
					if (showInfo != null)
					{
						Round4Items[i].SetUI(showInfo.GuildID, showInfo.IconID);
					}
				}
				// Round 5 is shown on the throne, with its name as the champion label.
				var final = ListExtension.FindInternal(guildShowData, t => t.Round == 5);
				if (final != null)
				{
					_championIcon.SetUI(final.GuildID, final.IconID);
					_championNameLabel.text = final.Name;
				}
			}
			else
			{
				// Cache miss: request the tier. GUILD_BATTLE_PLAYOFF_SUCCESS caches the reply and
				// calls RefreshMap again.
				CS2GSHandler.ReqGetPlayOffData(_windowData.CurrentRankID);
			}
		}
		/// <summary>
		/// Season-fight view: the ranking list plus the matchup panel. EnemyGuildID -1 hides the
		/// stage info part and shows the no-match label. A value of 0 shows the automatic-win texts
		/// with no enemy panel or fight button.
		/// </summary>
		private void RefreshUIInSeasonFightStage()
		{
			_SeasonPage.gameObject.SetActive(true);
			_InfoText.text = LocalizationHelper.FormatString("Local_CS_JG_120");
			// The ranking is drawn before the no-match check, so it shows even when there is no
			// opponent.
			RefreshScroll();
			if (_windowData.EnemyGuildID == -1)
			{
				_currentStageInfoPart.gameObject.SetActive(false);
				_noMatchLabel.gameObject.SetActive(true);
				return;
			}
			_fightButtonRedDot.gameObject.SetActive(_windowData.FightRedDot);
			_counterInfoPart.gameObject.SetActive(true);
			_statusLabel.text = LocalizationHelper.FormatString("Local_CS_JG_122");
			_replayButton.transform.GetChild(0).GetComponent<Text>().text = LocalizationHelper.FormatString("Local_CS_JG_125");
			// The matchup panel reads MyGuildShowData directly, so it must be set in this stage.
			_ourGuildIcon.sprite = UIUtil.GetGuildIconSprite(_windowData.MyGuildShowData.GuildIconID);
			_ourGuildName.text = _windowData.MyGuildShowData.GuildName;
			_ourPower.text = LocalizationHelper.FormatString("Local_CS_JG_127", _windowData.MyGuildShowData.GuildTotalPower.ToString());
			_ourScore.text = _windowData.MyGuildScore.ToString();
			_counterRankIcon.sprite = UIUtil.GetGuildBattleRankSprite(_windowData.MyGuildRankID);
			if (_windowData.EnemyGuildID == 0)
			{
				_enemyInfoPart.gameObject.SetActive(false);
				_fightButton.gameObject.SetActive(false);
				_autoWinLabel.gameObject.SetActive(true);
				_autoWinIns.gameObject.SetActive(true);
			}
			else
			{
				_enemyInfoPart.gameObject.SetActive(true);
				_fightButton.gameObject.SetActive(true);
				// The button text depends only on whether the user is already in a battle.
				if (_windowData.IsUserInBattle)
				{
					_fightButtonText.text = LocalizationHelper.FormatString("Local_CS_JG_139");
				}
				else
				{
					_fightButtonText.text = LocalizationHelper.FormatString("Local_CS_JG_140");
				}
				_autoWinLabel.gameObject.SetActive(false);
				_autoWinIns.gameObject.SetActive(false);
				_enemyGuildIcon.sprite = UIUtil.GetGuildIconSprite(_windowData.EnemyGuildIconID);
				_enemyGuildName.text = _windowData.EnemyGuildName;
				_enemyPower.text = LocalizationHelper.FormatString("Local_CS_JG_127", _windowData.EnemyGuildPower.ToString());
				_enemyScore.text = _windowData.EnemyGuildScore.ToString();
			}
		}
		/// <summary>
		/// Same matchup logic as the season view, but it draws the bracket map instead of the
		/// ranking list and uses a different status text.
		/// </summary>
		void RefreshUIInPlayOffFightStage()
		{
			_PlayoffPage.gameObject.SetActive(true);
			_InfoText.text = LocalizationHelper.FormatString("Local_CS_JG_120");
			RefreshMap();
			if (_windowData.EnemyGuildID == -1)
			{
				_currentStageInfoPart.gameObject.SetActive(false);
				_noMatchLabel.gameObject.SetActive(true);
				return;
			}
			_fightButtonRedDot.gameObject.SetActive(_windowData.FightRedDot);
			_counterInfoPart.gameObject.SetActive(true);
			_statusLabel.text = LocalizationHelper.FormatString("Local_CS_JG_123");
			_replayButton.transform.GetChild(0).GetComponent<Text>().text = LocalizationHelper.FormatString("Local_CS_JG_125");
			_ourGuildIcon.sprite = UIUtil.GetGuildIconSprite(_windowData.MyGuildShowData.GuildIconID);
			_ourGuildName.text = _windowData.MyGuildShowData.GuildName;
			_ourPower.text = LocalizationHelper.FormatString("Local_CS_JG_127", _windowData.MyGuildShowData.GuildTotalPower.ToString());
			_ourScore.text = _windowData.MyGuildScore.ToString();
			_counterRankIcon.sprite = UIUtil.GetGuildBattleRankSprite(_windowData.MyGuildRankID);
			if (_windowData.EnemyGuildID == 0)
			{
				_enemyInfoPart.gameObject.SetActive(false);
				_fightButton.gameObject.SetActive(false);
				_autoWinLabel.gameObject.SetActive(true);
				_autoWinIns.gameObject.SetActive(true);
			}
			else
			{
				_enemyInfoPart.gameObject.SetActive(true);
				_fightButton.gameObject.SetActive(true);
				if (_windowData.IsUserInBattle)
				{
					_fightButtonText.text = LocalizationHelper.FormatString("Local_CS_JG_139");
				}
				else
				{
					_fightButtonText.text = LocalizationHelper.FormatString("Local_CS_JG_140");
				}
				_autoWinLabel.gameObject.SetActive(false);
				_autoWinIns.gameObject.SetActive(false);
				_enemyGuildIcon.sprite = UIUtil.GetGuildIconSprite(_windowData.EnemyGuildIconID);
				_enemyGuildName.text = _windowData.EnemyGuildName;
				_enemyPower.text = LocalizationHelper.FormatString("Local_CS_JG_127", _windowData.EnemyGuildPower.ToString());
				_enemyScore.text = _windowData.EnemyGuildScore.ToString();
			}
		}
		/// <summary>
		/// Apply view: the bracket map plus our guild card, with the apply and battle setting
		/// buttons chosen by the user's authority.
		/// </summary>
		void RefreshUIInApplyStage()
		{
			_PlayoffPage.gameObject.SetActive(true);
			_guildInfoPart.gameObject.SetActive(true);
			_InfoText.text = LocalizationHelper.FormatString("Local_CS_JG_119");
			_statusLabel.text = LocalizationHelper.FormatString("Local_CS_JG_121");
			_replayButton.transform.GetChild(0).GetComponent<Text>().text = LocalizationHelper.FormatString("Local_CS_JG_124");
			_rankIcon.sprite = UIUtil.GetGuildBattleRankSprite(_windowData.MyGuildRankID);
			_nameLabel.text = _windowData.MyGuildShowData.GuildName;
			_guildIcon.sprite = UIUtil.GetGuildIconSprite(_windowData.MyGuildShowData.GuildIconID);
			_levelLabel.text = _windowData.MyGuildShowData.GuildLevel.ToString();
			_memberCountLabel.text = string.Format("{0}/{1}", _windowData.MyGuildShowData.GuildCurrentMember, _windowData.MyGuildShowData.GuildMaxMember);
			_rankLabel.text = _windowData.MyGuildShowData.GuildOrder.ToString();
			_powerLabel.text = _windowData.MyGuildShowData.GuildTotalPower.ToString();
			// Accept-all and refuse-all have fixed texts. Any other entry type shows the power
			// required to join.
			if (_windowData.MyGuildShowData.GuildEnterType == GuildEnterTypeEnum.AcceptAll)
			{
				_needEnterLabel.text = LocalizationHelper.FormatString("Local_CS_JG_93");
			}
			else if (_windowData.MyGuildShowData.GuildEnterType == GuildEnterTypeEnum.RefuseAll)
			{
				_needEnterLabel.text = LocalizationHelper.FormatString("Local_CS_JG_94");
			}
			else
			{
				_needEnterLabel.text = LocalizationHelper.FormatString("Local_CS_JG_95", _windowData.MyGuildShowData.GuildNeedPower);
			}
			// A user with no guild data counts as a plain member. Members see neither button.
			// Other ranks see Apply until the guild has applied, then the battle setting button.
			GuildAuthorEnum myAuthor = GuildAuthorEnum.Member;
			if (User.Me.MyGuildData != null)
			{
				myAuthor = User.Me.MyGuildData.MyGuildAuthority;
			}
			if (myAuthor == GuildAuthorEnum.Member)
			{
				_battleSetButton.gameObject.SetActive(false);
				_applyButton.gameObject.SetActive(false);
			}
			else if (!_windowData.IsAlreadyApplied)
			{
				_battleSetButton.gameObject.SetActive(false);
				_applyButton.gameObject.SetActive(true);
			}
			else
			{
				_battleSetButton.gameObject.SetActive(true);
				_applyButton.gameObject.SetActive(false);
			}
			_appliedText.gameObject.SetActive(_windowData.IsAlreadyApplied);
			RefreshMap();
		}
		/// <summary>
		/// Rest view: the same guild card as the apply view, with both action buttons and the
		/// applied text always hidden.
		/// </summary>
		void RefreshUIInRestStage()
		{
			_PlayoffPage.gameObject.SetActive(true);
			_guildInfoPart.gameObject.SetActive(true);
			_InfoText.text = LocalizationHelper.FormatString("Local_CS_JG_130");
			_statusLabel.text = LocalizationHelper.FormatString("Local_CS_JG_129");
			_replayButton.transform.GetChild(0).GetComponent<Text>().text = LocalizationHelper.FormatString("Local_CS_JG_124");
			_rankIcon.sprite = UIUtil.GetGuildBattleRankSprite(_windowData.MyGuildRankID);
			_nameLabel.text = _windowData.MyGuildShowData.GuildName;
			_guildIcon.sprite = UIUtil.GetGuildIconSprite(_windowData.MyGuildShowData.GuildIconID);
			_levelLabel.text = _windowData.MyGuildShowData.GuildLevel.ToString();
			_memberCountLabel.text = string.Format("{0}/{1}", _windowData.MyGuildShowData.GuildCurrentMember, _windowData.MyGuildShowData.GuildMaxMember);
			_rankLabel.text = _windowData.MyGuildShowData.GuildOrder.ToString();
			_powerLabel.text = _windowData.MyGuildShowData.GuildTotalPower.ToString();
			_appliedText.gameObject.SetActive(false);
			if (_windowData.MyGuildShowData.GuildEnterType == GuildEnterTypeEnum.AcceptAll)
			{
				_needEnterLabel.text = LocalizationHelper.FormatString("Local_CS_JG_93");
			}
			else if (_windowData.MyGuildShowData.GuildEnterType == GuildEnterTypeEnum.RefuseAll)
			{
				_needEnterLabel.text = LocalizationHelper.FormatString("Local_CS_JG_94");
			}
			else
			{
				_needEnterLabel.text = LocalizationHelper.FormatString("Local_CS_JG_95", _windowData.MyGuildShowData.GuildNeedPower);
			}
			_applyButton.gameObject.SetActive(false);
			_battleSetButton.gameObject.SetActive(false);

			_applyButton.gameObject.SetActive(false);
			_appliedText.gameObject.SetActive(false);
			RefreshMap();
		}

		/// <summary>
		/// Ticks the countdown once per accumulated second. timeCount is reset to 0 instead of
		/// being reduced by 1, so frames of 0.4 s give 0.4, 0.8 and 1.2, one decrement, then a
		/// restart from 0, and the extra 0.2 is dropped.
		/// </summary>
		public override void OnUpdate()
		{
			if (_windowData == null)
			{
				return;
			}

			timeCount += Time.deltaTime;
			if (timeCount >= 1f)
			{
				_windowData.RemainSec--;
				_timeCountLabel.text = UIUtil.FormatSecDisplay(_windowData.RemainSec);
				timeCount = 0f;
				// Once the countdown reaches 0 outside the calculating state, main page data is
				// requested on each tick, once a second. This continues until a reply replaces
				// _windowData, and RemainSec keeps falling below 0 meanwhile.
				if (_windowData.RemainSec <= 0 && _windowData.IsCalculating == false)
				{
					CS2GSHandler.ReqGetGuildBattleMainPageData();
				}
			}
		}

		#region EventListener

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
		#region 点击的响应函数实现

		private void On_helpBtn_Click(GameObject obj, PointerEventData eventData)
		{
			MessageBoxPopupData data = new MessageBoxPopupData();
			data.MessageType = MessageBoxType.白框提示板适配高度;
			data.Content = LocalizationHelper.FormatString("Local_CS_JG_126");
			DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(data);
		}
		private void On_replayButton_Click(GameObject obj, PointerEventData eventData)
		{
			GuildBattleReplayPopupData data = new GuildBattleReplayPopupData();
			// The apply and season-fight stages open the replay popup on its season tab, and every
			// other stage opens the playoff tab. Both start on page 1.
			if (_windowData.CurrentBattleStage == 1 || _windowData.CurrentBattleStage == 2)
			{
				data.isInSeasonPage = true;
			}
			else
			{
				data.isInSeasonPage = false;
			}
			data.CurrentPageID = 1;
			data.ourGuildName = _windowData.MyGuildShowData.GuildName;
			data.ourGuildIconID = _windowData.MyGuildShowData.GuildIconID;

			DQWindowManager.Instance.OpenWindow<UIGuildBattleReplayPopup>(data);
		}
		private void On_battleSetButton_Click(GameObject obj, PointerEventData eventData)
		{
			// Battle setting and apply send the same members page request.
			CS2GSHandler.ReqGetGuildBattleMembersPageData();
		}
		private void On_applyButton_Click(GameObject obj, PointerEventData eventData)
		{
			CS2GSHandler.ReqGetGuildBattleMembersPageData();
		}
		private void On_setDefenseButton_Click(GameObject obj, PointerEventData eventData)
		{
			UISetTeamPosData data = new UISetTeamPosData();
			data.ChooseType = HeroCountryType.All;
			data.HeroDatas = CommonUtil.GetTeamPosList(User.Me.GetHeroes());
			data.Type = TeamPosType.GUILD;
			data.InitPet = User.Me.GetPetBattleInfo(TeamPosType.GUILD);
			data.CurrentPet = data.InitPet;
			// Guild team positions 1 to 5 fill positionInfo slots 0 to 4. A position with no hero
			// leaves its slot null and adds nothing to InPositionHeroUserId.
			for (int i = 1; i < 6; i++)
			{
				var pos = ListExtension.FindInternal(data.HeroDatas, t => t.GetTeamPosId(TeamPosType.GUILD) == i);
				data.positionInfo[i - 1] = pos;
				if (pos != null)
				{
					data.InPositionHeroUserId.Add(pos.UserHeroId);
				}
			}
			DQWindowManager.Instance.OpenWindow<UISetTeamPosPopup>(data);
		}
		private void On_fightButton_Click(GameObject obj, PointerEventData eventData)
		{
			// The fight window data is built from the current window data and written to the
			// blackboard under TempGuildBattleFightWindowData before the fight page request is
			// sent.
			GuildBattleFightWindowData data = new GuildBattleFightWindowData();
			data.EnemyInfo.Name = _windowData.EnemyGuildName;
			data.EnemyInfo.IconID = _windowData.EnemyGuildIconID;
			data.EnemyInfo.Score = _windowData.EnemyGuildScore;
			data.IsCalculating = _windowData.IsCalculating;
			data.RemainSec = _windowData.RemainSec;
			data.OurInfo.Name = _windowData.MyGuildShowData.GuildName;
			data.OurInfo.IconID = _windowData.MyGuildShowData.GuildIconID;
			data.OurInfo.Score = _windowData.MyGuildScore;
			data.IsInOurTeamPage = true;
			GS2CSHandler.BlackBoard.WriteInfo("TempGuildBattleFightWindowData", data);
			CS2GSHandler.ReqGetGuildBattleFightPageData();
		}
		private void On_backButton_Click(GameObject obj, PointerEventData eventData)
		{
			// The window closes first, then guild main page data is requested.
			DQWindowManager.Instance.CloseWindow<UIGuildBattleWindow>();
			CS2GSHandler.ReqGetGuildMainPageData();
		}
		private void On_rewardButton_Click(GameObject obj, PointerEventData eventData)
		{
			GuildBattlePrizePopupData data = new GuildBattlePrizePopupData();
			DQWindowManager.Instance.OpenWindow<UIGuildBattlePrizePopup>(data);
		}
		#endregion
		#endregion EventListener

		#region UI2UI
		private void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
		{
			int message = e.MsgId;
			switch (message)
			{
				case MessageDefine.GUILD_BATTLE_RANK_DOWN:
					// Tier tab pressed. The season-fight stage redraws the ranking list and every
					// other stage the bracket map, each requesting the tier if it is not cached.
					// The arrows then move to the new tier.
					int id = (e as PressGuildBattleRankItemEventArgs).RankID;
					_windowData.CurrentRankID = id;
					if (_windowData.CurrentBattleStage == 2)
					{
						RefreshScroll();
					}
					else
					{
						RefreshMap();
					}
					foreach (var item in rankItem)
					{
						if (item.RankID == _windowData.CurrentRankID)
						{
							item.SetArrow(true);
						}
						else
						{
							item.SetArrow(false);
						}
					}
					break;
			}
		}
		#endregion UI2UI
		#region Logic2UI
		private void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
		{
			int message = e.MsgId;
			switch (message)
			{
				case MessageDefine.GUILD_BATTLE_SUCCESS:
					// Only an active window reloads. The reply's data replaces _windowData,
					// including the tier caches it holds, and the whole screen is rebuilt.
					if (gameObject.activeSelf)
					{
						_windowData = GS2CSHandler.BlackBoard.GetInfo<GuildBattleWindowData>("GetGuildBattleMainPageData");
						RefreshUI();
					}
					break;
				case MessageDefine.GUILD_BATTLE_SEASON_RANK_SUCCESS:
					int rank = GS2CSHandler.BlackBoard.GetInt("NewGuildBattleRankData'sRank");
					var data = GS2CSHandler.BlackBoard.GetInfo<List<GuildBattleSeasonRankData>>("NewGuildBattleRankData");
					// Only the first reply for a tier is cached and later ones are ignored, but
					// CurrentRankID still moves to the tier in the reply.
					if (!_windowData.SeasonRankDic.ContainsKey(rank))
					{
						_windowData.SeasonRankDic.Add(rank, data);
					}
					_windowData.CurrentRankID = rank;
					RefreshScroll();
					break;
				case MessageDefine.GUILD_BATTLE_PLAYOFF_SUCCESS:
					int rank2 = GS2CSHandler.BlackBoard.GetInt("NewGuildPlayOffMapData'sRank");
					var data2 = GS2CSHandler.BlackBoard.GetInfo<List<PlayOffGuildShowInfo>>("NewGuildPlayOffMapData");
					// Same caching rule as the season reply: the first bracket per tier is kept,
					// and the selection moves to the replied tier.
					if (!_windowData.PlayOffFightDic.ContainsKey(rank2))
					{
						_windowData.PlayOffFightDic.Add(rank2, data2);
					}
					_windowData.CurrentRankID = rank2;
					RefreshMap();
					break;
				case MessageDefine.GUILD_BATTLE_APPLY_CHANGE_TO_BATTLE_SETTING:
					// Swaps Apply for the battle setting button directly, without a full refresh.
					_battleSetButton.gameObject.SetActive(true);
					_applyButton.gameObject.SetActive(false);
					break;
				case MessageDefine.GUILD_COIN_CHANGE:
					_coinNumLabel.text = User.Me.GuildCoin.ToString();
					break;
				default:
					break;
			}
		}
		#endregion Logic2UI


		/// <summary>
		/// Null until Open or a GUILD_BATTLE_SUCCESS reply, which is why OnUpdate checks it.
		/// </summary>
		private GuildBattleWindowData _windowData
		{
			get;
			set;
		}
		/// <summary>
		/// Seconds gathered since the last countdown tick, from 0 up to just over 1.
		/// </summary>
		private float timeCount
		{
			get; set;
		}
		#region Components

		/// <summary>
		/// Bracket slots of one round in child order, where index i is RoundID i + 1.
		/// </summary>
		private GuildBattleMapItem[] Round1Items
		{
			get; set;
		}
		private GuildBattleMapItem[] Round2Items
		{
			get; set;
		}
		private GuildBattleMapItem[] Round3Items
		{
			get; set;
		}
		private GuildBattleMapItem[] Round4Items
		{
			get; set;
		}
		/// <summary>
		/// Tier tabs, where index i holds tier i + 1.
		/// </summary>
		private GuildBarRankItem[] rankItem
		{
			get; set;
		}

		#endregion
	}
}
