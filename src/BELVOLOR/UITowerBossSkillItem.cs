/*
 * Shows one skill row in the boss detail popup. RefreshUI finds its child widgets on first use,
 * then fills the icon, name, level text and description from a skill template.
 */
using UnityEngine;
using MMLib.UI;
using MMLib;
using UnityEngine.UI;

namespace BELVOLOR
{
	public class UITowerBossSkillItem : DecorateMono
	{
		private Image _skillIcon;
		private Text _skillName;
		private Text _skillLevel;
		private Text _skillDes;
		private bool _isInit;

		void Init ()
		{
			LoadContent ();
			_isInit = true;
		}

		void LoadContent ()
		{
			_skillIcon = UIUtil.FindComponent<Image> (transform, "skillIcon/");
			_skillName = UIUtil.FindComponent<Text> (transform, "skillName");
			_skillLevel = UIUtil.FindComponent<Text> (transform, "skillLevel");
			_skillDes = UIUtil.FindComponent<Text> (transform, "skillDes");
		}

		public void RefreshUI (SkillInfoTemplate skillTemp)
		{
			if (!_isInit) {
				Init ();
			}
			_skillIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath (skillTemp.SkillIconName);
			_skillName.text = skillTemp.LocalName;
			// DisplayLevel is inserted into the localized format under key Local_CS_ZYY_1.
			_skillLevel.text = LocalizationHelper.FormatString("Local_CS_ZYY_1", skillTemp.DisplayLevel);
			_skillDes.text = skillTemp.LocalDes;
		}
	}
}
