/*
 * Plays the reveal animation for the reward popup: the background grows vertically from zero, up
 * to four reward cards pop in one after another, and the check button appears last. ShowReward
 * stores the list, hides earlier cards and the button, and starts ShowCoroutine on the shared
 * coroutine manager. Cards created in the coroutine are kept in Exist and reused on later calls.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using MMLib;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
	public class UIGetRewardMsgPopup : MMLib.UI.DecorateMono
	{
		private Image bg;
		private Transform _itemParent;
		private Transform checkButton;
		private bool _isInit;
		
		/// <summary>
		/// Runs on the first ShowReward, so lookups happen at first show; checkBtn5 is looked up
		/// under this object, the same child name the window uses for its _checkBtn5.
		/// </summary>
		void Init()
		{
			bg = GetComponent<Image>();
			_itemParent = UIUtil.FindComponent<Transform>(transform,"itemParent5");
			checkButton = UIUtil.FindComponent<Transform>(transform,"checkBtn5");
			_isInit = true;
		}
		
		private List<CommonReward> RewardList = new List<CommonReward>();
		/// <summary>
		/// Card views built so far; the list only grows, and cards past the current reward count
		/// stay hidden.
		/// </summary>
		private List<CommonRewardItemUI> Exist = new List<CommonRewardItemUI>();
		public void ShowReward(List<CommonReward> rlist)
		{
			if (!_isInit)
			{
				Init();
			}
			RewardList = rlist;
			bg.transform.localScale = new Vector3(1f, 0f, 1f);
			bg.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f);
			for (int i = 0; i < Exist.Count; i++)
			{
				Exist[i].gameObject.SetActive(false);
			}
			checkButton.gameObject.SetActive(false);
			MMLib.MMSingleton<CoroutineManager>.Instance.StartCoroutine(ShowCoroutine());
		}
		public IEnumerator ShowCoroutine()
		{
			List<CommonReward> shortList = new List<CommonReward>();
			// Only the first four rewards are shown: with six rewards, indexes 0 to 3 are taken,
			// while four or fewer are used as they are.
			if (RewardList.Count > 4)
			{
				shortList.Add(RewardList[0]);
				shortList.Add(RewardList[1]);
				shortList.Add(RewardList[2]);
				shortList.Add(RewardList[3]);
			}
			else
			{
				shortList = RewardList;
			}
			HUSingleton<CommonConfig>.Instance.PlayMuchRewardsSoundEffect(shortList);
			for (int i = 0; i < shortList.Count; i++)
			{
				// Existing cards are reused and only missing ones are instantiated; each starts at
				// scale zero so the pop-in tween below can grow it.
				if (i < Exist.Count)
				{
					Exist[i].gameObject.SetActive(true);
					Exist[i].RefreshUI(shortList[i]);
					Exist[i].transform.localScale = new Vector3(0, 0, 1);
					continue;
				}
				GameObject obj = MMLib.MMSingleton<ObjectManager>.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab", _itemParent, 300f);
				CommonRewardItemUI rewardItemUi = new CommonRewardItemUI();
				rewardItemUi.SetTransform(obj);
				rewardItemUi.RefreshUI(shortList[i]);
				rewardItemUi.transform.localScale = new Vector3(1f, 1f, 1f);
				rewardItemUi.transform.localPosition = new Vector3(0f, 0f, 0f);
				rewardItemUi.transform.localScale = new Vector3(0, 0, 1);
				Exist.Add(rewardItemUi);
			}
			// With four cards the button appears after 0.15 s × 4 + 0.15 s = 0.75 s, then takes
			// 0.2 s to scale in.
			for (int i = 0; i < shortList.Count; i++)
			{
				yield return new WaitForSeconds(0.15f);
				Exist[i].transform.DOScale(new Vector3(1, 1, 1), 0.2f).SetEase(Ease.OutCubic);
			}
			yield return new WaitForSeconds(0.15f);
			checkButton.gameObject.SetActive(true);
			checkButton.localScale = new Vector3(0, 0, 1);
			checkButton.DOScale(new Vector3(1, 1, 1), 0.2f).SetEase(Ease.OutCubic);
		}
	}
}
