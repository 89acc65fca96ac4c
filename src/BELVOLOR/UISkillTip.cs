/*
 * Fills a skill tip panel from a SkillDetailData. RefreshUI finds the child icon and texts on its
 * first call and stores the data. It then calls RefreshSkillTipUI, which writes the name, level,
 * summary, introduction and unlock line. RefreshSkillTipUI uses both the found components and the
 * stored data, so RefreshUI has to have run first.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    public class UISkillTip : DecorateMono
    {
        private Image _skillTipIcon;
        private Text _skillTipName;
        private Text _skillTipLevel;
        private Text _skillTipSummary;
        private Text _skillTipIntroduction;
        private Text _unlockCondition;

        private bool _isInit;

        public void init()
        {
            LoadContent();
            _isInit = true;
        }
        protected void LoadContent()
        {
            _skillTipIcon = UIUtil.FindComponent<Image>(transform, "skillTipIcon");
            _skillTipName = UIUtil.FindComponent<Text>(transform, "skillTipName");
            _skillTipLevel = UIUtil.FindComponent<Text>(transform, "skillTipLevel");
            _skillTipSummary = UIUtil.FindComponent<Text>(transform, "skillTipSummary");
            _skillTipIntroduction = UIUtil.FindComponent<Text>(transform, "skillTipIntroduction");
            _unlockCondition = UIUtil.FindComponent<Text>(transform, "unlockCondition");
        }
            
        /// <summary>
        /// 是否是升级技能展示
        /// </summary>
        public void RefreshUI(SkillDetailData data, bool isUpRanked)
        {
            if (!_isInit)
            {
                init();
            }

            _skillDetailData = data;
            RefreshSkillTipUI(isUpRanked);
        }

        public void RefreshSkillTipUI(bool isUpRanked)
        {
            // The unlock line is visible only for the up-rank display, but its text is still set
            // below in every case.
            _unlockCondition.gameObject.SetActive(isUpRanked);
            _skillTipIcon.sprite = UISpriteManager.Instance.GetSpriteByPath(_skillDetailData.skillIconPath);
            _skillTipName.text = _skillDetailData.skillName;
            _skillTipLevel.text = LocalizationHelper.FormatString("Local_CS_ZYY_1", _skillDetailData.skillLevel);
            _skillTipSummary.text = _skillDetailData.skillSummary;
            _skillTipIntroduction.text = _skillDetailData.skillIntroduction;
            // When locked, the unlock level is formatted into one message. When unlocked, -1 picks
            // a fixed message and -100 (set by UISkillItem's template overload) gives empty text.
            // Any other value is formatted as a level, for example 5.
            if (_skillDetailData.isLock)
            {
                _unlockCondition.text = LocalizationHelper.FormatString("Local_CS_ZYY_2", _skillDetailData.skillUnlockLevel);
            }
            else
            {
                if (_skillDetailData.skillUnlockLevel == -1)
                {
                    _unlockCondition.text = LocalizationHelper.FormatString("Local_CS_ZYY_42"); 
                }
                else if (_skillDetailData.skillUnlockLevel == -100)
                {
                    _unlockCondition.text = "";
                }
                else
                {
                    _unlockCondition.text = LocalizationHelper.FormatString("Local_CS_ZYY_43", _skillDetailData.skillUnlockLevel);
                }
                
            }
        }

        /// <summary>
        /// Starts as an empty default object, which each RefreshUI call replaces.
        /// </summary>
        private SkillDetailData _skillDetailData = new SkillDetailData();
    }
}
