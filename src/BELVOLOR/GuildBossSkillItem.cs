/*
 * Shows one guild boss skill icon and opens a skill tooltip window when it is tapped. RefreshUI
 * initialises lazily, stores the skill and sets the icon sprite. The tap handler reads the stored
 * skill at click time, so the tip describes the skill given most recently.
 */
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
	internal class GuildBossSkillItem : MMLib.UI.DecorateMono
	{
        
        private bool isInit;
        private Image skillIcon;
        private Image skillFrame;
        
        private SkillInfoTemplate thisSkill;
        private void Init()
        {
	        LoadContent();
	        UIEventListener.Get(skillIcon.gameObject).OnClick = (a, b) =>
	        {
		        // The tip is built from the skill template as an unlocked skill with a zero
		        // position offset and an empty summary.
		        UITipWindowData tipData = new UITipWindowData();
		        tipData.tipType = TipType.SKILLTIP;          
		        tipData.isSetPos = true;
		        tipData.posDelt = new Vector3(0f, 0f, 0f);
		        SkillDetailData skillD = new SkillDetailData();
		        skillD.isLock = false;
		        skillD.skillCost = thisSkill.SkillCost;  
		        skillD.skillIconPath = thisSkill.SkillIconName;
		        skillD.skillIntroduction = thisSkill.LocalDes;
		        skillD.skillLevel = thisSkill.DisplayLevel;
		        skillD.skillName = thisSkill.LocalName;
		        skillD.skillSummary = "";
		        skillD.skillUnlockLevel = -100;
		        tipData.skillTipData = skillD;
		        DQWindowManager.Instance.OpenWindow<UITipWindow>(tipData);
	        };
	        isInit = true;
        }

        private void LoadContent()
        {
	        // The icon Image sits on the item's own transform, looked up with an empty path, and
	        // doubles as the tap target.
	        skillIcon = UIUtil.FindComponent<Image>(transform, "");
	        skillFrame = UIUtil.FindComponent<Image>(transform, "skillFrame");
        }

        public void RefreshUI(SkillInfoTemplate skill)
        {
	        if (!isInit)
	        {
		        Init();
	        }

	        thisSkill = skill;
	        skillIcon.sprite = MMLib.MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSpriteByPath(skill.SkillIconName);
        }
    }
}
