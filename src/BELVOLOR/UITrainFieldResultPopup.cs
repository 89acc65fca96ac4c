/*
 * Shows the result popup for a training-field fight. Open picks the win or lose panel and fills
 * each side's five hero heads, then hides the buttons and main parts and plays tween animation 1;
 * when that ends, the chosen panel fades in, the buttons appear and animation 2 plays. The confirm
 * button closes the popup, and outside fast fight it first casts event 27 and has the
 * training-field window reopen when the scene switch closes. The detail button opens the fight
 * stats stored on the blackboard. LoadContent must run before Init, which reads the popup and
 * button objects.
 */
using MMLib;
using MMLib.UI;
using Spine.Unity;
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace BELVOLOR
{
	[UIWindow("TrainFieldWindow/TrainFieldResultPopup", UIWindowType.Popup, 0, false)]
	public class UITrainFieldResultPopup : UIBaseWindow
	{
		private Text winLeftNameText;
		private Text winRightNameText;
		private Text loseLeftNameText;
		private Text loseRightNameText;

		private Transform _winPopup;
		private Transform _losePopup;

		private GameObject _confirmBtn;
		private SkeletonGraphic _wing;

		private Image[] winLeftHeroes = new Image[5];
		private Image[] winRightHeroes = new Image[5];

		private Image[] loseLeftHeroes = new Image[5];
		private Image[] loseRightHeroes = new Image[5];

		private GameObject _detailBtn;
		private GameObject winMainPart;
		private CanvasGroup winMainPartCanvas;
		private GameObject loseMainPart;
		private CanvasGroup loseMainPartCanvas;

		private TrainFieldResultPopupData _uiData;

		protected override void Init()
		{
			base.Init();
			_winPopup.gameObject.SetActive(false);
			_losePopup.gameObject.SetActive(false);
			// With fast fight on, the popup only closes. Otherwise event 27 goes out on the
			// UI2Battle channel and the scene switch is told to open UITrainFieldWindow when it
			// closes, and only then is the popup closed.
			UIEventListener.Get(_confirmBtn).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
			{
				if (!User.Me.LocalTrainConfig.FastFight)
				{
					HUSingleton<MMMessageSystem>.Instance.CastEvent(27, "UI2Battle");
					DQWindowManager.Instance.SceneSwitch.SetOnClose(new System.Action(delegate ()
					{
						DQWindowManager.Instance.OpenWindow<UITrainFieldWindow>(null);
					}));
				}
				DQWindowManager.Instance.CloseWindow<UITrainFieldResultPopup>();
			};
			UIEventListener.Get(_detailBtn).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
			{
				// Side A of the stored FightStats is shown as the player's team and side B as the
				// enemy, starting on the damage page.
				FightStats blackBoard = GS2CSHandler.BlackBoard.GetInfo<FightStats>("FightStats", null);
				FightResultDetailPopupData d = new FightResultDetailPopupData();
				d.IsOnDamagePage = true;
				d.MyTeamData = blackBoard.TeamA;
				d.EnemyTeamData = blackBoard.TeamB;
				d.MyTag = blackBoard.FightTagA;
				d.EnemyTag = blackBoard.FightTagB;
				DQWindowManager.Instance.OpenWindow<UIFightResultDetailPopup>(d);
			};
		}

		protected override void LoadContent()
		{
			winLeftNameText = UIUtil.FindComponent<Text>(this.transform, "content/winPopup/mainPart/userLeft/userName");
			winRightNameText = UIUtil.FindComponent<Text>(this.transform, "content/winPopup/mainPart/userRight/userName");
			loseLeftNameText = UIUtil.FindComponent<Text>(this.transform, "content/losePopup/mainPart/userLeft/userName");
			loseRightNameText = UIUtil.FindComponent<Text>(this.transform, "content/losePopup/mainPart/userRight/userName");
			_winPopup = UIUtil.FindComponent<Transform>(this.transform, "content/winPopup");
			_losePopup = UIUtil.FindComponent<Transform>(this.transform, "content/losePopup");
			_confirmBtn = UIUtil.FindComponent<Transform>(this.transform, "confirmButton").gameObject;
			_wing = UIUtil.FindComponent<SkeletonGraphic>(this.transform, "content/winPopup/wingEffect");
			_detailBtn = UIUtil.FindComponent<Transform>(this.transform, "detailBtn").gameObject;

			winMainPart = UIUtil.FindComponent<Transform>(this.transform, "content/winPopup/mainPart").gameObject;
			winMainPartCanvas = UIUtil.FindComponent<CanvasGroup>(this.transform, "content/winPopup/mainPart");
			loseMainPart = UIUtil.FindComponent<Transform>(this.transform, "content/losePopup/mainPart").gameObject;
			loseMainPartCanvas = UIUtil.FindComponent<CanvasGroup>(this.transform, "content/losePopup/mainPart");

			// Each side's five hero head images are the first five children of that side's name
			// text, so each name text needs at least five children with an Image.
			for (int i = 0; i < 5; i++)
			{
				winLeftHeroes[i] = winLeftNameText.transform.GetChild(i).GetComponent<Image>();
				winRightHeroes[i] = winRightNameText.transform.GetChild(i).GetComponent<Image>();

				loseLeftHeroes[i] = loseLeftNameText.transform.GetChild(i).GetComponent<Image>();
				loseRightHeroes[i] = loseRightNameText.transform.GetChild(i).GetComponent<Image>();
			}


		}

		private void RefreshUI()
		{
			_winPopup.gameObject.SetActive(false);
			_losePopup.gameObject.SetActive(false);
			// Both panels are hidden first so that only the panel for this result stays active.
			if (_uiData.isMeWin)
			{
				_winPopup.gameObject.SetActive(true);
				// Slots up to each team's array length are hidden first. The five-slot loop below
				// then re-shows only slots that hold a hero, so a null entry gets the empty-head
				// sprite but stays hidden. Taken together, these loops expect exactly five entries
				// per team.
				for (int i = 0; i < _uiData.MyTeamArray.Length; i++)
				{
					winLeftHeroes[i].gameObject.SetActive(false);
				}

				for (int i = 0; i < _uiData.EnemyTeamArray.Length; i++)
				{
					winRightHeroes[i].gameObject.SetActive(false);
				}

				for (int i = 0; i < 5; i++)
				{
					if (_uiData.MyTeamArray[i] == null)
					{
						winLeftHeroes[i].sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("HeroHeadIcon", "h_empty");
					}
					else
					{
						winLeftHeroes[i].gameObject.SetActive(true);
						winLeftHeroes[i].sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_uiData.MyTeamArray[i].HeroTemplate.IconPath);
					}
					if (_uiData.EnemyTeamArray[i] == null)
					{
						winRightHeroes[i].sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("HeroHeadIcon", "h_empty");
					}
					else
					{
						winRightHeroes[i].gameObject.SetActive(true);
						winRightHeroes[i].sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_uiData.EnemyTeamArray[i].HeroTemplate.IconPath);
					}
				}
			}
			else
			{
				// Same steps as the win branch, applied to the lose panel's images.
				_losePopup.gameObject.SetActive(true);

				for (int i = 0; i < _uiData.MyTeamArray.Length; i++)
				{
					loseLeftHeroes[i].gameObject.SetActive(false);
				}

				for (int i = 0; i < _uiData.EnemyTeamArray.Length; i++)
				{
					loseRightHeroes[i].gameObject.SetActive(false);
				}

				for (int i = 0; i < 5; i++)
				{
					if (_uiData.MyTeamArray[i] == null)
					{
						loseLeftHeroes[i].sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("HeroHeadIcon", "h_empty");
					}
					else
					{
						loseLeftHeroes[i].gameObject.SetActive(true);
						loseLeftHeroes[i].sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_uiData.MyTeamArray[i].HeroTemplate.IconPath);
					}
					if (_uiData.EnemyTeamArray[i] == null)
					{
						loseRightHeroes[i].sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("HeroHeadIcon", "h_empty");
					}
					else
					{
						loseRightHeroes[i].gameObject.SetActive(true);
						loseRightHeroes[i].sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_uiData.EnemyTeamArray[i].HeroTemplate.IconPath);
					}
				}
			}
		}

		public override void Open(UIBaseData baseData)
		{
			base.Open(baseData);
			_uiData = baseData as TrainFieldResultPopupData;
			// RefreshUI runs before the resets below, so the chosen panel is active, but its main
			// part stays hidden and fully transparent until the first tween ends.
			RefreshUI();
			_wing.gameObject.SetActive(false);
			_confirmBtn.gameObject.SetActive(false);
			winMainPart.SetActive(false);
			loseMainPart.SetActive(false);
			_detailBtn.SetActive(false);
			winMainPartCanvas.alpha = 0;
			loseMainPartCanvas.alpha = 0;
			// Animation 1 plays once. Its callback first shows the confirm button. For a win, it
			// plays the wing's "appear" animation once on track 0. It then fades the main part's
			// alpha from 0 to 1 over 0.6 seconds, shows the detail button, and finally starts
			// animation 2.
			this.gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, delegate ()
			{
				_confirmBtn.gameObject.SetActive(true);
				if (_uiData.isMeWin)
				{
					_wing.gameObject.SetActive(true);
					_wing.AnimationState.SetAnimation(0, "appear", false);
					winMainPart.SetActive(true);
					winMainPartCanvas.DOFade(1, 0.6f);
					_detailBtn.SetActive(true);
				}
				else
				{
					loseMainPart.SetActive(true);
					loseMainPartCanvas.DOFade(1, 0.6f);
					_detailBtn.SetActive(true);
				}
				this.gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(2, false, null);
			});
		}
	}
}
