/*
 * Skill icon that opens a skill tip window on click. RefreshUI stores the SkillInfoTemplate and
 * loads its icon. The click handler, wired once in Init, copies that template's icon, level, name,
 * description and cost into the tip data, with the lock flag off.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    public class UIWarriorSkillItem : DecorateMono
    {
        private void Init()
        {
            this.LoadContent();
            UIEventListener.Get(this._skillIcon.gameObject).OnClick = delegate(GameObject a, PointerEventData b)
            {
                UITipWindowData uitipWindowData = new UITipWindowData();
                uitipWindowData.tipType = TipType.SKILLTIP;
                SkillInfoTemplate skillInfoTemplate = this.thisSkillInfo;
                SkillDetailData skillDetailData = new SkillDetailData();
                skillDetailData.skillIconPath = skillInfoTemplate.SkillIconName;
                skillDetailData.skillLevel = skillInfoTemplate.DisplayLevel;
                skillDetailData.skillName = skillInfoTemplate.LocalName;
                skillDetailData.skillIntroduction = skillInfoTemplate.LocalDes;
                skillDetailData.skillCost = skillInfoTemplate.SkillCost;
                skillDetailData.isLock = false;
                uitipWindowData.skillTipData = skillDetailData;
                DQWindowManager.Instance.OpenWindow<UITipWindow>(uitipWindowData);
            };
            this._isInit = true;
        }

        private void LoadContent()
        {
            this._skillIcon = UIUtil.FindComponent<Image>(base.transform, "skillIcon", -1);
        }

        /// <summary>
        /// The handler reads thisSkillInfo at click time, so the tip always shows the template from
        /// the last RefreshUI.
        /// </summary>
        public void RefreshUI(SkillInfoTemplate info)
        {
            if (!this._isInit)
            {
                this.Init();
            }
            this.thisSkillInfo = info;
            this._skillIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(info.SkillIconName);
        }

        private Image _skillIcon;

        private bool _isInit;

        private SkillInfoTemplate thisSkillInfo;
    }
}
