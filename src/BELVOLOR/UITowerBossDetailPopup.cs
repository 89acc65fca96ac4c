/*
 * Shows a detail popup for one tower boss. LoadContent finds the child objects by path, and Init
 * turns their children into attribute and skill widgets and makes a click on the mask close the
 * popup. Open stores the passed data, and RefreshUI fills the icon, the name, four fight
 * attributes and one skill widget per boss skill.
 */
using UnityEngine;
using MMLib.UI;
using MMLib;
using UnityEngine.UI;

namespace BELVOLOR
{
	/// <summary>
	/// Open data for the popup; bossInfo is read on every refresh, so the opener must set it.
	/// </summary>
	public class UITowerBossDetailPopupData:UIBaseData {
		public SpeBossInfo bossInfo;
	}
	[UIWindow("TrainTowerWindow/TowerBossDetailPopup", UIWindowType.Popup, 0, false)]
	public class UITowerBossDetailPopup:UIBaseWindow
	{
		private Image _bossIcon;
		private Text _bossName;
		private Transform _attriListObj;
		private UIWarriorHeroAttriItem[] _attriList;
		private Transform _skillListObj;
		private UITowerBossSkillItem[] _skillList;
		private GameObject _mask;

		private UITowerBossDetailPopupData _uiData;

		/// <summary>
		/// Reads _attriListObj and _skillListObj, so LoadContent must already have filled them.
		/// </summary>
		protected override void Init ()
		{
			base.Init ();
			_attriList = UIUtil.SetComponentsInChildren<UIWarriorHeroAttriItem> (_attriListObj);
			_skillList = UIUtil.SetComponentsInChildren<UITowerBossSkillItem> (_skillListObj);
			UIEventListener.Get (_mask).OnClick = delegate(GameObject a, UnityEngine.EventSystems.PointerEventData b) {
				DQWindowManager.Instance.CloseWindow<UITowerBossDetailPopup>();
			};
		}

		protected override void LoadContent ()
		{
			_bossIcon = UIUtil.FindComponent<Image> (transform, "Bg/bossInfoPanel/bossItem/icon");
			_bossName = UIUtil.FindComponent<Text> (transform, "Bg/bossInfoPanel/bossName");
			_attriListObj = UIUtil.FindComponent<Transform> (transform, "Bg/bossInfoPanel/attriList");
			_skillListObj = UIUtil.FindComponent<Transform> (transform, "Bg/skillList");
			_mask = UIUtil.FindComponent<Transform> (transform, "mask").gameObject;
		}

		public override void Open (UIBaseData baseData)
		{
			base.Open (baseData);
			// A data object of any other type yields null here, so the opener must pass a
			// UITowerBossDetailPopupData.
			_uiData = baseData as UITowerBossDetailPopupData;
			RefreshUI ();
		}

		void RefreshUI ()
		{
			SpeBossInfo bossInfo = _uiData.bossInfo;
			_bossIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath (bossInfo.SpeBossTemplate.IconPath);
			_bossName.text = bossInfo.SpeBossTemplate.LocalName;
			SetAttrisUI ();
			SkillInfoTemplate[] skillArray = bossInfo.MySkillArray;
			// Needs at least as many skill widgets as the boss has skills; any widgets beyond that
			// are hidden.
			for (int i = 0; i < skillArray.Length; i++) {
				_skillList [i].gameObject.SetActive (true);
				_skillList [i].RefreshUI (skillArray [i]);
			}
			// For example, with three skills and five widgets, widgets 0 to 2 are filled and
			// shown, and 3 and 4 are hidden.
			for (int i = skillArray.Length; i < _skillList.Length; i++) {
				_skillList [i].gameObject.SetActive (false);
			}
		}

		/// <summary>
		/// Uses fixed slots 0 to 3, so the attribute list needs at least four widgets, in the order
		/// HP, magic attack, armour, magic resist.
		/// </summary>
		void SetAttrisUI ()
		{
			SpeBossFightAttriInfo fightAttri = _uiData.bossInfo.SpeBossFightAttriInfo;
			_attriList [0].RefreshUI (AttriType.血量, fightAttri.SysMaxHP);
			_attriList [1].RefreshUI (AttriType.魔法攻击, fightAttri.SysMagicAttack);
			_attriList [2].RefreshUI (AttriType.护甲, fightAttri.SysArmour);
			_attriList [3].RefreshUI (AttriType.魔抗, fightAttri.SysMagicResist);
		}
	}
}
