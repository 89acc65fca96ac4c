/*
 * Popup for a throne or sword adventure grid. It lists the grid's requirements (star, country,
 * hero type), one condition widget each, up to the number of widgets. The player picks a hero
 * through the hero select popup or the auto button, and each requirement the hero meets is ticked.
 * Confirm asks the server to open the grid, flagged as success only when the hero met every
 * requirement. Open stores the data and RefreshUI clears the hero and lays out the conditions.
 * Picked heroes arrive as HeroSelected messages on "UI2UI". _conditionSuccessCount is shared by
 * both pick paths and read by confirm.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Spine.Unity;
using System.Collections.Generic;

namespace BELVOLOR
{
    public class UIAdvThroneData : UIBaseData
    {
        public int GridIndex;
        public AdvGridInfo GridInfo;
        /// <summary>
        /// Starts as an empty list, so Count is safe with no demands. A hero still has to be
        /// picked, and then 0 == 0 counts as success.
        /// </summary>
        public List<KingTaskDemand> DemandList = new List<KingTaskDemand>();
    }

    [UIWindowAttribute("AdventureWindow/ThroneOrSwordPopup", UIWindowType.Popup, 0, false)]
    public class UIThroneOrSwordPopup : UIBaseWindow
    {
        private GameObject _closeBtn;
        private GameObject _cancelBtn;
        private GameObject _comfirmBtn;
        private Text _comfirmBtnLabel;
        private GameObject _autoAddHeroBtn;
        private GameObject _selectedHeroBtn;
        private UIAdventurePageHero _heroItem;
        private Text _titleLabel;
        private Transform _conditionPanel;
        private UIConditionItem[] _conditionArray;
        private SkeletonGraphic _iconSpine;

        private UIAdvThroneData _throneOrSwordPopup;
        private HeroInfo _heroInfo;
        /// <summary>
        /// Number of demands the current hero meets, set by manual selection or auto-fill and
        /// compared with DemandList.Count on confirm.
        /// </summary>
        private int _conditionSuccessCount;
        private KingTaskDemand _starCondition;
        private KingTaskDemand _countryCondition;
        private KingTaskDemand _majorCondition;

        protected override void Init()
        {
            base.Init();
            // Needs _conditionPanel already bound by LoadContent, since the widgets are collected
            // from its children.
            _conditionArray = UIUtil.SetComponentsInChildren<UIConditionItem>(this._conditionPanel);
            UIEventListener.Get(_closeBtn).OnClick = (obj, pData) => {
                DQWindowManager.Instance.CloseWindow<UIThroneOrSwordPopup>();
            };
            UIEventListener.Get(_cancelBtn).OnClick = (obj, pData) => {
                DQWindowManager.Instance.CloseWindow<UIThroneOrSwordPopup>();
            };
            UIEventListener.Get(_comfirmBtn).OnClick = (obj, pData) =>
            {
                // Without a hero no request is sent and a short message is shown instead.
                if (_heroInfo != null)
                {
                    // Success needs every demand met, e.g. 3 demands and 3 met sends true, while 2
                    // of 3 takes the next branch and sends false.
                    if (_conditionSuccessCount == _throneOrSwordPopup.DemandList.Count)
                    {
                        MMLogger.Log("成功");
                        CS2GSHandler.ReqAdventureStoneOpen(_throneOrSwordPopup.GridIndex, true);
                    } else if (_conditionSuccessCount < _throneOrSwordPopup.DemandList.Count)
                    {
                        MMLogger.Log("失败");
                        CS2GSHandler.ReqAdventureStoneOpen(_throneOrSwordPopup.GridIndex, false);
                    }
                } else
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_61"));
                }
            };
            UIEventListener.Get(_selectedHeroBtn).OnClick = (obj, pData) =>
            {
                UIAdventureHeroSelectedPopupData uiData = new UIAdventureHeroSelectedPopupData();
                // Passes the grid's type to the select popup, which answers later with a
                // HeroSelected message.
                uiData.eventType = _throneOrSwordPopup.GridInfo.Type;
                DQWindowManager.Instance.OpenWindow<UIAdventureHeroSelectedPopup>(uiData);
            };
            UIEventListener.Get(_autoAddHeroBtn).OnClick = (obj, pData) =>
            {
                // AutoFillHero also sets _conditionSuccessCount and the check marks for the hero
                // it returns.
                var hero = AutoFillHero();
                if (hero != null)
                {
                    _heroInfo = hero;
                    _heroItem.gameObject.SetActive(true);
                    _heroItem.RefreshFightHeroUI(_heroInfo.HeroTemplate, _heroInfo.UserData.Level, _heroInfo.UserData.IsResonance);
                } else
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_66"));
                }
            };
        }

        protected override void LoadContent()
        {
            _closeBtn = transform.FindComponent<Transform>("ThroneBg/closeButton").gameObject;
            _comfirmBtn = transform.FindComponent<Transform>("ThroneBg/comfirmButton").gameObject;
            _cancelBtn = transform.FindComponent<Transform>("ThroneBg/cancelButton").gameObject;
            _comfirmBtnLabel = transform.FindComponent<Text>("ThroneBg/comfirmButton/buttonText");
            _titleLabel = transform.FindComponent<Text>("ThroneBg/title");
            _iconSpine = transform.FindComponent<SkeletonGraphic>("ThroneBg/content/iconSpine");
            _autoAddHeroBtn = transform.FindComponent<Transform>("ThroneBg/content/addAutoButton").gameObject;
            _selectedHeroBtn = transform.FindComponent<Transform>("ThroneBg/content/heroPanel/heroItem").gameObject;
            _heroItem = UIUtil.SetComponent<UIAdventurePageHero>(transform,"ThroneBg/content/heroPanel/heroItem/heroItem");
            _conditionPanel = transform.FindComponent<Transform>("ThroneBg/content/conditionPanel/conditionList");
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _throneOrSwordPopup = baseData as UIAdvThroneData;
            RefreshUI();
            // Plays the popup's tween on every open.
            var ani = gameObject.GetComponent<UITweenAnimationController>();
            ani.PlayTweenAnimation(1, false, null);
        }

        protected override void RemoveEventListener()
        {
            // Paired with InitEventListener so the handler is dropped as well as added.
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
        }

        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
        }

        private void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
        {
            var id = e.MsgId;
            switch (id)
            {
                case (int)MsgIDDefine_MMWindow.HeroSelected:
                    var message = e as HeroSelectedArgs;
                    _heroInfo = message.heroInfo;
                    _heroItem.gameObject.SetActive(true);
                    _heroItem.RefreshFightHeroUI(_heroInfo.HeroTemplate, _heroInfo.UserData.Level, _heroInfo.UserData.IsResonance);
                    // Recomputes both the count used by confirm and the check marks for the newly
                    // picked hero.
                    _conditionSuccessCount= CheckHero(_heroInfo);
                    break;
            }
        }

        /// <summary>
        /// Ticks or unticks each condition widget as a side effect and returns the number of
        /// demands met. Demands beyond the number of widgets are neither checked nor counted, e.g.
        /// 3 demands with 2 widgets can return at most 2.
        /// </summary>
        private int CheckHero(HeroInfo hero)
        {
            var conditonList = _throneOrSwordPopup.DemandList;
            int successCount = 0;
            for (int i = 0; i < conditonList.Count; i++)
            {
                if (i < _conditionArray.Length)
                {
                    if (ConditionCheck(conditonList[i], hero))
                    {
                        successCount++;
                        _conditionArray[i].SetCheck(true);
                    } else
                    {
                        _conditionArray[i].SetCheck(false);
                    }
                }
            }
            return successCount;
        }

        private bool FitAll(HeroInfo hero)
        {
            if (CheckHero(hero) == _throneOrSwordPopup.DemandList.Count)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Needs exactly two met, not at least two.
        /// </summary>
        private bool FitTwo(HeroInfo hero)
        {
            if (CheckHero(hero) == 2)
            {
                return true;
            }
            return false;
        }

        private bool FitOne(HeroInfo hero)
        {
            if (CheckHero(hero) == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Searches the hero list in tiers: first a hero meeting every demand, then one meeting
        /// exactly two, then exactly one. Each Find call evaluates heroes through CheckHero, and
        /// Find stops at the first match, so the check marks end up showing the returned hero. If
        /// nothing matches, they show the last hero in the list. Example with demands star 4,
        /// country X and type Y: hero A meets only star and hero B meets star and country, so no
        /// hero passes FitAll and FitTwo returns B with the count set to 2.
        /// </summary>
        private HeroInfo AutoFillHero()
        {
            var conditionCount = _throneOrSwordPopup.DemandList.Count;
            var hero = User.Me.MyHeroList.Find(FitAll);
            if (hero != null)
            {
                _conditionSuccessCount = conditionCount;
                return hero;
            }
            hero = User.Me.MyHeroList.Find(FitTwo);
            if (hero != null)
            {
                _conditionSuccessCount = 2;
                return hero;
            }
            hero = User.Me.MyHeroList.Find(FitOne);
            if (hero != null)
            {
                _conditionSuccessCount = 1;
                return hero;
            }
            return null;
        }

        /// <summary>
        /// Star is a minimum, e.g. DetailID 3 passes a 4-star hero. Country and hero type must
        /// match exactly, and any other demand type never passes.
        /// </summary>
        private bool ConditionCheck(KingTaskDemand condition,HeroInfo hero)
        {
            switch (condition.DemandType)
            {
                case KingTaskDemandType.Star:
                    if (hero.HeroTemplate.Star >= condition.DetailID)
                    {
                        return true;
                    } else
                    {
                        return false;
                    }
                case KingTaskDemandType.Country:
                    if (hero.HeroTemplate.CountryType == (HeroCountryType)condition.DetailID)
                    {
                        return true;
                    } else
                    {
                        return false;
                    }
                case KingTaskDemandType.HeroType:
                    if (hero.HeroTemplate.MajorType == (HeroMajorType)condition.DetailID)
                    {
                        return true;
                    } else
                    {
                        return false;
                    }
                default:
                    return false;
            }
        }

        private void RefreshUI()
        {
            // Every open starts with no hero and a hidden hero item.
            _heroInfo = null;
            _heroItem.gameObject.SetActive(false);
            // Shows and fills one widget per demand in list order and hides the remaining widgets,
            // with no check mark set.
            for (int i = 0; i < _conditionArray.Length; i++)
            {
                if (i < _throneOrSwordPopup.DemandList.Count)
                {
                    _conditionArray[i].gameObject.SetActive(true);
                    _conditionArray[i].RefreshUI(_throneOrSwordPopup.DemandList[i], false);
                    // Keeps the demand of each type, so a later demand of the same type replaces
                    // an earlier one.
                    if (_throneOrSwordPopup.DemandList[i].DemandType == KingTaskDemandType.Star)
                    {
                        _starCondition = _throneOrSwordPopup.DemandList[i];
                    } else if (_throneOrSwordPopup.DemandList[i].DemandType == KingTaskDemandType.Country)
                    {
                        _countryCondition = _throneOrSwordPopup.DemandList[i];
                    } else if (_throneOrSwordPopup.DemandList[i].DemandType == KingTaskDemandType.HeroType)
                    {
                        _majorCondition = _throneOrSwordPopup.DemandList[i];
                    }
                } else
                {
                    _conditionArray[i].gameObject.SetActive(false);
                }
            }
            _titleLabel.text = LocalizationHelper.FormatString("Local_CS_ZYY_58");
            // Loops the "throne_1" animation on track 0.
            _iconSpine.AnimationState.SetAnimation(0, "throne_1", true);
        }
    }
}
