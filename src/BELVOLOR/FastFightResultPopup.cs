/*
 * Shows the player's level and experience after a fast fight, and lists the rewards in a pooled
 * scrolling list. Open fills the labels and the list first. It then hides the main panel, the wing
 * and the continue button, and reveals them when the first tween animation finishes, fading the
 * panel in. Reward cells are filled through one shared item UI instance that is rebound to each
 * cell.
 */
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
using MMLib;
using Spine.Unity;

namespace BELVOLOR
{
	[UIWindowAttribute("StageDropPopup/FastFightResultPopup")]
	public class FastFightResultPopup : UIBaseWindow
	{
		private FastFightResultPopupData _windowData;
		private LoopScrollRect _rewardScroll;
		private Text _lvlLabel;
		private Image _progress;
		private Text _progressLabel;
		private Button _continueButton;

		private List<CommonRewardItemUI> existRewards = new List<CommonRewardItemUI>();

		private Image mask;

		private ParticlePlayer _particles;
		SkeletonGraphic _wing;
		private GameObject mainPart;
		private CanvasGroup mainPartCanvas;

		protected override void LoadContent()
		{
			_rewardScroll = UIUtil.FindComponent<LoopScrollRect>(transform, "bg/mainPart/itemParent5/DropScrollRect");
			_lvlLabel = UIUtil.FindComponent<Text>(transform, "bg/mainPart/lvlLabel");
			_progress = UIUtil.FindComponent<Image>(transform, "bg/mainPart/progressBar/progress");
			_progressLabel = UIUtil.FindComponent<Text>(transform, "bg/mainPart/progressBar/progressLabel");
			_continueButton = UIUtil.FindComponent<Button>(transform, "continueButton");
			mask = UIUtil.FindComponent<Image>(transform, "mask");
			_particles = UIUtil.FindComponent<ParticlePlayer>(transform, "bg/UI_CHOUJIANG");

			_wing = UIUtil.FindComponent<SkeletonGraphic>(transform, "wingEffect");

			mainPart = UIUtil.FindComponent<Transform>(transform, "bg/mainPart").gameObject;
			mainPartCanvas = UIUtil.FindComponent<CanvasGroup>(transform, "bg/mainPart");

			// Reward cells are taken from a pool of 30 instances of this prefab.
			_rewardScroll.prefabSource = new LoopScrollPrefabSource()
			{
				prefabName = "Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab",
				poolSize = 30
			};
		}

		protected override void Init()
		{
			base.Init();
			// Closing is the only action here, and the button stays hidden until the intro tween
			// completes.
			UIEventListener.Get(_continueButton.gameObject).OnClick = (a, b) => 
			{
				DQWindowManager.Instance.CloseWindow<FastFightResultPopup>();
			};
		}

		public override void Open(UIBaseData baseData)
		{
			base.Open(baseData);

			// RefreshWindowUI reads _windowData, so this cast must happen before it is called.
			_windowData = baseData as FastFightResultPopupData;

			RefreshWindowUI();

			_wing.gameObject.SetActive(false);
			mainPart.SetActive(false);
			_continueButton.gameObject.SetActive(false);
			// Tween 1 plays while the panel is hidden. Its completion callback shows the panel at
			// alpha 0 and fades it to 1 over 0.6 seconds. It also starts tween 2 and plays the
			// wing's appear animation once.
			gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, action: () =>
			{
				_continueButton.gameObject.SetActive(true);
				_wing.gameObject.SetActive(true);
				mainPart.SetActive(true);
				mainPartCanvas.alpha = 0;
				mainPartCanvas.DOFade(1, 0.6f);
				gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(2);
				
				_wing.AnimationState.SetAnimation(0, "appear", false);
			});
			// Particles start at once rather than waiting for the intro tween.
			_particles.Play();
		}

		

		private void RefreshWindowUI()
		{
			_lvlLabel.text = LocalizationHelper.FormatString("Local_CS_JG_25", User.Me.Level);
			_progressLabel.text = string.Format("{0}/{1}", User.Me.Exp, CommonConfig.Instance.GetExpNeed(User.Me.Level));
			// Both operands are cast to float so integer division doesn't truncate the fraction;
			// for example, 50 exp of 200 needed gives a fill of 0.25.
			_progress.fillAmount = (float)User.Me.Exp/(float)CommonConfig.Instance.GetExpNeed(User.Me.Level);

			CommonConfig.Instance.PlayMuchRewardsSoundEffect(_windowData.RewardList);

			CreateRewards();
		}
		
		private void CreateRewards()
		{
			_rewardScroll.ClearCells();
			// The array is rebuilt on every open with one wrapper per reward, in list order, so
			// cell index i shows RewardList[i].
			_windowData.LoopDataArray = new CommonRewardLoopItemData[_windowData.RewardList.Count];
			int i = 0;
			foreach (var reward in _windowData.RewardList)
			{
				_windowData.LoopDataArray[i] = new CommonRewardLoopItemData(reward);
				i ++;
			}

			_rewardScroll.PrepareData(_windowData.LoopDataArray);
			_rewardScroll.SetDataHandler(DataHandler);
			_rewardScroll.RefillCells();
			// Vertical scrolling is enabled only for more than 8 rewards; with 8 or fewer the list
			// stays fixed.
			_rewardScroll.vertical = _windowData.LoopDataArray.Length > 8;
		}
		
		private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
		{
			// One shared item UI instance is pointed at this cell's transform first, then its
			// button events and content are set from data[index]. The three calls must stay in
			// this order.
			CommonRewardLoopItemUI.Instance.ReloadContent(trans);
			CommonRewardLoopItemUI.Instance.InitButtonEvents(data, index);
			CommonRewardLoopItemUI.Instance.Refresh(data[index]);
		}
	}
}
