/*
 * Shows one skill slot, with an icon, a level badge and a cost badge, and opens a skill tip window
 * when the icon is clicked. Either RefreshSkillUI overload runs Initialize on its first call.
 * Initialize finds the children and installs the click handler. Both overloads store a
 * SkillDetailData in _skillData, which the handler passes to the tip. The first overload takes
 * prepared data and an unlocked flag that toggles the level badge and a gray material. The second
 * builds the data from a SkillInfoTemplate.
 */
using UnityEngine;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    public class UISkillItem : DecorateMono
    {
        private Image _skillIcon;
        private Text _skillLevel;
        private GameObject _skillLevelBg;
        private Transform _skillCostIcon;
        private Text _skillCostLabel;

        private bool _isInit;

        private SkillDetailData _skillData;

        void Initialize()
        {
            LoadContent();
            _isInit = true;

            // The handler reads _skillData when the click happens, so the tip always reflects the
            // latest refresh.
            UIEventListener.Get(_skillIcon.gameObject).OnClick = (a, b) =>
            {
                UITipWindowData window = new UITipWindowData();
                window.tipType = TipType.SKILLTIP;
                window.isSetPos = true;

                window.posDelt = new Vector3(0, 0, 0);
                window.skillTipData = _skillData;

                DQWindowManager.Instance.OpenWindow<UITipWindow>(window);
            };
        }
        void LoadContent()
        {
            _skillIcon = UIUtil.FindComponent<Image>(transform, "skillIcon");
            _skillLevelBg = UIUtil.FindComponent<Transform>(transform, "skillLevel").gameObject;
            _skillLevel = UIUtil.FindComponent<Text>(transform, "skillLevel/skillLevelValue");
            _skillCostIcon = UIUtil.FindComponent<Transform>(transform, "skillCastIcon");
            _skillCostLabel = UIUtil.FindComponent<Text>(transform, "skillCastIcon/skillCastLabel");
        }

        public void RefreshSkillUI(SkillDetailData skillData, bool isUnlocked)
        {
            if (!_isInit)
            {
                Initialize();
            }

            _skillData = skillData;

            _skillIcon.sprite = UISpriteManager.Instance.GetSpriteByPath(skillData.skillIconPath);
            if (isUnlocked)
            {
                _skillLevel.text = skillData.skillLevel.ToString();
                _skillLevelBg.SetActive(true);

                // Clearing the material removes any gray look that an earlier locked refresh left
                // on this reused slot.
                _skillIcon.material = null;
            }
            else
            {
                _skillLevelBg.SetActive(false);

                _skillIcon.material = GetGrayMat();
            }


            // A cost of 0 hides the cost badge entirely rather than showing "0".
            if (_skillData.skillCost == 0)
            {
                _skillCostIcon.gameObject.SetActive(false);
            }
            else
            {
                _skillCostIcon.gameObject.SetActive(true);
                _skillCostLabel.text = _skillData.skillCost.ToString();
            }
        }
        public void RefreshSkillUI(SkillInfoTemplate skillTemplate)
        {
            if (!_isInit)
            {
                Initialize();
            }

            // Builds a new data object on each call rather than changing the previous one.
            _skillData = new SkillDetailData();
            _skillData.skillName = skillTemplate.LocalName;
            _skillData.skillLevel = skillTemplate.DisplayLevel;
            _skillData.skillIconPath = skillTemplate.SkillIconName;
            _skillData.skillSummary = "";
            _skillData.skillIntroduction = skillTemplate.LocalDes;
            _skillData.skillCost = skillTemplate.SkillCost;
            // -100 is the marker UISkillTip reads as "show no unlock text". isLock keeps its
            // default of false.
            _skillData.skillUnlockLevel = -100;


            _skillIcon.sprite = UISpriteManager.Instance.GetSpriteByPath(skillTemplate.SkillIconName);
            // This overload leaves the level badge visibility and the icon material as they were.
            _skillLevel.text = skillTemplate.DisplayLevel.ToString();


            if (_skillData.skillCost == 0)
            {
                _skillCostIcon.gameObject.SetActive(false);
            }
            else
            {
                _skillCostIcon.gameObject.SetActive(true);
                _skillCostLabel.text = _skillData.skillCost.ToString();
            }
        }

        private Material _grayMat;

        /// <summary>
        /// Loads the gray material on first use and caches it on this component for later calls.
        /// </summary>
        private Material GetGrayMat()
        {
            if (_grayMat == null)
            {
                _grayMat = ResourceManager.Instance.Load<Material>("Assets/Contents/Mat/MatGrayImage.mat", EUnloadResType.PERMANENT, 300);
            }

            return _grayMat;
        }
    }

    /// <summary>
    /// Plain data shared by the skill slot and the skill tip. When isLock is false,
    /// skillUnlockLevel also carries the markers -1 and -100, which UISkillTip maps to special
    /// texts.
    /// </summary>
    public class SkillDetailData
    {
        public string skillIconPath;
        public string skillName;
        public int skillLevel;
        public string skillSummary;
        public string skillIntroduction;
        public int skillUnlockLevel = 0;
        public int skillCost;
        public bool isLock = false;
    }
}
