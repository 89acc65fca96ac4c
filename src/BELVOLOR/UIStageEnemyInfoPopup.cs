/*
 * Shows a popup with one boss's portrait, level, combat stats and up to three skills, all read
 * from the BossInfo passed in UIStageEnemyData. LoadContent finds the widgets under "bg" and
 * attaches a UIStageEnemySkillTip to each of three skill slots. Open sizes the background to the
 * boss's skill count, then RefreshUI fills the header, the stats and the skill slots. Tapping the
 * mask closes the window.
 */
using MMLib;
using UnityEngine;
using UnityEngine.EventSystems;
using MMLib.UI;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIStageEnemyData : UIBaseData
    {
        public BossInfo Boss;
    }

    [UIWindow("StageEnemyInfoPopup/StageEnemyInfoPopup", UIWindowType.Popup)]
    public class UIStageEnemyInfoPopup : UIBaseWindow
    {
        private GameObject _mask;
        private RectTransform _bg;

        private Image _headIcon;
        private Image _countryIcon;
        private Image _starIcon;
        private Text _level;
        private Text _heroName;

        private Text _hp;
        private Image _attackIcon;
        private Text _attack;
        private Text _phyDef;
        private Text _magRes;

        /// <summary>
        /// Three slots, matching the 3 in Open's height formula and the heroSkillTip1 to
        /// heroSkillTip3 children.
        /// </summary>
        private UIStageEnemySkillTip[] _skills = new UIStageEnemySkillTip[3];

        private UIStageEnemyData _uiData;

        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(_mask).OnClick = (go, data) =>
                {
                    DQWindowManager.Instance.CloseWindow<UIStageEnemyInfoPopup>();
                };
        }

        protected override void LoadContent()
        {
            _mask = UIUtil.FindComponent<Transform>(transform, "mask").gameObject;
            _bg = UIUtil.FindComponent<RectTransform>(transform, "bg");
            _headIcon = UIUtil.FindComponent<Image>(_bg, "heroHead/Icon");
            _countryIcon = UIUtil.FindComponent<Image>(_bg, "heroHead/countryIcon");
            _starIcon = UIUtil.FindComponent<Image>(_bg, "heroHead/stars");
            _level = UIUtil.FindComponent<Text>(_bg, "heroHead/lvlText");
            _heroName = UIUtil.FindComponent<Text>(_bg, "heroName");
            _attackIcon = UIUtil.FindComponent<Image>(_bg, "AttackBar/icon");
            _attack = UIUtil.FindComponent<Text>(_bg, "AttackBar/value");
            _hp = UIUtil.FindComponent<Text>(_bg, "HPBar/value");
            _phyDef = UIUtil.FindComponent<Text>(_bg, "PhyDefenseBar/value");
            _magRes = UIUtil.FindComponent<Text>(_bg, "MagicResBar/value");
            for (int i = 0; i < _skills.Length; ++i)
                _skills[i] = UIUtil.SetComponent<UIStageEnemySkillTip>(_bg, "heroSkillTip" + (i + 1));
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData = baseData as UIStageEnemyData;
            // Each skill fewer than three removes 230 from a base height of 933, while the width
            // stays 685. Three skills give 933, two give 703, one gives 473 and none gives 243.
            _bg.sizeDelta = new Vector2(685, 933 - (3 - _uiData.Boss.MySkillArray.Length) * 230);
            RefreshUI();
        }

        private void RefreshUI()
        {
            BossInfo bossInfo = _uiData.Boss;
            _headIcon.sprite = UISpriteManager.Instance.GetSpriteByPath(bossInfo.BossTemplate.IconPath);
            _heroName.text = bossInfo.BossTemplate.LocalName;
            _level.text = bossInfo.UserData.Level.ToString();
            _countryIcon.sprite = UISpriteManager.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(bossInfo.BossTemplate.CountryType));
            // The star image and its width both come from the display config for the boss
            // template's star value, keeping the sprite and its rect in step.
            HeroStarDisplayConfigData starData = HUSingleton<CommonConfig>.Instance.GetHeroStarDisplayConfig(bossInfo.BossTemplate.Star);
            _starIcon.sprite = UISpriteManager.Instance.GetSpriteByPath(starData.DisplayImagePath);
            _starIcon.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, starData.ImageLength);

            SetDetailAttri();
            SetSkillInfo();
        }

        private void SetDetailAttri()
        {
            _hp.text = _uiData.Boss.BossFightAttriInfo.SysMaxHP.ToString();
            _phyDef.text = _uiData.Boss.BossFightAttriInfo.SysArmour.ToString();
            _magRes.text = _uiData.Boss.BossFightAttriInfo.SysMagicResist.ToString();
            // A physical attacker shows icon "1_property_2" with physical attack. Every other
            // attack type shows "1_property_3" with magic attack.
            if (_uiData.Boss.BossTemplate.AttackType == AtkType.Phy)
            {
                _attackIcon.sprite = UISpriteManager.Instance.GetSprite("Common", "1_property_2");
                _attack.text = _uiData.Boss.BossFightAttriInfo.SysPhyAttack.ToString();
            }
            else
            {
                _attackIcon.sprite = UISpriteManager.Instance.GetSprite("Common", "1_property_3");
                _attack.text = _uiData.Boss.BossFightAttriInfo.SysMagicAttack.ToString();
            }
        }

        private void SetSkillInfo()
        {
            // Slots past the boss's skill count are hidden. With two skills, slots 0 and 1 are
            // filled and slot 2 is hidden.
            for (int i = 0; i < _skills.Length; ++i)
            {
                if (i >= _uiData.Boss.MySkillArray.Length)
                {
                    _skills[i].gameObject.SetActive(false);
                    continue;
                }
                _skills[i].gameObject.SetActive(true);
                _skills[i].RefreshUI(_uiData.Boss.MySkillArray[i]);
            }
        }
    }

    public class UIStageEnemySkillTip : DecorateMono
    {
        private Image _skillIcon;
        private Text _skillName;
        private Text _skillLevel;
        private Text _skillSummary;
        private Text _skillIntro;

        protected override void Initialize()
        {
            // Widget lookup runs from Initialize, so RefreshUI relies on Initialize having already
            // run.
            LoadContent();
        }

        private void LoadContent()
        {
            _skillIcon = UIUtil.FindComponent<Image>(transform, "skillTipIcon");
            _skillName = UIUtil.FindComponent<Text>(transform, "skillTipName");
            _skillLevel = UIUtil.FindComponent<Text>(transform, "skillTipLevel");
            _skillSummary = UIUtil.FindComponent<Text>(transform, "skillTipSummary");
            _skillIntro = UIUtil.FindComponent<Text>(transform, "skillTipIntroduction");
        }

        public void RefreshUI(SkillInfoTemplate skill)
        {
            _skillIcon.sprite = UISpriteManager.Instance.GetSpriteByPath(skill.SkillIconName);
            _skillName.text = skill.LocalName;
            _skillLevel.text = LocalizationHelper.FormatString("Local_CS_ZYY_1", skill.DisplayLevel);
            _skillIntro.text = skill.LocalDes;
            // A CD of 0 hides the summary line. Any other value is shown as CD divided by 1000, so
            // 3000 displays as 3.
            if (skill.CD == 0)
            {
                _skillSummary.gameObject.SetActive(false);
            }
            else
            {
                _skillSummary.gameObject.SetActive(true);
                _skillSummary.text = LocalizationHelper.FormatString("Local_CS_Hypnus_59", skill.CD / 1000);
            }
        }
    }
}
