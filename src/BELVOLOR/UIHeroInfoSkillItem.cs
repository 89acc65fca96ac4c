/*
 * Skill icon cell in the hero info window's skill list. The first RefreshUI finds the icon and the
 * cost label. It also registers a click that opens a skill tip window at the icon's position,
 * offset 1.5 units along x, showing the data from the latest refresh. The cost badge is hidden
 * when the skill costs nothing.
 */
using MMLib;
using MMLib.UI;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine;

namespace BELVOLOR
{
    public class UIHeroInfoSkillItem : DecorateMono
    {
        private Image _skillIcon;
        private Transform _skillCostIcon;
        private Text _skillCostLabel;

        private bool _isInit;

        private SkillDetailData _skillData;

        void Initialize()
        {
            LoadContent();
            _isInit = true;

            UIEventListener.Get(_skillIcon.gameObject).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
            {
                UITipWindowData data=new UITipWindowData();
                data.tipType=TipType.SKILLTIP;
                data.isSetPos = true;
                data.btnPos=_skillIcon.transform.position;
                data.posDelt=new Vector3(1.5f,0,0);
                data.skillTipData=_skillData;
                DQWindowManager.Instance.OpenWindow<UITipWindow>(data);
            };
        }

        void LoadContent()
        {
            _skillIcon = UIUtil.FindComponent<Image>(transform, "skillIcon");
            _skillCostIcon = UIUtil.FindComponent<Transform>(transform, "skillCastIcon");
            _skillCostLabel = UIUtil.FindComponent<Text>(transform, "skillCastIcon/skillCastLabel");
        }

        public void RefreshUI(SkillDetailData skillData)
        {
            if(!_isInit)
            {
                Initialize();
            }

            // Stored before drawing because the click handler reads this field when clicked, so
            // the tip shows the most recently refreshed skill.
            _skillData = skillData;

            _skillIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(skillData.skillIconPath);

            // A cost of 0 hides the badge and returns early, so the label keeps its previous text.
            // A cost of 3 shows the badge with "3".
            if(skillData.skillCost==0)
            {
                _skillCostIcon.gameObject.SetActive(false);
                return;
            }

            _skillCostIcon.gameObject.SetActive(true);
            _skillCostLabel.text=skillData.skillCost.ToString();
        }
    }
}
