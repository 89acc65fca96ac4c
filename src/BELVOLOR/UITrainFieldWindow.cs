/*
 * Runs the training-field setup window. It shows the player's and the enemy's training teams in
 * position slots, taken from the local training config. From here the user can edit either team,
 * toggle fast fight, read a tip, start the fight or go back to the castle. Each team refreshes on
 * open and again when a UI2UI message names that team. The listener is added in InitEventListener
 * and removed in RemoveEventListener. Start proceeds only when both teams have at least one hero.
 */
using System.Collections.Generic;
using UnityEngine;
using MMLib.UI;
using MMLib;
using UnityEngine.UI;



namespace BELVOLOR
{
	[UIWindow("TrainFieldWindow/TrainFieldWindow", UIWindowType.Normal, 0, false)]
	public class UITrainFieldWindow : UIBaseWindow
	{
		private UIShowTrainHeroItem[] _myTeamHeroList;

		private UIShowTrainHeroItem[] _enemyList;

		private GameObject _enemyTeamAdjustBtn;
		private GameObject _myTeamAdjustBtn;
		private GameObject _startBtn;
		private GameObject _returnBtn;
		private GameObject _tipBtn;

		private GameObject _fastFightBtn;
		private GameObject _fastFightMark;

		protected override void Init()
		{
			base.Init();

			// Pre-fills the selection popup with the current enemy team, putting each hero at
			// PositionInfo index PositionId - 1, so position 1 lands in index 0; PositionId must
			// therefore start at 1.
			UIEventListener.Get(this._enemyTeamAdjustBtn).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
			{
				UISelectTrainTeamData uISelectTrainTeamData = new UISelectTrainTeamData();
				uISelectTrainTeamData.ChooseType = HeroCountryType.All;
				uISelectTrainTeamData.SelectTeamType = UISelectTrainTeamData.TeamType.EnemyTeam;
				List<TrainHeroInfo> myTrainTeam = User.Me.LocalTrainConfig.EnemyTrainTeam;
				for (int i = 0; i < myTrainTeam.Count; i++)
				{
					TrainHeroInfo heroInfo = myTrainTeam[i];
					uISelectTrainTeamData.PositionInfo[heroInfo.UserData.PositionId - 1] = heroInfo;
				}
				DQWindowManager.Instance.OpenWindow<UISelectTrainTeamPopup>(uISelectTrainTeamData);
			};
			// Same as the enemy button, but for the player's team and TeamType.MyTeam.
			UIEventListener.Get(this._myTeamAdjustBtn).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
			{
				UISelectTrainTeamData uISelectTrainTeamData = new UISelectTrainTeamData();
				uISelectTrainTeamData.ChooseType = HeroCountryType.All;
				uISelectTrainTeamData.SelectTeamType = UISelectTrainTeamData.TeamType.MyTeam;
				List<TrainHeroInfo> myTrainTeam = User.Me.LocalTrainConfig.MyTrainTeam;
				for (int i = 0; i < myTrainTeam.Count; i++)
				{
					TrainHeroInfo heroInfo = myTrainTeam[i];
					uISelectTrainTeamData.PositionInfo[heroInfo.UserData.PositionId - 1] = heroInfo;
				}
				DQWindowManager.Instance.OpenWindow<UISelectTrainTeamPopup>(uISelectTrainTeamData);
			};
			UIEventListener.Get(this._startBtn).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
			{
				UserTrainConfig localTrainConfig = User.Me.LocalTrainConfig;
				// If either team is empty, a message is shown and nothing else happens; otherwise
				// event 220 is cast on the Logic2UI channel.
				if (localTrainConfig.MyTrainTeam.Count == 0 || localTrainConfig.EnemyTrainTeam.Count == 0)
				{
					UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_Hypnus_62"));
					return;
				}
				HUSingleton<MMMessageSystem>.Instance.CastEvent(220, "Logic2UI");
			};

			UIEventListener.Get(this._returnBtn).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
			{
				DQWindowManager.Instance.CloseWindow<UITrainFieldWindow>();
				DQWindowManager.Instance.OpenWindow<UICastleWindow>(null);
			};

			// Fast fight can be toggled only once the current stage reaches the unlock stage for
			// that module. For example, with unlock stage 10, stages 10 and up may toggle it,
			// while stage 9 gets a message quoting 10. The checkmark follows the new setting.
			UIEventListener.Get(this._fastFightBtn).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
			{
				int unlockedStage = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.跳过战斗);
				if (User.Me.CurStageId >= unlockedStage)
				{
					User.Me.LocalTrainConfig.FastFight = !User.Me.LocalTrainConfig.FastFight;
					_fastFightMark.SetActive(User.Me.LocalTrainConfig.FastFight);
				}
				else
				{
					UIUtil.ShowShortMessage(MMLib.LocalizationHelper.FormatString("Local_CS_Hypnus_57", unlockedStage.ToString()));
				}
			};

			UIEventListener.Get(_tipBtn).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
			{
				MessageBoxPopupData data = new MessageBoxPopupData();
				data.MessageType = MessageBoxType.白框提示板适配高度;
				data.Content = MMLib.LocalizationHelper.FormatString("Local_CS_ZYY_174");
				DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(data);
			};
		}

		/// <summary>
		/// Registers HandleUI2UIMessage on the UI2UI channel; RemoveEventListener undoes this with
		/// a delegate for the same method on this instance.
		/// </summary>
		protected override void InitEventListener()
		{
			HUSingleton<MMMessageSystem>.Instance.AddListener(new MMMessageSystem.MMMessageDeleate(this.HandleUI2UIMessage), "UI2UI");
		}
		protected override void RemoveEventListener()
		{
			HUSingleton<MMMessageSystem>.Instance.RemoveListener(new MMMessageSystem.MMMessageDeleate(this.HandleUI2UIMessage), "UI2UI");
		}

		/// <summary>
		/// The hero slot widgets are taken from the children of each heroList, and the refresh
		/// loops run over as many slots as that gives.
		/// </summary>
		protected override void LoadContent()
		{
			Transform t = UIUtil.FindComponent<Transform>(this.transform, "content/emeryPanel/emeryHeroList/heroList");
			_enemyTeamAdjustBtn = UIUtil.FindComponent<Transform>(this.transform, "content/emeryPanel/adjustButton").gameObject;
			_enemyList = UIUtil.SetComponentsInChildren<UIShowTrainHeroItem>(t);

			Transform f = UIUtil.FindComponent<Transform>(this.transform, "content/userHeroPanel/fightHero/heroList");
			_myTeamAdjustBtn = UIUtil.FindComponent<Transform>(this.transform, "content/userHeroPanel/adjustButton").gameObject;
			_myTeamHeroList = UIUtil.SetComponentsInChildren<UIShowTrainHeroItem>(f);

			_startBtn = UIUtil.FindComponent<Transform>(this.transform, "content/startBattleButton").gameObject;
			_returnBtn = UIUtil.FindComponent<Transform>(this.transform, "bottom/returnButton").gameObject;
			_tipBtn = UIUtil.FindComponent<Transform>(this.transform, "content/tip").gameObject;

			_fastFightBtn = UIUtil.FindComponent<Transform>(transform, "content/fastFight").gameObject;
			_fastFightMark = UIUtil.FindComponent<Transform>(_fastFightBtn.transform, "checkmark").gameObject;
		}

		public override void Open(UIBaseData baseData)
		{
			base.Open(baseData);

			RefreshUI();
		}

		private void RefreshUI()
		{
			RefreshMyTeam();
			RefreshEnemyTeam();
			// The checkmark is synced from the saved setting on every open.
			_fastFightMark.SetActive(User.Me.LocalTrainConfig.FastFight);
		}

		/// <summary>
		/// Only the two team-refresh ids do anything, each refreshing just its own team; every
		/// other id is ignored.
		/// </summary>
		private void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
		{
			switch (e.MsgId)
			{
				case MMMessageEvent.Share.刷新试炼我方信息:
					{
						this.RefreshMyTeam();
						return;
					}
				case MMMessageEvent.Share.刷新试炼敌方信息:
					{
						this.RefreshEnemyTeam();
						return;
					}
			}
		}

		/// <summary>
		/// Slot i shows the hero whose training position id is i + 1, so slot 0 holds position 1.
		/// Slots with no matching hero are cleared, and heroes whose position is beyond the slot
		/// count are not shown.
		/// </summary>
		private void RefreshMyTeam()
		{
			List<TrainHeroInfo> heroInfos = User.Me.LocalTrainConfig.MyTrainTeam;
			for (int i = 0; i < _myTeamHeroList.Length; i++)
			{
				int posIndex = i + 1;
				TrainHeroInfo heroInfo = ListExtension.FindInternal<TrainHeroInfo>(heroInfos, h => h.GetTeamPosId(TeamPosType.TRAIN) == posIndex);
				if (heroInfo != null)
				{
					_myTeamHeroList[i].SetShowHero(heroInfo.HeroTemplate, heroInfo.Level);
				}
				else
				{
					_myTeamHeroList[i].SetEmpty();
				}
			}
		}

		/// <summary>
		/// Same slot-to-position mapping as RefreshMyTeam, applied to the enemy team.
		/// </summary>
		private void RefreshEnemyTeam()
		{
			List<TrainHeroInfo> heroInfos = User.Me.LocalTrainConfig.EnemyTrainTeam;
			for (int i = 0; i < _enemyList.Length; i++)
			{
				int posIndex = i + 1;
				TrainHeroInfo heroInfo = ListExtension.FindInternal<TrainHeroInfo>(heroInfos, h => h.GetTeamPosId(TeamPosType.TRAIN) == posIndex);
				if (heroInfo != null)
				{
					_enemyList[i].SetShowHero(heroInfo.HeroTemplate, heroInfo.Level);
				}
				else
				{
					this._enemyList[i].SetEmpty();
				}
			}
		}
	}
}
