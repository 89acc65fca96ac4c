/*
 * Shows one hero as a row of a recycled scroll list, where the player picks a hero to add to a
 * selection. ReloadContent finds the child widgets once, InitButtonEvents wires press, release and
 * click on the hero icon, and Refresh fills the widgets from a UISelectResolveHeroItemLoopData. A
 * click on a hero that is neither chosen, locked nor in any team broadcasts a
 * ChooseResolveHeroEventArgs carrying that hero; otherwise it shows a message or does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

using MMLib;
using MMLib.UI;


namespace BELVOLOR
{
	/// <summary>
	/// Per-row data: the hero and whether it is already chosen. Refresh and the click handler cast
	/// the base data back to this type.
	/// </summary>
	public class UISelectResolveHeroItemLoopData : LoopScrollBaseData
	{
		public HeroInfo HeroData;

		public bool IsChosen;

		public UISelectResolveHeroItemLoopData(HeroInfo heroData, bool ic)
		{
			this.HeroData = heroData;

			this.IsChosen = ic;
		}
	}

	public class SelectResolveHeroItemUI : LoopMonoBase
	{
		#region Properties

		public static SelectResolveHeroItemUI Intance = new SelectResolveHeroItemUI();
		#endregion

		#region Public methods

		/// <summary>
		/// The handlers capture the array and index and read data[index] only when clicked, so they
		/// see whatever entry sits there at that moment.
		/// </summary>
		public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
		{
			// Press and release are passed to the nearest UIButtonBounce above the icon, which
			// drives the bounce effect.
			UIEventListener.Get(_icon.gameObject).OnDown = (GameObject obj, UnityEngine.EventSystems.PointerEventData pData) =>
			{
				obj.transform.GetComponentInParent<UIButtonBounce>().OnDown();
			};
			UIEventListener.Get(_icon.gameObject).OnUp = (GameObject obj, UnityEngine.EventSystems.PointerEventData pData) =>
			{
				obj.transform.GetComponentInParent<UIButtonBounce>().OnUp();
			};

			// The checks run in order and the first match returns, so a chosen hero is ignored
			// silently and a locked one gives only the popup event.
			UIEventListener.Get(_icon.gameObject).OnClick = (a, b) =>
			{
				if((data[index] as UISelectResolveHeroItemLoopData).IsChosen)
					return;

				if((data[index] as UISelectResolveHeroItemLoopData).HeroData.UserData.IsLocked)
				{
					
					MMMessageSystem.Instance.CastEvent(6,"TextPopup");
					return;
				}

				if((data[index] as UISelectResolveHeroItemLoopData).HeroData.CheckIsInTeam(TeamPosType.ATTACK))
				{
					UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_67"));
					return;
				}

				if((data[index] as UISelectResolveHeroItemLoopData).HeroData.CheckIsInTeam(TeamPosType.ARENA))
				{
					UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_68"));
					return;
				}

				if((data[index] as UISelectResolveHeroItemLoopData).HeroData.CheckIsInTeam(TeamPosType.GUILD))
				{
					UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_216"));
					return;
				}

				// Catches any team the three explicit checks above missed, reusing the arena
				// message.
				if((data[index] as UISelectResolveHeroItemLoopData).HeroData.UserData.IsInAnyTeam)
				{
					UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_68"));
					return;
				}

				// Reached only when no check matched; listeners receive the selected hero in the
				// event.
				MMMessageSystem.Instance.CastEvent(this,new ChooseResolveHeroEventArgs(14,(data[index] as UISelectResolveHeroItemLoopData).HeroData));
			};
		}

		/// <summary>
		/// Must run before Refresh and InitButtonEvents, which use the widgets found here.
		/// </summary>
		public override void ReloadContent(Transform trans)
		{
			_mask = UIUtil.FindComponent<Transform>(trans,"mask").gameObject;

			_icon = UIUtil.FindComponent<Image>(trans,"heroIcon");

			_heroName = UIUtil.FindComponent<Text>(trans,"heroName");

			_heroLevel = UIUtil.FindComponent<StyleText>(trans,"lvlBg/lvlText");

			_nationIcon = UIUtil.FindComponent<Image>(trans,"nationIcon");

			_frame = UIUtil.FindComponent<Image>(trans,"frame");

			_chosenTag = UIUtil.FindComponent<Image>(trans,"mask/chosenTag");

			_lockTag = UIUtil.FindComponent<Image>(trans,"mask/lockTag");

			_starsRect = UIUtil.FindComponent<RectTransform>(trans,"stars");

			_stars = UIUtil.FindComponent<Image>(trans,"stars");
		}

		public override void Refresh(LoopScrollBaseData data)
		{
			var heroData = data as UISelectResolveHeroItemLoopData;
			_icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(heroData.HeroData.HeroTemplate.IconPath);
			_frame.sprite = UIUtil.GetHeroRarityFrame(heroData.HeroData.HeroTemplate.Rarity);
			_heroName.text = heroData.HeroData.HeroTemplate.LocalTitle;
			_heroLevel.text = heroData.HeroData.UserData.Level.ToString();
			_heroLevel.FontColorStyle = heroData.HeroData.UserData.IsResonance ? StyleText.ColorStyle.WhiteBlue : StyleText.ColorStyle.White;
			_heroLevel.UpdateColor();
			_heroLevel.UpdateSize();
			_nationIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero",UIUtil.GetColoredNationIconSpriteNameByHeroNation(heroData.HeroData.HeroTemplate.CountryType));

			// Rows are reused for other heroes, so the overlay is reset before it is shown again.
			_mask.gameObject.SetActive(false);

			if(heroData.IsChosen)
			{
				_mask.gameObject.SetActive(true);
				_lockTag.gameObject.SetActive(false);
				_chosenTag.gameObject.SetActive(true);
			}

			// Runs after the chosen branch, so a hero that is both chosen and locked ends with the
			// lock tag visible and the chosen tag hidden.
			if(heroData.HeroData.IsLocked)
			{
				MMLogger.Log(heroData.HeroData.UserData.IsLocked.ToString() + ">????" + heroData.HeroData.UserData.IsInAnyTeam.ToString());
				_mask.gameObject.SetActive(true);
				_lockTag.gameObject.SetActive(true);
				_chosenTag.gameObject.SetActive(false);
			}



			_stars.sprite = heroData.HeroData.HeroTemplate.StarImage;
			// The strip width comes from the template together with the star sprite.
			_starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal,heroData.HeroData.HeroTemplate.StarImageWidth);
		}

		#endregion

		#region Internal methods
		#endregion

		#region Private fields
		GameObject _mask;

		Image _icon;

		Text _heroName;

		StyleText _heroLevel;

		Image _nationIcon;

		Image _chosenTag;

		Image _lockTag;

		RectTransform _starsRect;

		Image _stars;

		Image _frame;

		#endregion

		#region Monobehaviors
		#endregion
	}

}
