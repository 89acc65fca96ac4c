/*
 * Runs the main arena window. LoadContent caches the widgets, Init wires the buttons and collects
 * the hero show prefabs under HeroPositions, and Open stores the ArenaWindowData and fills the
 * window. Most buttons only send a server request. Back and defence setup open other windows
 * directly. Logic messages later update the score from the blackboard and refresh the ticket
 * count, and both handlers are registered and removed together.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
	[UIWindow("ArenaWindow/ArenaWindow", MMLib.UI.UIWindowType.Normal, -900, false)]
	public class UIArenaWindow : MMLib.UI.UIBaseWindow
	{
		private Text _remainDayText;
		
		private Button _championBar;
		private Button _helpBar;
		
		private Button _startFightBar;
		private Image _headFrame;
		private Image _heroIcon;

		private Text _myScoreText;
		private Text _myRankText;
		
		private Button _prizeButton;
		private Button _recordButton;
		private Button _defendSettingButton;
		
		private Button _rankListButton;
		private Button _backButton;
		
		private Image _ticketNumButton;
		private Text _ticketNumLabel;
		private Button _addButton;

		private Button _shopBtn;
		
		private Transform _heroPositions;

		private ArenaHeroShowPrefab[] heroShowBases;
		
		private ArenaWindowData _pageData;
		private Image _pbIcon;
		private Image _pbIconLevel;

		/// <summary>
		/// Almost all paths are relative to content/bg; the back, ticket, add and shop controls are
		/// found from the window root under content/buttonBar.
		/// </summary>
		protected override void LoadContent()
		{
			var contentTrans = UIUtil.FindComponent<Transform>(this.transform, "content/bg");
			
			
			_remainDayText = UIUtil.FindComponent<Text>(contentTrans.transform, "remainDayBg/remainDayText");
			
			_championBar = UIUtil.FindComponent<Button>(contentTrans.transform, "championBar");
			_helpBar = UIUtil.FindComponent<Button>(contentTrans.transform, "helpBar");
			
			
			_startFightBar = UIUtil.FindComponent<Button>(contentTrans.transform, "operateBar/top/startFightBar");
			_headFrame = UIUtil.FindComponent<Image>(contentTrans.transform, "operateBar/top/startFightBar/headFrame/frame");
			_heroIcon = UIUtil.FindComponent<Image>(contentTrans.transform, "operateBar/top/startFightBar/headFrame/iconMask/heroIcon");

			_myScoreText = UIUtil.FindComponent<Text>(contentTrans.transform, "operateBar/myScoreBar/bg/myScoreText");
			_myRankText = UIUtil.FindComponent<Text>(contentTrans.transform, "operateBar/myRankBar/bg/myRankText");

			_prizeButton = UIUtil.FindComponent<Button>(contentTrans.transform, "operateBar/prizeButton");
			_recordButton = UIUtil.FindComponent<Button>(contentTrans.transform, "operateBar/recordButton");
			_defendSettingButton = UIUtil.FindComponent<Button>(contentTrans.transform, "operateBar/defendSettingButton");
			
			_rankListButton = UIUtil.FindComponent<Button>(contentTrans.transform, "operateBar/rankListButton");
			
			_heroPositions = UIUtil.FindComponent<Transform>(contentTrans.transform, "HeroPositions");

			_pbIcon = UIUtil.FindComponent<Image>(contentTrans.transform, "operateBar/top/startFightBar/headFrame/pbIcon");
			_pbIconLevel = UIUtil.FindComponent<Image>(contentTrans.transform, "operateBar/top/startFightBar/headFrame/pbIcon/iconLevel");
			
			_backButton = UIUtil.FindComponent<Button>(transform, "content/buttonBar/backButton");
			_ticketNumButton = UIUtil.FindComponent<Image>(transform, "content/buttonBar/ticketNumButton");
			_ticketNumLabel = UIUtil.FindComponent<Text>(transform, "content/buttonBar/ticketNumButton/ticketNumBg/ticketNumLabel");
			_addButton = UIUtil.FindComponent<Button>(transform, "content/buttonBar/ticketNumButton/ticketNumBg/addButton");

			_shopBtn = UIUtil.FindComponent<Button>(transform, "content/buttonBar/shopBtn");
		}

		protected override void Init()
		{
			base.Init();
			RegisterButtonEvents();
			
			// The hero show prefabs are collected after the buttons are wired; RefreshWindowUI
			// later uses the first three of them.
			heroShowBases = UIUtil.SetComponentsInChildren<ArenaHeroShowPrefab>(_heroPositions);
			
		}
		
		protected override void InitEventListener()
		{
			MMMessageSystem.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
			MMMessageSystem.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
		}

		protected override void RemoveEventListener()
		{
			MMMessageSystem.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
			MMMessageSystem.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
		}

		private void RegisterButtonEvents()
		{

			// The mail box popup is closed first, then the window named by _pageData.source opens;
			// any source other than 任务 returns to the arena entrance, the same as 城堡. This reads
			// _pageData, so it depends on Open having run.
			UIEventListener.Get(_backButton.gameObject).OnClick = (bt, sender) =>
			{
				DQWindowManager.Instance.CloseWindow<UIMailBoxPopup>();
				//SourcePageEnum.城堡,SourcePageEnum.任务
				switch (_pageData.source)
				{
					case SourcePageEnum.城堡:
					{
						DQWindowManager.Instance.OpenWindow<UIArenaEntranceWindow>();
						break;
					}
					case SourcePageEnum.任务:
					{
						TaskDataHelper.ReturnToTaskPopup();
						break;
					}
					default:
						DQWindowManager.Instance.OpenWindow<UIArenaEntranceWindow>();
						break;
				}
			};

			
			UIEventListener.Get(_championBar.gameObject).OnClick = (bt, sender) =>
			{
				CS2GSHandler.ReqGetArenaChampionShowData();
			};
			
			UIEventListener.Get(_helpBar.gameObject).OnClick = (bt, sender) =>
			{
				MessageBoxPopupData messageBoxData = new MessageBoxPopupData();
				messageBoxData.MessageType = MessageBoxType.白框提示板适配高度;
				messageBoxData.Content = MMLib.LocalizationHelper.FormatString("Local_CS_JG_47");
				DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(messageBoxData);
			};
			
			UIEventListener.Get(_startFightBar.gameObject).OnClick = (bt, sender) =>
			{
				CS2GSHandler.ReqMatchArenaEnemies();
			};

			UIEventListener.Get(_prizeButton.gameObject).OnClick = (bt, sender) =>
			{
				CS2GSHandler.ReqGetArenaRewardsData();
			};
			
			UIEventListener.Get(_recordButton.gameObject).OnClick = (bt, sender) =>
			{
				CS2GSHandler.ReqGetArenaOwnRecords();
			};
			
			UIEventListener.Get(_defendSettingButton.gameObject).OnClick = (bt, sender) =>
			{
				// Builds the arena defence team setup, starting from the current team list and the
				// arena pet, with InitPet and CurrentPet set to the same value.
				UISetTeamPosData data = new UISetTeamPosData();
				data.ChooseType = HeroCountryType.All;
				data.HeroDatas = User.Me.GetHeroes().GetTeamPosList();
				data.Type = TeamPosType.ARENA;
				data.OpenSource = TeamPosSourceType.ARENA;
				data.InitPet = User.Me.GetPetBattleInfo(TeamPosType.ARENA);
				data.CurrentPet = data.InitPet;
				
				// Team positions 1 to 5 map to positionInfo slots 0 to 4. A hero whose arena
				// position is 3 lands in slot 2, and an empty position leaves null there and adds
				// no id.
				for(int i = 1;i<6;i++)
				{
					ITeamPosHero temp = data.HeroDatas.FindInternal(
						t =>
						{
							return t.GetTeamPosId(TeamPosType.ARENA)==i;
						});
					data.positionInfo[i - 1] = temp;
					if (temp != null)

						data.InPositionHeroUserId.Add(temp.UserHeroId);
				}
				DQWindowManager.Instance.OpenWindow<UISetTeamPosPopup>(data);
			};
			
			UIEventListener.Get(_rankListButton.gameObject).OnClick = (bt, sender) =>
			{
				CS2GSHandler.ReqGetArenaRankRecords();
			};

			UIEventListener.Get(_addButton.gameObject).OnClick = (bt, sender) =>
			{
				CS2GSHandler.ReqTicketPurchasePage(12);
			};

			UIEventListener.Get(_shopBtn.gameObject).OnClick = (bt, sender) =>
			{
				// Both blackboard entries are written before the store request is sent.
				GS2CSHandler.BlackBoard.WriteInfo("WaitingShopTag", (int)ShopPageEnum.竞技商店);
				GS2CSHandler.BlackBoard.WriteInt("StoreSourceID", (int)SourcePageEnum.竞技场);
				CS2GSHandler.ReqStoreData();
			};
		}

		/// <summary>
		/// The UI is refreshed before the tip event is cast and the open tween and sound play;
		/// baseData must be an ArenaWindowData, because RefreshWindowUI reads _pageData without a
		/// null check.
		/// </summary>
		public override void Open(UIBaseData baseData)
		{
			base.Open(baseData);
			this._pageData = baseData as ArenaWindowData;
			RefreshWindowUI();

			MMMessageSystem.Instance.CastEvent((int)GameTipEventType.ARENA,MMLib.Constants.UI2UI);
			transform.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false);
			CommonConfig.Instance.PlayCommonSoundEffect(ECommonSound.竞技场页面开启);
		}

		private void RefreshWindowUI()
		{
			// Only times strictly above one day show days, using integer division. 100000 seconds
			// gives 1 day, while exactly 86400 falls to the hour branch and gives 24; anything
			// under 3600 shows 0 hours.
			if (_pageData.RemainSec > 24*60*60)
			{
				//1天
				int remainDayCount = _pageData.RemainSec / (24 * 60 * 60);
				_remainDayText.text = LocalizationHelper.FormatString("Local_CS_JG_24", remainDayCount);
				
			}
			else
			{
				int remainHourCount = _pageData.RemainSec / (60 * 60);
				_remainDayText.text = LocalizationHelper.FormatString("Local_CS_JG_32", remainHourCount);

			}

			_heroIcon.sprite = UIUtil.GetHeadIconSprite(User.Me.MyPDData.HeadIconId);
			_headFrame.sprite = UIUtil.GetHeroHeadFrameSprite(User.Me.MyPDData.HeadFrameId);

			_myScoreText.text = _pageData.MyScore.ToString();

			// A rank of -1 shows a localized text instead of a number.
			if (_pageData.MyRank == -1)
			{
				_myRankText.text = LocalizationHelper.FormatString("Local_CS_JG_54");
			        
			}
			else
			{
				_myRankText.text = _pageData.MyRank.ToString();
			}

			_ticketNumLabel.text = User.Me.ArenaTicket.ToString();
			
			// All three slots are cleared with null first, so if the list has fewer than three
			// entries, the remaining slots stay empty instead of keeping old data.
			for (int i = 0;i < 3;i++)
			{
				heroShowBases[i].RefreshUI(null);
			}

			for (int i = 0; i < _pageData.MainPageShowDataList.Count && i < 3; i++)
			{
				heroShowBases[i].RefreshUI(_pageData.MainPageShowDataList[i]);
			}

			// A badge id of zero or below hides the badge and leaves its sprites unchanged.
			if (User.Me.MyPDData.PrivilegeBadgeId <= 0)
			{
				_pbIcon.gameObject.SetActive(false);
			}
			else
			{
				_pbIcon.gameObject.SetActive(true);
				_pbIcon.sprite = UIUtil.GetPbIconByDisplayData(User.Me.MyPDData);
				_pbIconLevel.sprite = UIUtil.GetPbIconLevelByDisplayData(User.Me.MyPDData);
			}
		}
		
		#region 处理UI消息
		private void HandleUI2UIMessage(System.Object sender, MMLib.MMMessageEventArgs eventArgs)
		{
			int msgId = eventArgs.MsgId;

			switch (msgId)
			{
	
			}
		}
		#endregion


		#region 处理logic消息
		private void HandleLogic2UIMessage(System.Object sender, MMLib.MMMessageEventArgs eventArgs)
		{
			int msgId = eventArgs.MsgId;
			
			switch (msgId)
			{
				case (int)LocalMessage.ARENA_ALL_DATA_RESP:
				{
					// The new score is read from the blackboard and written back into _pageData as
					// well as the label.
					_pageData.MyScore = GS2CSHandler.BlackBoard.GetInt(BlackBoardKey.Arena_user_new_score);
					_myScoreText.text = _pageData.MyScore.ToString();
					break;
				}
				// Both messages refresh only the ticket label from User.Me.ArenaTicket.
				case (int)LocalMessage.ARENA_COST_DATA_CHANGE:
				case (int)GameTipEventType.ARENA:
				{
					_ticketNumLabel.text = User.Me.ArenaTicket.ToString();
					break;
				}
				default:
					break;
			}
		}
		#endregion
		
	}
}
