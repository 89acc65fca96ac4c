/*
 * Shows one level option. SetOptionData puts the config's level into a localized label, and
 * RefreshIcon swaps the background between a selected and an unselected sprite.
 */
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using MMLib;

namespace BELVOLOR
{
	public class UITrainLevelOption : DecorateMono
	{
		private Text _level;
		private Image _bg;

		private TrainingHeroConfig _optionData;

		/// <summary>
		/// The background is the Image on this same object, and the label is the child named Text.
		/// </summary>
		protected override void Initialize()
		{
			_bg = GetComponent<Image>();
			_level = UIUtil.FindComponent<Text>(transform, "Text");
		}

		public void SetOptionData(TrainingHeroConfig optionData)
		{
			_optionData = optionData;
			_level.text = MMLib.LocalizationHelper.FormatString("Local_CS_Hypnus_22", _optionData.Level.ToString());
		}

		public void RefreshIcon(bool isSelect)
		{
			_bg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", isSelect ? "1_8_4_2" : "1_8_4_1");
		}
	}
}
