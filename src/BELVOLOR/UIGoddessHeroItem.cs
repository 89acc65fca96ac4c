/*
 * A cell of a looping scroll list of heroes that can be picked for the goddess temple. Refresh
 * draws a hero from its HeroInfo: icon, frame, nation, stars, level and the selected marker.
 * Clicking the icon casts Goddess_HeroItemOnClick with the cell's item data. Whatever handles that
 * event can call SetSelected to change the marker without a full refresh.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;


namespace BELVOLOR
{
	/// <summary>
	/// Does not override GetSize, so the size comes from LoopScrollBaseData.
	/// </summary>
	public class UIGoddessHeroItemLoopData : LoopScrollBaseData
	{
		public UIGoddessHeroItemData itemData;

		public UIGoddessHeroItemLoopData(UIGoddessHeroItemData hData)
        {
			itemData = hData;
		}
    }

	public class UIGoddessHeroItemData
    {
		public HeroInfo heroInfo;
		public int index;
		/// <summary>
		/// Read by Refresh to set the selected marker when the cell is drawn.
		/// </summary>
		public bool isSelected;
	}

	public class UIGoddessHeroItem : LoopMonoBase
    {
		private Image _stars;
		private RectTransform _starsRect;
		private Image _heroIcon;
		private Image _heroCountry;
		private Image _frame;
		private Text _heroLevel;
		private GameObject _selectedObj;
		public static UIGoddessHeroItem Intance = new UIGoddessHeroItem();


		public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
		{
			// The event below carries this captured data object, taken for data[index] when the
			// events are bound.
			UIGoddessHeroItemData itemData = (data[index] as UIGoddessHeroItemLoopData).itemData;
			UIEventListener.Get(_heroIcon.gameObject).OnClick = (go, evtData) =>
			{
				MMLogger.Log("发送选中请求");
				HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new UIGoddessHeroItemEventArgs((int)MMMessageDefine.Goddess_HeroItemOnClick, itemData));
			};
		}

		public override void ReloadContent(Transform trans)
		{
			_heroIcon = UIUtil.FindComponent<Image>(trans, "heroIcon");
			_heroCountry = UIUtil.FindComponent<Image>(trans, "nationIcon");
			_stars = UIUtil.FindComponent<Image>(trans, "stars");
			_starsRect = UIUtil.FindComponent<RectTransform>(trans, "stars");
			_frame = UIUtil.FindComponent<Image>(trans, "frame");
			_heroLevel = UIUtil.FindComponent<Text>(trans, "level");
			_selectedObj = UIUtil.FindComponent<Transform>(trans, "seletedIcon").gameObject;
		}

		public override void Refresh(LoopScrollBaseData data)
		{
			UIGoddessHeroItemData myData = (data as UIGoddessHeroItemLoopData).itemData;
			// There is no empty state here; every item needs a non-null heroInfo.
			HeroInfo info = myData.heroInfo;
			_heroIcon.sprite = UISpriteManager.Instance.GetSpriteByPath(info.HeroTemplate.IconPath);
			_frame.sprite = UIUtil.GetHeroRarityFrame(info.HeroTemplate.Rarity);
			_heroCountry.sprite = UISpriteManager.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(info.HeroTemplate.CountryType));
			_stars.sprite = info.HeroTemplate.StarImage;
			// Sizes the star strip to StarImageWidth, as the bag and add-hero views do.
			_starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, info.HeroTemplate.StarImageWidth);
			_heroLevel.text = info.UserData.Level.ToString();
			SetSelected(myData.isSelected);
		}

		public void SetSelected(bool isSelected)
        {
			_selectedObj.SetActive(isSelected);
		}
	}
}
