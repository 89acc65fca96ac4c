/*
 * Shows the pre-battle popup for monster and boss grid cells. Open receives
 * UIAdventureFightPopupData, and RefreshUI fills one hero slot per boss entry and switches texts
 * and backgrounds by grid type. Confirm, if the fight operation is available, casts
 * AdvConfirmFightMonsterArgs with the boss data and a type code. The fast-fight toggle flips a
 * stored user setting, and the checkmark mirrors it.
 */
using System;
using MMLib;
using MMLib.UI;
using Spine.Unity;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
	/// <summary>
	/// Message 54 on the "UI2UI" channel. Type is 1 for a normal monster grid and 2 for a boss
	/// monster grid.
	/// </summary>
	public class AdvConfirmFightMonsterArgs : MMMessageEventArgs
	{
		public BossInfo[] MonsterData;
		public int Type;

		public AdvConfirmFightMonsterArgs() : base(54, "UI2UI")
		{
		}
	}
	public class UIAdventureFightPopupData : UIBaseData
	{
		public int GridIndex;
		public AdvGridInfo GridInfo;
		public BossInfo[] BossData;
	}

	
	
	[UIWindow("AdventureWindow/AdventureFightPopup", UIWindowType.Popup, invokeOrder:0)]
	public class UIAdventureFightPopup : UIBaseWindow
	{
		private GameObject _closeBtn;
		private GameObject _cancelBtn;
		private GameObject _comfirmBtn;

		private Transform _teamPanel;
		private UIAdventurePageHero[] _heroItems;
		private Text _fightDes;
		private Text _popupTitle;

		private GameObject _bossBg;
		private GameObject _monsterBg;
		
		private GameObject _switchFastFightBtn;
		private GameObject _fastFightMark;

		private UIAdventureFightPopupData _fightData;
		private AdvConfirmFightMonsterArgs _uiEventArgs;
		
		protected override void Init()
		{
			base.Init();
			// The number of slots found under the team panel caps how many bosses RefreshUI can
			// show.
			_heroItems = UIUtil.SetComponentsInChildren<UIAdventurePageHero>(_teamPanel);
			
			UIEventListener.Get(_closeBtn).OnClick = (GameObject a, PointerEventData b) =>
			{
				DQWindowManager.Instance.CloseWindow<UIAdventureFightPopup>();
			};
			
			UIEventListener.Get(_cancelBtn).OnClick = (GameObject a, PointerEventData b) =>
			{
				DQWindowManager.Instance.CloseWindow<UIAdventureFightPopup>();
			};
			
			UIEventListener.Get(_comfirmBtn).OnClick = (GameObject a, PointerEventData b) =>
			{
				// When fighting is not available, the click does nothing.
				if(!User.Me.IsOperationAvailable(UserGameOperation.FIGHT_ADV))
				{
					return ;
				}

				// Created once and reused across confirms. For a grid type other than the two
				// below, Type keeps the previous confirm's value, or 0 on the first.
				if (_uiEventArgs == null)
				{
					_uiEventArgs = new AdvConfirmFightMonsterArgs();
				}
				_uiEventArgs.MonsterData = _fightData.BossData;
				if (_fightData.GridInfo.Type == AdvGridType.普通怪物)
				{
					_uiEventArgs.Type = 1;
				}
				else if (_fightData.GridInfo.Type == AdvGridType.首领怪物)
				{
					_uiEventArgs.Type = 2;
				}
				HUSingleton<MMMessageSystem>.Instance.CastEvent(this,
					_uiEventArgs);
			};
			UIEventListener.Get(_switchFastFightBtn).OnClick =
				(args, eventData) =>
				{
					User.Me.SwitchAdvFastFightStatus();
					// The checkmark reads the setting back after the switch, so it shows the
					// stored state.
					_fastFightMark.SetActive(User.Me.LocalConfig.AdvFastFight);
				};
		}
		
		protected override void LoadContent()
		{
			_closeBtn = UIUtil.FindComponent<Transform>(transform, "FightBg/closeButton").gameObject;
			_comfirmBtn = UIUtil.FindComponent<Transform>(transform, "FightBg/fightButton").gameObject;
			_cancelBtn = UIUtil.FindComponent<Transform>(transform, "FightBg/cancelButton").gameObject; 
			
			_teamPanel = UIUtil.FindComponent<Transform>(transform, "FightBg/content/teamPanel/herosPanel");
			_fightDes = UIUtil.FindComponent<Text>(transform, "FightBg/content/fightDes");
			_popupTitle = UIUtil.FindComponent<Text>(transform, "FightBg/title");
			
			_bossBg = UIUtil.FindComponent<Transform>(transform, "FightBg/content/teamPanel/bg/bgBoss").gameObject;
			_monsterBg = UIUtil.FindComponent<Transform>(transform, "FightBg/content/teamPanel/bg/bgMonster").gameObject;
			
			_switchFastFightBtn = UIUtil.FindComponent<Transform>(transform, "FightBg/fastFight").gameObject;
			_fastFightMark = UIUtil.FindComponent<Transform>(_switchFastFightBtn.transform, "checkmark").gameObject;
		}

		public override void Open(UIBaseData baseData)
		{
			base.Open(baseData);
			_fightData = baseData as UIAdventureFightPopupData;
			RefreshUI(); 
			this.gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1);
		}

		private void RefreshUI()
		{
			// Example: with five slots and three bosses, slots 0 to 2 show bosses 0 to 2 and slots
			// 3 and 4 are hidden. Bosses beyond the slot count are not shown.
			for (var i = 0; i < _heroItems.Length; i++)
			{
				if (i < _fightData.BossData.Length)
				{
					_heroItems[i].gameObject.SetActive(true);
					_heroItems[i].RefreshBossHeroUI(_fightData.BossData[i]);
				}
				else
				{
					_heroItems[i].gameObject.SetActive(false);
				}
			}
			// Synced on every open, so the checkmark matches the setting even if it changed
			// elsewhere.
			_fastFightMark.SetActive(User.Me.LocalConfig.AdvFastFight);
			// Other grid types leave the texts and backgrounds as they were.
			if (_fightData.GridInfo.Type == AdvGridType.普通怪物)
			{
				_fightDes.text = LocalizationHelper.FormatString("Local_CS_ZYY_123");
				_popupTitle.text = LocalizationHelper.FormatString("Local_CS_ZYY_122");
				
				_bossBg.SetActive(false);
				_monsterBg.SetActive(true);
			}
			else if(_fightData.GridInfo.Type == AdvGridType.首领怪物)
			{
			
				_fightDes.text = LocalizationHelper.FormatString("Local_CS_ZYY_125");
				_popupTitle.text = LocalizationHelper.FormatString("Local_CS_ZYY_124");
				
				_bossBg.SetActive(true);
				_monsterBg.SetActive(false);
			}
		}
	}
}
