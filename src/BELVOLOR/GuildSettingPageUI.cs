/*
 * Drives the guild settings page. RefreshUI loads a guild's current name, icon, entry type,
 * required power and description into the widgets, and the page's handlers edit pending values
 * kept in fields until save. The first RefreshUI call looks up the widgets and binds the handlers
 * once, so RefreshUI must run before any other use of the page. SetIcon lets other code change the
 * pending icon and its preview. Saving checks the description for forbidden words, stores the
 * pending settings and the description on the GS2CSHandler blackboard, and then sends
 * ReqChangeGuildSetting.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
	public class GuildSettingPageUI : DecorateMono
    {
		private Image closeButton	;
		private Text nameLabel;
		private Button chooseIconButton;
		private Image guildIcon;
		private Image acceptAll;
		private Image checkMarkAll;
		private Image refuseAll;
		private Image checkMarkNone;
		private Image needPower;
		private Image checkMarkNeedPower;
		private InputField  needPowerInput;
		private InputField guildDesInput;
		private Button saveUploadButton;


		/// <summary>
		/// Pending entry type and icon, set by RefreshUI and changed by the toggles and by SetIcon;
		/// they are sent only on save.
		/// </summary>
		private int currentEnterType;
		private int currentIconID;

		private GuildShowData thisGuildData;

		/// <summary>
		/// Set by init so that widget lookup and handler binding happen only on the first
		/// RefreshUI.
		/// </summary>
		private bool _isInit;

		private void init()
		{
			LoadContent();
			_isInit = true;
			
			UIEventListener.Get(closeButton.gameObject).OnClick = delegate(GameObject a, PointerEventData b)
			{
				gameObject.SetActive(false);

			};
			
			UIEventListener.Get(chooseIconButton.gameObject).OnClick = delegate(GameObject a, PointerEventData b)
			{
				var thisData = new UIGuildIconChoosePopupData();
				// Opens the icon choice popup; the pending icon on this page changes through
				// SetIcon.
				DQWindowManager.Instance.OpenWindow<UIGuildIconChoosePopup>(null);
			};
			
			
			// The three entry options act as radio buttons: a click on the option already selected
			// returns early; otherwise only its check mark is shown and currentEnterType follows
			// it.
			UIEventListener.Get(acceptAll.gameObject).OnClick = delegate(GameObject a, PointerEventData b)
			{

				if (currentEnterType == (int)GuildEnterTypeEnum.AcceptAll)
				{
					return;
				}
				
				checkMarkAll.gameObject.SetActive(true);
				checkMarkNone.gameObject.SetActive(false);
				checkMarkNeedPower.gameObject.SetActive(false);
				currentEnterType = (int)GuildEnterTypeEnum.AcceptAll;
				
			};
			
			UIEventListener.Get(refuseAll.gameObject).OnClick = delegate(GameObject a, PointerEventData b)
			{

				if (currentEnterType == (int)GuildEnterTypeEnum.RefuseAll)
				{
					return;
				}
				
				checkMarkAll.gameObject.SetActive(false);
				checkMarkNone.gameObject.SetActive(true);
				checkMarkNeedPower.gameObject.SetActive(false);
				currentEnterType = (int)GuildEnterTypeEnum.RefuseAll;
			};
			
			
			UIEventListener.Get(needPower.gameObject).OnClick = delegate(GameObject a, PointerEventData b)
			{

				if (currentEnterType == (int)GuildEnterTypeEnum.NeedPower)
				{
					return;
				}
				
				checkMarkAll.gameObject.SetActive(false);
				checkMarkNone.gameObject.SetActive(false);
				checkMarkNeedPower.gameObject.SetActive(true);
				currentEnterType = (int)GuildEnterTypeEnum.NeedPower;
			};

			UIEventListener.Get(saveUploadButton.gameObject).OnClick = delegate(GameObject a, PointerEventData b)
			{
				// Builds the expected result from the loaded guild's name and ID plus the pending
				// values, for storing on the blackboard.
				var temp = new GuildShowData();
				temp.GuildName = thisGuildData.GuildName;
				temp.GuildID = thisGuildData.GuildID;
				temp.GuildIconID = currentIconID;
				temp.GuildEnterType = (GuildEnterTypeEnum) currentEnterType;
				// int.Parse throws FormatException on empty or non-numeric text; the same text is
				// parsed again for the request below.
				temp.GuildNeedPower = int.Parse(needPowerInput.text);

				// The forbidden-word check returns before any blackboard write or request, so a
				// rejected description changes nothing.
				if (UserNameManager.Instance.IsNameContainForbiddenWord(guildDesInput.text))
				{
					UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_102"));
					return;
				}

				// Both blackboard entries are written before the request is sent.
				GS2CSHandler.BlackBoard.WriteInfo("WaitingGuildChangeSetting", temp);
				GS2CSHandler.BlackBoard.WriteInfo("WaitingGuildChangeDes", guildDesInput.text);
				CS2GSHandler.ReqChangeGuildSetting((int)(thisGuildData.GuildID), currentIconID, currentEnterType, int.Parse(needPowerInput.text), guildDesInput.text);
			};
		}

		/// <summary>
		/// Changes only the pending icon and its preview; nothing is sent until save.
		/// </summary>
		public void SetIcon(int id)
		{
			currentIconID = id;
			guildIcon.sprite = UIUtil.GetGuildIconSprite(id);
		}

		private void HandleUI2UIMessage(object sender, MMLib.MMMessageEventArgs e)
		{
			var type = e.MsgId;
		}

		private void LoadContent()
		{
			closeButton = UIUtil.FindComponent<Image>(transform, "bg2/closeBtn2");
			nameLabel = UIUtil.FindComponent<Text>(transform, "bg2/bg/nameBar/nameLabel");
			chooseIconButton = UIUtil.FindComponent<Button>(transform, "bg2/bg/iconBar/changeIconButton");
			guildIcon = UIUtil.FindComponent<Image>(transform, "bg2/bg/iconBar/guildIcon");
			acceptAll = UIUtil.FindComponent<Image>(transform, "bg2/bg/enterBar/acceptAll");
			checkMarkAll = UIUtil.FindComponent<Image>(transform, "bg2/bg/enterBar/acceptAll/CheckmarkAll");
			refuseAll = UIUtil.FindComponent<Image>(transform, "bg2/bg/enterBar/refuseAll");
			checkMarkNone = UIUtil.FindComponent<Image>(transform, "bg2/bg/enterBar/refuseAll/CheckmarkNone");
			needPower = UIUtil.FindComponent<Image>(transform, "bg2/bg/enterBar/needPower");
			checkMarkNeedPower = UIUtil.FindComponent<Image>(transform, "bg2/bg/enterBar/needPower/CheckmarkNeedPower");
			needPowerInput = UIUtil.FindComponent<InputField>(transform, "bg2/bg/enterBar/needPower/needPowerInput");
			guildDesInput = UIUtil.FindComponent<InputField>(transform, "bg2/bg/desBar/desInput");
			saveUploadButton = UIUtil.FindComponent<Button>(transform, "bg2/uploadButton");
			
		}

		/// <summary>
		/// Resets every widget from showData, so any edits not yet saved are dropped on each call.
		/// </summary>
		public void RefreshUI(GuildShowData showData,string des)
		{
			
			if (_isInit == false)
			{
				init();
			}
			
			thisGuildData = showData;
			currentEnterType = (int) thisGuildData.GuildEnterType;
			nameLabel.text = thisGuildData.GuildName;
			guildIcon.sprite = UIUtil.GetGuildIconSprite(thisGuildData.GuildIconID);
			currentIconID = thisGuildData.GuildIconID;
			// The input defaults to 50000 and is overwritten only in the need-power branch below.
			needPowerInput.text = 50000.ToString();

			checkMarkAll.gameObject.SetActive(false);
			checkMarkNone.gameObject.SetActive(false);
			checkMarkNeedPower.gameObject.SetActive(false);

			guildDesInput.text = des;
			
			if (currentEnterType == (int) GuildEnterTypeEnum.AcceptAll)
			{
				checkMarkAll.gameObject.SetActive(true);
			}
			else  if (currentEnterType == (int) GuildEnterTypeEnum.RefuseAll)
			{
				checkMarkNone.gameObject.SetActive(true);
			}
			else
			{
				checkMarkNeedPower.gameObject.SetActive(true);
				needPowerInput.text = (thisGuildData.GuildNeedPower * 10000).ToString();
			}
		}

		public void Animate()
		{
			// Needs a UITweenAnimationController on the same object; without one, GetComponent
			// returns null and this call throws.
			gameObject.GetComponent<UITweenAnimationController>().
				PlayTweenAnimation((int) UITweenAnimationController.TweenType.Cover);
		}
	}
}
