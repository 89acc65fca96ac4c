/*
 * Shows the fight result detail popup, a table of per-hero damage or heal totals for both teams,
 * with two tabs to switch between them. Open stores the FightResultDetailPopupData, computes its
 * maxima with AnalyseMaxData and draws the current tab. The tab handlers flip IsOnDamagePage and
 * redraw, and each visible row is a FightResultDetailLineUI filled with its side's tag and the
 * matching maximum.
 */
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MMLib;

namespace BELVOLOR
{     
    [UIWindow("FightResultDetailPopup/FightResultDetailPopup", UIWindowType.Popup)]
    public class UIFightResultDetailPopup : UIBaseWindow
    {
        Button _closeButton;
        Button _DamageTag;
        Button _HealTag;
        Transform _DataPart;

        FightResultDetailLineUI[] detailLines;

        FightResultDetailPopupData _uiData;

        protected override void LoadContent()
        {
            _closeButton = UIUtil.FindComponent<Button>(transform, "bg/closeButton");
            _DamageTag = UIUtil.FindComponent<Button>(transform, "bg/DamageTag");
            _HealTag = UIUtil.FindComponent<Button>(transform, "bg/HealTag");
            _DataPart = UIUtil.FindComponent<Transform>(transform, "bg/DataPart");
            // Row components under DataPart in child order; rows 0 to 4 are for the player's team
            // and rows from index 5 for the enemy team.
            detailLines = UIUtil.SetComponentsInChildren<FightResultDetailLineUI>(_DataPart);
        }

        protected override void Init()
        {
            // do not forget call base class Init method
            base.Init();
            UIEventListener.Get(_closeButton.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                DQWindowManager.Instance.CloseWindow<UIFightResultDetailPopup>();
            };
            UIEventListener.Get(_DamageTag.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                // Clicking the tab that is already active does nothing; only a real switch
                // redraws.
                if (_uiData.IsOnDamagePage)
                    return;
                else
                    _uiData.IsOnDamagePage = true;
                RefreshWindowUI();
            };
            UIEventListener.Get(_HealTag.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                if (!_uiData.IsOnDamagePage)
                    return;
                else
                    _uiData.IsOnDamagePage = false;
                RefreshWindowUI();
            };
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData = baseData as FightResultDetailPopupData;
            // Maxima are computed before the first draw, because every row scales its bar by them.
            _uiData.AnalyseMaxData();
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1);
            RefreshWindowUI();
        }

        /// <summary>
        /// The two branches differ only in which tab gets which sprite, the isDamage flag and which
        /// maximum is passed.
        /// </summary>
        void RefreshWindowUI()
        {
            if (_uiData.IsOnDamagePage)
            {
                _HealTag.image.sprite = MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSprite("Common", "1_8_5_1");
                _DamageTag.image.sprite = MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSprite("Common", "1_8_5_2");
                // All rows are hidden first so rows left over from a larger team do not stay
                // visible.
                for (int i = 0; i < detailLines.Length; i++)
                {
                    detailLines[i].gameObject.SetActive(false);
                }
                for (int j = 0; j < _uiData.MyTeamData.Count; j++)
                {
                    detailLines[j].gameObject.SetActive(true);
                    detailLines[j].RefreshUI(_uiData.MyTag, _uiData.MyTeamData[j], true, _uiData.MaxDamage);
                }
                // Enemy rows start at index 5 whatever the size of the player's team: with 3
                // allies and 4 enemies, rows 0-2 and 5-8 are shown and rows 3-4 stay hidden.
                for (int k = 5; k < 5 + _uiData.EnemyTeamData.Count; k++)
                {
                    detailLines[k].gameObject.SetActive(true);
                    detailLines[k].RefreshUI(_uiData.EnemyTag, _uiData.EnemyTeamData[k - 5], true, _uiData.MaxDamage);
                }
            }
            else
            {
                _HealTag.image.sprite = MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSprite("Common", "1_8_5_2");
                _DamageTag.image.sprite = MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSprite("Common", "1_8_5_1");
                for (int i = 0; i < detailLines.Length; i++)
                {
                    detailLines[i].gameObject.SetActive(false);
                }
                for (int j = 0; j < _uiData.MyTeamData.Count; j++)
                {
                    detailLines[j].gameObject.SetActive(true);
                    detailLines[j].RefreshUI(_uiData.MyTag, _uiData.MyTeamData[j], false, _uiData.MaxHeal);
                }
                for (int k = 5; k < 5 + _uiData.EnemyTeamData.Count; k++)
                {
                    detailLines[k].gameObject.SetActive(true);
                    detailLines[k].RefreshUI(_uiData.EnemyTag, _uiData.EnemyTeamData[k - 5], false, _uiData.MaxHeal);
                }
            }

        }
    }
}
