/*
 * A cell of a looping scroll list for the goddess bag's slots. Each UIGoddessBagItemLoopData wraps
 * one UIGoddessBagItemData and reports a fixed size. Refresh shows one of three states: locked,
 * empty, or holding a hero. The empty state shows a cooldown text when time remains and an add
 * button when it does not. InitButtonEvents links the lock, add, hero-icon and empty-area clicks
 * to events or to the remove popup for that slot's data.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
	public class UIGoddessBagItemLoopData : LoopScrollBaseData
	{
		public UIGoddessBagItemData itemInfo;

		public UIGoddessBagItemLoopData(UIGoddessBagItemData myInfo)
        {
			itemInfo = myInfo;
        }
		public override float GetSize()
		{
			// Every slot reports 120, whatever state it is in.
			return 120;
		}
	}

	public class UIGoddessBagItemData
    {
		/// <summary>
		/// The slot's index, sent with the add and clear events and set as boxIndex in the remove
		/// popup.
		/// </summary>
		public int index;
		/// <summary>
		/// Time left on the slot's cooldown; the countdown text and the clear click only apply
		/// while it is above 0.
		/// </summary>
		public int timeRemain;
		public bool isLock;
		public HeroInfo heroInfo;
		/// <summary>
		/// Read only while the slot is locked: when false, _mask is shown over the lock.
		/// </summary>
		public bool isCanUnlock;
	}

	public class UIGoddessBagItem : LoopMonoBase
    {
		private GameObject _heroItem;
		private Image _stars;
		private RectTransform _starsRect;
		private Image _heroIcon;
		private Image _heroCountry;
		private Image _frame;
		private Text _heroLevel;

		private GameObject _empty;
		private GameObject _addBtn;
		private GameObject _lockBtn;
		private GameObject _mask;
		private GameObject _cdObj;
		private Text _timeRemain;
		public static UIGoddessBagItem Instance = new UIGoddessBagItem();
		private TimeCountDownEntity _countDown;
		private UIGoddessBagItemData _itemData;


		public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
		{
			// The handlers below use the slot data captured here for data[index], not the data
			// last passed to Refresh.
			UIGoddessBagItemData itemData = (data[index] as UIGoddessBagItemLoopData).itemInfo;
			UIEventListener.Get(_lockBtn).OnClick = (go, evtData) =>
			{
				MMLogger.Log("解锁格子");
				HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MMMessageDefine.GetNewHero, "UI2UI");	
			};
			UIEventListener.Get(_addBtn).OnClick = (go, evtData) =>
			{
				HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new UIGoddessOpneSelectHeroPopupEventArgs((int)MMMessageDefine.Goddess_OpenAddPopup, itemData.index));
			};
			UIEventListener.Get(_heroIcon.gameObject).OnClick = (go, evtData) =>
			{
				MMLogger.Log("移除英雄");
				UIGoddessRemoveHeroPopupData showData = new UIGoddessRemoveHeroPopupData();
				showData.heroData = itemData.heroInfo;
				showData.boxIndex = itemData.index;
				DQWindowManager.Instance.OpenWindow<UIGoddessRemoveHeroPopup>(showData);
			};
			UIEventListener.Get(_empty).OnClick = (go, evtData) =>
			{
				MMLogger.Log("清时间");
				// Clicks on an empty slot with no cooldown left send nothing.
				if(itemData.timeRemain > 0){
					HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new UIGoddessSelectBoxEventArgs((int)MMMessageDefine.Goddess_OpenClearPopup, itemData.index));
				}
			};
		}

		public override void ReloadContent(Transform trans)
		{
			_heroItem = UIUtil.FindComponent<Transform>(trans, "heroItem").gameObject;
			_heroIcon = UIUtil.FindComponent<Image>(trans, "heroItem/icon");
			_heroCountry = UIUtil.FindComponent<Image>(trans, "heroItem/nationIcon");
			_heroLevel = UIUtil.FindComponent<Text>(trans, "heroItem/lvlText");
			_stars = UIUtil.FindComponent<Image>(trans, "heroItem/stars");
			_starsRect = UIUtil.FindComponent<RectTransform>(trans, "heroItem/stars");
			_frame = UIUtil.FindComponent<Image>(trans, "heroItem/frame");

			_empty = UIUtil.FindComponent<Transform>(trans,"empty").gameObject;
			_addBtn = UIUtil.FindComponent<Transform>(trans, "empty/add").gameObject;
			_lockBtn = UIUtil.FindComponent<Transform>(trans, "empty/lock").gameObject;
			_mask = UIUtil.FindComponent<Transform>(trans, "empty/mask").gameObject;
			_cdObj = UIUtil.FindComponent<Transform>(trans, "empty/cdRemain").gameObject;
			_timeRemain = UIUtil.FindComponent<Text>(trans, "empty/cdRemain/timeRemian");
		}

		public override void Refresh(LoopScrollBaseData data)
		{
			UIGoddessBagItemData myData = (data as UIGoddessBagItemLoopData).itemInfo;
			_itemData = (data as UIGoddessBagItemLoopData).itemInfo;
			// Locked state: the hero view, add button and cooldown are hidden and the lock is
			// shown. It returns early, so locking wins over the hero and cooldown values.
			if (myData.isLock)
			{
				_heroItem.SetActive(false);
				_empty.SetActive(true);
				_addBtn.SetActive(false);

				_lockBtn.SetActive(true);
				_cdObj.SetActive(false);
				_mask.SetActive(!myData.isCanUnlock);
				return;
            }			
			if (myData.heroInfo == null)
			{
				_heroItem.SetActive(false);
				_empty.SetActive(true);
				_lockBtn.SetActive(false);
				_mask.SetActive(false);

				// For example, a timeRemain of 3600 shows the formatted time and hides the add
				// button; 0 or less shows the add button instead.
				if (myData.timeRemain > 0)
				{
					_timeRemain.text = UIUtil.GetActivityHourTimeFormat(myData.timeRemain);
					_cdObj.SetActive(true);
					_addBtn.SetActive(false);
				}
				else
				{
					_cdObj.SetActive(false);
					_addBtn.SetActive(true);
				}
				return;
			}
			
			// Only a slot that is unlocked and holds a hero gets here.
			_empty.SetActive(false);
			_heroItem.SetActive(true);
			RefreshHeroUI(myData.heroInfo);
			
		}

		private void RefreshTimeUI()
        {
			_timeRemain.text = UIUtil.GetActivityHourTimeFormat((int)_countDown.GetValue());
		}

		private void RefreshHeroUI(HeroInfo heroInfo)
		{
			_heroIcon.sprite = UISpriteManager.Instance.GetSpriteByPath(heroInfo.HeroTemplate.IconPath);
			_frame.sprite = UIUtil.GetHeroRarityFrame(heroInfo.HeroTemplate.Rarity);
			_heroCountry.sprite = UISpriteManager.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(heroInfo.HeroTemplate.CountryType));
			_heroLevel.text = heroInfo.UserData.Level.ToString();
			_stars.sprite = heroInfo.HeroTemplate.StarImage;
			_starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, heroInfo.HeroTemplate.StarImageWidth);
		}
	}
}
