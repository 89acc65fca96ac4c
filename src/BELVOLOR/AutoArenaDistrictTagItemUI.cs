/*
 * Shows one district tab for the auto arena, sets its label from the district name and switches
 * its background sprite between the chosen and unchosen states. A click broadcasts the district id
 * as a UI-to-UI message. Setup happens lazily on the first RefreshUI or SetChosenState call.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
	/// <summary>
	/// Message argument carrying the selected district id, sent on the UI2UI channel.
	/// </summary>
	public class SelectAutoArenaDistrictEventArgs : MMMessageEventArgs
	{
		public int DistrictID;
		
		public SelectAutoArenaDistrictEventArgs(int msgId,int DisID)
			: base(msgId, MMLib.Constants.UI2UI)
		{
			DistrictID = DisID;
		}
	}
	public class AutoArenaDistrictTagItemUI :DecorateMono
	{
		private bool _isInit = false;

		private Image bg;
		private Text label;
		
		private AutoArenaDistrictData thisData;

		/// <summary>
		/// Caches the widgets before wiring the click, since the handler needs bg; the handler
		/// reads thisData at click time, so it sends whatever district RefreshUI stored last.
		/// </summary>
		private void Init()
		{
			LoadContent();
			UIEventListener.Get(bg.gameObject).OnClick = (bt, sender) =>
			{
				MMMessageSystem.Instance.CastEvent(this, new SelectAutoArenaDistrictEventArgs((int)LocalMessage.AUTO_ARENA_SELECT_DISTRICT, thisData.DistrictID));
			};
			_isInit = true;
		}

		private void LoadContent()
		{
			bg = UIUtil.FindComponent<Image>(transform, "");
			label = UIUtil.FindComponent<Text>(transform, "text");
		}
		
		public void RefreshUI(AutoArenaDistrictData data)
		{
			if(!_isInit)Init();
			
			thisData = data;
			
			// The district name is passed through FormatString as a localization key.
			label.text   = LocalizationHelper.FormatString(data.DistrictName);
		}

		/// <summary>
		/// Only the background sprite changes; the label is left as RefreshUI set it.
		/// </summary>
		public void SetChosenState(bool isChosen)
		{
			if(!_isInit)Init();
			
			if (isChosen)
			{
				bg.sprite = UISpriteManager.Instance.GetSprite("Common", "1_8_5_2");
			}else
			{
				bg.sprite = UISpriteManager.Instance.GetSprite("Common", "1_8_5_1");
			}
		}
	}
}
