/*
 * Runs the team-formation popup, where the player fills up to five numbered slots with heroes for
 * one team type, picks a pet and sees the resulting halos, then saves the layout to the server.
 * Open stores the incoming UISetTeamPosData in _uiData and RefreshWindow paints every panel from
 * it. Later UI2UI messages (pick a hero, tap a slot, drag a slot model, change pet) change
 * _uiData.positionInfo and InPositionHeroUserId, then repaint only the affected panels. Saving
 * turns the slots into UserHeroId-to-slot and skill-order maps and sends one request. The Logic2UI
 * success message writes the accepted slots back onto the hero objects and then closes the popup
 * or moves on to the fight. LoadContent must run before any drag, because it records the slot home
 * positions that dragging snaps back to.
 */
using Gamelogic;
using Google.Protobuf.Collections;
using MMLib;
using MMLib.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    [UIWindow("FightTeamSelectWindow/SetTeamPosWindow", UIWindowType.Popup, -900, true)]
    public class UISetTeamPosPopup : UIBaseWindow
    {

        /// <summary>
        /// One tag per country filter button; Init turns each tag's index in this array into its
        /// HeroCountryType.
        /// </summary>
        private UIFightTeamCountryTagO[] _countryTags;
        private LoopVerticalScrollRect _selectHeroScroll;

        private GameObject myTeamPanel;
        private GameObject enemyTeamPanel;
        private RectTransform myTeamPanelRect;

        /// <summary>
        /// Slot views for the player's team. Index i shows _uiData.positionInfo[i] and carries
        /// positionID i + 1, so every message that sends a positionID subtracts 1 before indexing.
        /// </summary>
        private UIHeroInTeamPositionItem[] myTeamPosition;
        private UIHeroInTeamPositionItem[] enemyTeamPosition;

        private Transform topBarNation;
        private Text titleText;
        private Button backButton;
        private Button saveButton;
        private Button startFightButton;

        private GameObject _skillOrderBtn;
        private GameObject arrow;
        private Image countryHint;

        private UISetTeamPosData _uiData;

        private UIFightHaloTip haloTip;
        private GameObject eHaloPanel;
        private GameObject mHaloPanel;
        private Image eHaloIcon;
        private Image mHaloIcon;

        private GameObject petPanel;
        private Image petPlate;
        private GameObject petModel;
        private Button changePetButton;

        private GameObject bossPanel;
        private GameObject bossModel;

        /// <summary>
        /// Home anchored position of each player slot, filled once in LoadContent and used as the
        /// snap target while dragging and after a drop. LoadContent writes one entry per slot
        /// child, so the panel must have no more than five.
        /// </summary>
        private Vector2[] myTeamModelBasePosition = new Vector2[5];

        /// <summary>
        /// Distance from the pointer to the dragged slot's anchored position at drag start. It is
        /// added back on every move so the model keeps its grab point instead of jumping its centre
        /// to the pointer.
        /// </summary>
        private Vector2 _offset;
        private Vector2 _screenPos;
        /// <summary>
        /// Pointer position at drag start, in myTeamPanelRect local space; TeamPressPosition
        /// compares against it to tell a tap from a drag.
        /// </summary>
        private Vector2 _mouseStartPos;
        /// <summary>
        /// Last pointer position in panel local space. EndDragHeroModel reuses it, so a drop is
        /// placed where the last OnDrag left the model.
        /// </summary>
        private Vector2 _localPos;

        /// <summary>
        /// Reused result maps. GetCurrentTeamPosData and GetCurrentSkillPosData clear and return
        /// these same instances, so a caller that keeps a returned map sees it change on the next
        /// call.
        /// </summary>
        private Dictionary<int, int> _currentHeroPosData = new Dictionary<int, int>();
        private Dictionary<int, int> _currentSkillPosData = new Dictionary<int, int>();
        /// <summary>
        /// Reused list returned by GetNowInTeamHero; it is cleared on each call in the same way.
        /// </summary>
        private List<ITeamPosHero> _tempInTeamHeroes = new List<ITeamPosHero>();

        /// <summary>
        /// Caches every child widget by hierarchy path; a wrong path here leaves the matching field
        /// unset for all later methods.
        /// </summary>
        protected override void LoadContent()
        {
            titleText = UIUtil.FindComponent<Text>(this.transform, "UpperBg/fightIcon/title");

            myTeamPanel = UIUtil.FindComponent<Transform>(this.transform, "UpperBg/teamShowPanel/mPanel").gameObject;
            myTeamPanelRect = UIUtil.FindComponent<RectTransform>(myTeamPanel.transform, "");
            myTeamPosition = UIUtil.SetComponentsInChildren<UIHeroInTeamPositionItem>(myTeamPanel.transform, "");

          
            enemyTeamPanel = UIUtil.FindComponent<Transform>(this.transform, "UpperBg/teamShowPanel/ePanel").gameObject;
            enemyTeamPosition = UIUtil.SetComponentsInChildren<UIHeroInTeamPositionItem>(enemyTeamPanel.transform, "");

            backButton = UIUtil.FindComponent<Button>(this.transform, "cancelButton");
            _selectHeroScroll = UIUtil.FindComponent<LoopVerticalScrollRect>(this.transform, "BottomBg/heroShowPanel/heroSelectScroll");
            _skillOrderBtn = UIUtil.FindComponent<Transform>(this.transform, "skillOrder").gameObject;
            saveButton = UIUtil.FindComponent<Button>(this.transform, "saveButton");
            startFightButton = UIUtil.FindComponent<Button>(this.transform, "startFightButton");

            topBarNation = UIUtil.FindComponent<Transform>(this.transform, "BottomBg/heroShowPanel/topBarNation");
            arrow = UIUtil.FindComponent<Transform>(this.transform, "BottomBg/heroShowPanel/arrow").gameObject;
            countryHint = UIUtil.FindComponent<Image>(transform, "BottomBg/heroShowPanel/hintButton");

            eHaloPanel = UIUtil.FindComponent<Transform>(this.transform, "UpperBg/eHaloPanel").gameObject;
            mHaloPanel = UIUtil.FindComponent<Transform>(this.transform, "UpperBg/mHaloPanel").gameObject;
            eHaloIcon = UIUtil.FindComponent<Image>(this.transform, "UpperBg/eHaloPanel/icon");
            mHaloIcon = UIUtil.FindComponent<Image>(this.transform, "UpperBg/mHaloPanel/icon");

            petPanel =  UIUtil.FindComponent<Transform>(this.transform, "UpperBg/teamShowPanel/petPanel").gameObject;
            petPlate =  UIUtil.FindComponent<Image>(this.transform, "UpperBg/teamShowPanel/petPanel/plate");
            changePetButton = UIUtil.FindComponent<Button>(this.transform, "UpperBg/teamShowPanel/petPanel/change");

            haloTip = UIUtil.SetComponent<UIFightHaloTip>(transform, "haloTip");
            bossPanel = UIUtil.FindComponent<Transform>(this.transform, "UpperBg/teamShowPanel/bossPanel").gameObject;

            // Slot ids are 1-based, and the home positions are captured here before any drag has
            // moved a slot.
            for (int i = 0; i < myTeamPosition.Length; i++)
            {
                myTeamPosition[i].positionID = i + 1;
                myTeamModelBasePosition[i] = myTeamPosition[i].gameObject.GetComponent<RectTransform>().anchoredPosition;
            }
        }

        /// <summary>
        /// Wires every button and press handler once. The handlers read _uiData, so they only work
        /// after Open has set it.
        /// </summary>
        protected override void Init()
        {
            base.Init();

            _countryTags = UIUtil.SetComponentsInChildren<UIFightTeamCountryTagO>(topBarNation);
            for (int i = 0; i < _countryTags.Length; i++)
            {
                UIFightTeamCountryTagO ct = _countryTags[i];
                // Hierarchy order decides the filter: the first tag child becomes
                // (HeroCountryType)0, the next 1, and so on.
                ct._countryType = (HeroCountryType)i;
                // ct is declared inside the loop body, so each closure captures its own tag rather
                // than the last one.
                UIEventListener.Get(ct.gameObject).OnClick = (go, eventData) =>
                {
                    ChooseCountryTag(ct._countryType);
                };
            }
            // Closes without sending any request. For a stage fight it reopens the fight window if
            // that is not already open, then notifies the tutorial.
            UIEventListener.Get(backButton.gameObject).OnClick = (go, eventData) =>
            {
                DQWindowManager.Instance.CloseWindow<UISetTeamPosPopup>();
                if(_uiData.OpenSource == TeamPosSourceType.STAGE_FIGHT &&
                    !DQWindowManager.Instance.CheckIsOpen<UIFightWindow>())
                {
                    DQWindowManager.Instance.OpenWindow<UIFightWindow>();
                }
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)TutorialMsgType.CHANGEFORMATION_GUIDEINDEX, "Tutorial");
            };
            UIEventListener.Get(countryHint.gameObject).OnClick = (go, eventData) =>
            {
                UITipWindowData data = new UITipWindowData();
                data.tipType = TipType.COUNTRYTIP;
                data.btnPos = countryHint.transform.position;
                data.posDelt = new Vector3(2.2f, 1.3f, 0);
                DQWindowManager.Instance.OpenWindow<UITipWindow>(data);
            };
            UIEventListener.Get(_skillOrderBtn).OnClick = (go, eventData) =>
            {
                // The change flag is not needed here; the skill-order popup only takes the current
                // slot map together with the heroes, pet and fight parameters.
                bool tttt;
                UISkillOrderData skillOrderData = new UISkillOrderData();
                skillOrderData.CurrentHeroPosData = GetCurrentTeamPosData(out tttt);
                skillOrderData.Type = _uiData.Type;
                skillOrderData.BaseHeroData = GetNowInTeamHero();
                skillOrderData.CurrentPetId = GetCurrentBattlePetId();
                skillOrderData.sourcePara = _uiData.NextFightPara;
                skillOrderData.sourceString = _uiData.NextFightString;
                skillOrderData.sourceType = _uiData.OpenSource;

                DQWindowManager.Instance.OpenWindow<UISkillOrderPopup>(skillOrderData);
            };
            _selectHeroScroll.onValueChanged.AddListener(ValueChangeCheck);
            UIEventListener.Get(saveButton.gameObject).OnClick = (go, eventData) =>
            {
                // Counts filled slots; with none filled a short message is shown and nothing is
                // saved.
                int __num = 0;
                for (int i = 0; i < _uiData.positionInfo.Length; i++)
                {
                    if (_uiData.positionInfo[i] != null) __num++;
                }
                if (__num == 0)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_64"));
                    return;
                }
                SaveTeamOperate();
            };
            // Start-fight reuses the save handler. RefreshWindow shows only one of the two
            // buttons, and the fight itself starts later through DealNextFightStep once saving has
            // finished.
            UIEventListener.Get(startFightButton.gameObject).OnClick = UIEventListener.Get(saveButton.gameObject).OnClick;

            UIEventListener.Get(changePetButton.gameObject).OnClick = (go, eventData) =>
            {
                UIChoosePetPopupData reqData = new UIChoosePetPopupData();
                // Only activated pets are offered. The choice comes back as a TeamSetPet UI2UI
                // message, which HandleUI2UIMessage applies to _uiData.CurrentPet.
                reqData.AvailablePets = User.Me.MyPetList.FindAllInternal(p => p.IsActived);
                reqData.CurrentSelectPetId = _uiData.CurrentPet == null ? DataDefine.Default_Invalid_Data : _uiData.CurrentPet.Template.BaseId;
                reqData.SelectPetAction = (info) =>
                {
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(null,
                        new UITeamSetPetArgs(info, (int)MsgIdsUI2UI.TeamSetPet, MMMessageSystem.UI2UI));
                };
                DQWindowManager.Instance.OpenWindow<UIChoosePetPopup>(reqData);
            };

            // The halo tip is shown while a halo icon is held down and hidden on release; each
            // icon shows the halo list last computed by RefreshHaloPanel.
            UIEventListener.Get(mHaloIcon.gameObject).OnDown = (go, eventData) =>
            {
                SetHaloTip(true, _uiData.currentMyHalo);
            };
            UIEventListener.Get(eHaloIcon.gameObject).OnDown = (go, eventData) =>
            {
                SetHaloTip(true, _uiData.currentEnemyHalo);
            };
            UIEventListener.Get(mHaloIcon.gameObject).OnUp = (go, eventData) =>
            {
                SetHaloTip(false, null);
            };
            UIEventListener.Get(eHaloIcon.gameObject).OnUp = (go, eventData) =>
            {
                SetHaloTip(false, null);
            };
        }

        /// <summary>
        /// Repaints every panel from _uiData. Start-fight and save are toggled from the same
        /// IsGoingToFight result, so exactly one of them is visible.
        /// </summary>
        void RefreshWindow()
        {
            RefreshMyTeam();
            RefreshEnemyTeam();
            RefreshPetPanel();
            RefreshBoss();
            RefreshSelectHeroes();
            RefreshHaloPanel();
            SetTopTitleText();
            startFightButton.gameObject.SetActive(IsGoingToFight());
            saveButton.gameObject.SetActive(!IsGoingToFight());
        }

        /// <summary>
        /// _uiData must be assigned before RefreshWindow. If baseData is not a UISetTeamPosData,
        /// the as cast yields null and the refresh throws.
        /// </summary>
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData = baseData as UISetTeamPosData;
            RefreshWindow();
            // Reapplies the stored filter; this rebuilds the hero list a second time after
            // RefreshWindow did.
            this.ChooseCountryTag(_uiData.ChooseType);
            // The tutorial events are sent only after the open tween finishes, so a guide step
            // does not point at widgets that are still animating in.
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, () =>
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)TutorialMsgType.CHANGEFORMATION_GUIDEINDEX, "Tutorial");
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)TutorialMsgType.TUTORIALARRIVED, "Tutorial");
            });
            // Paints the pet panel again; RefreshPetPanel releases the model it made before, so
            // this call does not stack a second pet model.
            RefreshPetPanel();
        }

        /// <summary>
        /// The player halo comes from the current slots and is stored on _uiData, where the press
        /// handlers read it. The enemy halo panel appears only in a VSEnemyTeam match.
        /// </summary>
        void RefreshHaloPanel()
        {
            mHaloPanel.SetActive(true);
            _uiData.currentMyHalo = HUSingleton<HaloManager>.Instance.CheckTeamPosHeroHalo(_uiData.positionInfo);
            mHaloIcon.sprite = UIUtil.GetHaloSprite(_uiData.currentMyHalo);
            if (_uiData.enemyType != SetTeamPosDataEnemyTeamType.VSEnemyTeam)
            {
                eHaloPanel.SetActive(false);
            }
            else
            {
                eHaloPanel.SetActive(true);
                // Collects countries of occupied enemy slots only; EnemyTeamCountry runs parallel
                // to EnemyTeamHero. For example, heroes [A, null, B] with countries [x, y, z] give
                // [x, z].
                List<HeroCountryType> _c = new List<HeroCountryType>();
                for (int i = 0; i < _uiData.EnemyTeamHero.Length; i++)
                {
                    if (_uiData.EnemyTeamHero[i] != null)
                    {
                        _c.Add(_uiData.EnemyTeamCountry[i]);
                    }
                }
                _uiData.currentEnemyHalo = HUSingleton<HaloManager>.Instance.GetValidHalos(_c);
                eHaloIcon.sprite = UIUtil.GetHaloSprite(_uiData.currentEnemyHalo);
            }
        }

        /// <summary>
        /// Fills slot views from positionInfo up to the shorter of the two arrays, then clears any
        /// view past the data. With three entries and five views, views 0 to 2 show data and views
        /// 3 and 4 are blank. Entries beyond the number of views are not shown.
        /// </summary>
        void RefreshMyTeam()
        {
            myTeamPanel.SetActive(true);
            for (int i = 0; i < myTeamPosition.Length && i < _uiData.positionInfo.Length; i++)
            {
                if (_uiData.positionInfo[i] != null)
                {
                    myTeamPosition[i].RefreshUI(_uiData.positionInfo[i].HeroTemplate, _uiData.positionInfo[i].Level,
                        _uiData.positionInfo[i].HeroTemplate.CountryType,true);
                }
                else
                {
                    myTeamPosition[i].RefreshNull();
                }
            }
            for (int i = _uiData.positionInfo.Length; i < myTeamPosition.Length; i++)
            {
                myTeamPosition[i].RefreshNull();
            }
        }

        void RefreshPetPanel()
        {
            // The pet panel becomes visible once the player's current stage reaches the module's
            // unlock stage.
            var unlockStage = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.宠物);
            if (User.Me.CurStageId >= unlockStage)
            {
                petPanel.gameObject.SetActive(true);
            }
            else
            {
                petPanel.gameObject.SetActive(false);
            }
            // Releases the previous model first, so repeated refreshes keep at most one pet model
            // under the plate.
            if (petModel != null) { ObjectManager.Instance.ReleaseObject(petModel); petModel = null; }
            if (_uiData.CurrentPet == null)
            {
                petPlate.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "5.1_1_2");
            }
            else
            {
                // Instantiates the pet's show model under the plate and sets a fixed scale, offset
                // and tilt for display.
                this.petModel = ObjectManager.Instance.Instantiate(_uiData.CurrentPet.BaseConfig.ShowModelPath, this.petPlate.transform,300f);
                this.petModel.transform.localScale = new Vector3(105, 105, 105);
                this.petModel.transform.localPosition = new Vector3(0, 0, -500);
                this.petModel.transform.localRotation = Quaternion.Euler(-30, 0, 0);
                this.petModel.layer = LayerMask.NameToLayer("UI");

                UIModelShowAniamtion _animCom = this.petModel.GetComponent<UIModelShowAniamtion>();
                if (_animCom == null) _animCom = this.petModel.AddComponent<UIModelShowAniamtion>();
                _animCom.Play();

                // Every child must be on the UI layer as well, or parts of the model are not drawn
                // by the UI camera. The loop variable hides the component's own transform inside
                // the loop.
                foreach (var transform in petModel.GetComponentsInChildren<Transform>())
                {
                    transform.gameObject.layer = LayerMask.NameToLayer("UI");
                }
                this.petModel.GetComponent<UIModelShowAniamtion>().PlayShowAction();
                petPlate.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "5.1_1_1");
            }

            //设置更换状态显示

            switch (_uiData.Type)
            {
                // Adventure, auto-arena and fortress teams hide the change-pet button, while
                // attack, arena and guild show it; other team types leave the button as it was.
                case TeamPosType.ADVENTURE:
                case TeamPosType.AUTOARENA:
                case TeamPosType.FORTRESS:       
                    changePetButton.gameObject.SetActive(false);
                    break;
                case TeamPosType.ATTACK:
                case TeamPosType.ARENA:
                case TeamPosType.GUILD:
                    changePetButton.gameObject.SetActive(true);
                    break;
            }
        }

        /// <summary>
        /// Shown only for VSEnemyTeam. EnemyTeamHero, EnemyTeamLevel and EnemyTeamCountry are read
        /// at the same index, so they must be at least as long as each other up to the number of
        /// enemy views.
        /// </summary>
        void RefreshEnemyTeam()
        {
            if (_uiData.enemyType != SetTeamPosDataEnemyTeamType.VSEnemyTeam)
            {
                enemyTeamPanel.SetActive(false);
                return;
            }
            enemyTeamPanel.SetActive(true);
            for (int i = 0; i < enemyTeamPosition.Length && i < _uiData.EnemyTeamHero.Length; i++)
            {
                if (_uiData.EnemyTeamHero[i] != null)
                {
                    enemyTeamPosition[i].RefreshUI(_uiData.EnemyTeamHero[i], _uiData.EnemyTeamLevel[i],
                        _uiData.EnemyTeamCountry[i], false);
                }
                else
                {
                    enemyTeamPosition[i].RefreshNull();
                }
            }
            // Clears enemy views that have no data entry, in the same way RefreshMyTeam does.
            for (int i = _uiData.EnemyTeamHero.Length; i < enemyTeamPosition.Length; i++)
            {
                enemyTeamPosition[i].RefreshNull();
            }
        }

        /// <summary>
        /// Shown only for VSBOSS. Each call releases the previous boss model before creating the
        /// next one from bossInfo's show model path.
        /// </summary>
        void RefreshBoss()
        {
            if (_uiData.enemyType != SetTeamPosDataEnemyTeamType.VSBOSS)
            {
                bossPanel.SetActive(false);
                return;
            };
            bossPanel.SetActive(true);
            if( bossModel != null ) ObjectManager.Instance.ReleaseObject(bossModel);
            this.bossModel = ObjectManager.Instance.Instantiate(_uiData.bossInfo.BaseConfigInfo.ShowModelPath, this.bossPanel.transform,300f);
            this.bossModel.transform.localScale = new Vector3(110, 110, 110);
            this.bossModel.transform.localPosition = new Vector3(28, -31, -550);
            this.bossModel.transform.localRotation = Quaternion.Euler(28, 158, -11);
            // As with the pet, the root and every child are put on the UI layer so the whole model
            // renders in the popup.
            this.bossModel.layer = LayerMask.NameToLayer("UI");

            UIModelShowAniamtion _animCom = this.bossModel.GetComponent<UIModelShowAniamtion>();
            if (_animCom == null) _animCom = this.bossModel.AddComponent<UIModelShowAniamtion>();
            _animCom.Play();

            foreach (var transform in bossModel.GetComponentsInChildren<Transform>())
            {
                transform.gameObject.layer = LayerMask.NameToLayer("UI");
            }
            this.bossModel.GetComponent<UIModelShowAniamtion>().PlayShowAction();
        }

        /// <summary>
        /// Picks the title from the open source; several sources share one key. A stage fight
        /// formats the current stage's local name into its title, and any unlisted source gets an
        /// empty title.
        /// </summary>
        void SetTopTitleText()
        {
            switch (_uiData.OpenSource)
            {
                case TeamPosSourceType.ATTACK:
                    titleText.text = LocalizationHelper.FormatString("Local_Static_UI_20");
                    break;
                case TeamPosSourceType.ARENA:
                case TeamPosSourceType.ARENA_FIGHT:
                    titleText.text = LocalizationHelper.FormatString("Local_Static_UI_16");
                    break;
                case TeamPosSourceType.GUILD:
                case TeamPosSourceType.GUILD_FIGHT:
                    titleText.text = LocalizationHelper.FormatString("Local_Static_UI_172");
                    break;
                case TeamPosSourceType.SENIORARENA1:
                case TeamPosSourceType.SENIORARENA2:
                case TeamPosSourceType.SENIORARENA3:
                    titleText.text = LocalizationHelper.FormatString("Local_Static_UI_686");
                    break;
                case TeamPosSourceType.WARRIOR_FIGHT:
                case TeamPosSourceType.WARRIOR:
                    titleText.text = LocalizationHelper.FormatString("Local_Static_UI_18");
                    break;
                case TeamPosSourceType.ADVENTURE_FIGHT:
                case TeamPosSourceType.ADVENTURE:
                    titleText.text = LocalizationHelper.FormatString("Local_Static_UI_21");
                    break;
                case TeamPosSourceType.AUTOARENA:
                    titleText.text = LocalizationHelper.FormatString("Local_Static_UI_565");
                    break;
                case TeamPosSourceType.FORTRESS_FIGHT:
                case TeamPosSourceType.FORTRESS:
                    titleText.text = LocalizationHelper.FormatString("Local_Static_UI_611");
                    break;
                case TeamPosSourceType.INSTANCE_FIGHT:
                    titleText.text = LocalizationHelper.FormatString("Local_Static_UI_17");
                    break;
                case TeamPosSourceType.GUILD_BOSS_FIGHT:
                    titleText.text = LocalizationHelper.FormatString("Local_Static_UI_483");
                    break;
                case TeamPosSourceType.TRAINTOWER_FIGHT:
                    titleText.text = LocalizationHelper.FormatString("Local_Static_UI_15");
                    break;
                case TeamPosSourceType.STAGE_FIGHT:
                    titleText.text = LocalizationHelper.FormatString("Local_CS_JG_152",
                        HUSingleton<StageManager>.Instance.GetStageInfoById(User.Me.CurStageId).LocalName);
                    break;
                default:
                    titleText.text = "";
                    break;
            }
        }

        /// <summary>
        /// Builds the candidate list for the selected country filter. With the All filter
        /// _CandidateHeros is the same list object as _uiData.HeroDatas, so the sort reorders
        /// HeroDatas itself; any other filter sorts a new filtered list.
        /// </summary>
        void RefreshSelectHeroes()
        {
            List<ITeamPosHero> _CandidateHeros = _uiData.HeroDatas;
            if(_uiData.ChooseType != HeroCountryType.All)
            {
                 _CandidateHeros = _uiData.HeroDatas.FindAllInternal(h => h.HeroTemplate.CountryType == _uiData.ChooseType);
            }
            _CandidateHeros.Sort(new TeamPosHeroOrderSorter(true));
    
            int _count = _CandidateHeros.Count;
            // loopDatas is rebuilt each time, and each item's IsInTeam is set from
            // InPositionHeroUserId so that heroes already in a slot show as selected.
            _uiData.loopDatas = new UISelectFightHeroItemLoopData[_count];
            for (int i = 0; i < _uiData.loopDatas.Length; i++)
            {
                _uiData.loopDatas[i] = new UISelectFightHeroItemLoopData(_CandidateHeros[i],
                    _uiData.InPositionHeroUserId.Contains(_CandidateHeros[i].UserHeroId));
            }
            // Data and the cell handler are both set before RefillCells, which rebuilds the
            // visible cells through DataHandler.
            _selectHeroScroll.PrepareData(_uiData.loopDatas);
            _selectHeroScroll.SetDataHandler(DataHandler);
            _selectHeroScroll.RefillCells();

            //调整候选英雄箭头显示
            if (_selectHeroScroll.verticalNormalizedPosition >= 0.95f)
            {
                arrow.SetActive(false);
            }
            else
            {
                arrow.SetActive(true);
            }
        }

        /// <summary>
        /// Scroll listener that applies the same 0.95 threshold as RefreshSelectHeroes each time
        /// the list moves.
        /// </summary>
        public void ValueChangeCheck(Vector2 value)
        {
            if (_selectHeroScroll.verticalNormalizedPosition >= 0.95f)
            {
                arrow.gameObject.SetActive(false);
            }
            else
            {
                arrow.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// One shared UISelectFightHeroItem instance serves every cell. ReloadContent rebinds it to
        /// the cell's transform first, so the events and refresh that follow apply to that cell.
        /// </summary>
        void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            UISelectFightHeroItem.Instance.ReloadContent(trans);
            UISelectFightHeroItem.Instance.InitButtonEvents(data, index);
            UISelectFightHeroItem.Instance.Refresh(data[index]);
        }

        /// <summary>
        /// Stores the filter, highlights only the tag with the matching country, then rebuilds the
        /// candidate list.
        /// </summary>
        void ChooseCountryTag(HeroCountryType type)
        {
            _uiData.ChooseType = type;
            for (int i = 0; i < _countryTags.Length; i++)
            {
                if (_countryTags[i]._countryType == type)
                {
                    _countryTags[i].SetState(true);
                }
                else
                {
                    _countryTags[i].SetState(false);
                }
            }
            RefreshSelectHeroes();
        }

        /// <summary>
        /// Subscribes to both channels; RemoveEventListener drops the same two handlers.
        /// </summary>
        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, MMMessageSystem.UI2UI);
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, MMMessageSystem.Logic2UI);
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, MMMessageSystem.UI2UI);
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, MMMessageSystem.Logic2UI);
        }

        void HandleUI2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            switch (eventArgs.MsgId)
            {
                // Toggles a hero: one already in the team is taken out of its slot, and one not in
                // the team is put into the next empty slot.
                case (int)MsgIdsUI2UI.TeamChooseHero:
                    ChooseTeamPosHeroEventArgs _cdata = eventArgs as ChooseTeamPosHeroEventArgs;
                    if (_uiData.InPositionHeroUserId.Contains(_cdata.chooseHero.UserHeroId)) //已在编队中
                    {
                        int _id = _cdata.chooseHero.UserHeroId;
                        // Clears every slot holding this UserHeroId. The set removal inside the
                        // loop has its effect on the first match.
                        for (int i = 0; i < _uiData.positionInfo.Length; i++)
                        {
                            if (_uiData.positionInfo[i] != null && _uiData.positionInfo[i].UserHeroId == _id)
                            {
                                _uiData.InPositionHeroUserId.Remove(_id);
                                _uiData.positionInfo[i] = null;
                            }
                        }
                        RefreshMyTeam();
                        RefreshHaloPanel();
                        // Only the matching loop item is flagged; RefreshCells then repaints the
                        // visible cells without rebuilding the list.
                        UISelectFightHeroItemLoopData[] _ldata = _uiData.loopDatas;
                        for (int i = 0; i < _ldata.Length;i++ )
                        {
                            UISelectFightHeroItemLoopData _ldData = _ldata[i];
                            if (_ldData.HeroData.UserHeroId == _id)
                            {
                                _ldData.IsInTeam = false;
                                break;
                            }
                        }
                        _selectHeroScroll.RefreshCells();
                        HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.英雄下阵);
                    }
                    else //不在编队中
                    {
                        // Default_Invalid_Data here means no slot is free, so the pick is ignored.
                        if(_uiData.NextEmptyPositonID == DataDefine.Default_Invalid_Data)
                        {
                            return;
                        }

                        // NextEmptyPositonID is used directly as a positionInfo index, with no
                        // 1-based adjustment.
                        _uiData.positionInfo[_uiData.NextEmptyPositonID] = _cdata.chooseHero;
                        _uiData.InPositionHeroUserId.Add(_cdata.chooseHero.UserHeroId);
                        RefreshMyTeam();
                        RefreshHaloPanel();
                        UISelectFightHeroItemLoopData[] _ldata = _uiData.loopDatas;
                        for (int i = 0; i < _ldata.Length; i++)
                        {
                            UISelectFightHeroItemLoopData _ldData = _ldata[i];
                            if (_ldData.HeroData.UserHeroId == _cdata.chooseHero.UserHeroId)
                            {
                                _ldData.IsInTeam = true;
                                break;
                            }
                        }
                        _selectHeroScroll.RefreshCells();
                        HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.英雄上阵);
                        // The tutorial event is deferred to the end of the frame, after the
                        // refreshes above have run.
                        MMSingleton<CoroutineManager>.Instance.InvokeEndFrame(() =>
                        {
                            HUSingleton<MMMessageSystem>.Instance.CastEvent((int)TutorialMsgType.CHANGEFORMATION_GUIDEINDEX, "Tutorial");
                        });
                        
                    }
                    break;
                case (int)MsgIdsUI2UI.TeamPressPosition:
                    // Tap on a slot removes its hero, unless the pointer moved too far since the
                    // drag start. For example, a start of (100, 50) and a release at (110, 60)
                    // give about 14.1, under 15, so the tap counts.
                    PressPositionButtonEventArgs _args = eventArgs as PressPositionButtonEventArgs;
                    int _ppid = _args.positionID;

                    _screenPos = Input.mousePosition;
                    RectTransformUtility.ScreenPointToLocalPointInRectangle(myTeamPanelRect, _screenPos, DQWindowManager.Instance.UICamera, out _localPos);
                    var slideDistance = _mouseStartPos - _localPos;
                    MMLogger.Log("magmagmagm" + slideDistance.magnitude);
                    if (slideDistance.magnitude > 15f) return;
                    if (this.gameObject.activeSelf == false) return;
                    // An empty slot ends the case; the braced block below is a plain block that
                    // runs only for a filled slot.
                    if (_uiData.positionInfo[_ppid - 1] == null) break;
                    {
                        int _id = _uiData.positionInfo[_ppid - 1].UserHeroId;
                        _uiData.InPositionHeroUserId.Remove(_id);
                        _uiData.positionInfo[_ppid - 1] = null;
                        // The halo and the slots are repainted from the new positionInfo, then the
                        // removed hero's list item is unflagged.
                        RefreshHaloPanel();
                        RefreshMyTeam();
                        UISelectFightHeroItemLoopData[] _ldata = _uiData.loopDatas;
                        for (int i = 0; i < _ldata.Length; i++)
                        {
                            UISelectFightHeroItemLoopData _ldData = _ldata[i];
                            if (_ldData.HeroData.UserHeroId == _id)
                            {
                                _ldData.IsInTeam = false;
                                break;
                            }
                        }
                        _selectHeroScroll.RefreshCells();
                        HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.英雄下阵);
                    }
                    break;
                case (int)MsgIdsUI2UI.TeamSetPet:
                    // Applies the pet chosen in the pet popup and repaints the pet panel.
                    _uiData.CurrentPet = (eventArgs as UITeamSetPetArgs).NewSelectPet;
                    RefreshPetPanel();
                    break;
                case (int)MsgIdsUI2UI.BeginDragHeroModel:
                    var _eargs = eventArgs as DragHeroModelEventArgs;
                    var positionID = _eargs.positionID;
                    // DragPositionID is stored even for an empty slot. OnDrag and EndDrag then see
                    // the same empty slot and do nothing.
                    _uiData.DragPositionID = positionID;
                    if (_uiData.positionInfo[positionID - 1] == null) break;
                    _screenPos = Input.mousePosition;
                    RectTransformUtility.ScreenPointToLocalPointInRectangle(myTeamPanelRect, _screenPos, DQWindowManager.Instance.UICamera, out _localPos);
                    _mouseStartPos = _localPos;
                    // The offset is taken from the slot's current anchored position, so the model
                    // stays under the same grab point for the whole drag.
                    _offset = myTeamPosition[positionID - 1].GetAnchoredPosition() - _localPos;
                    break;
                case (int)MsgIdsUI2UI.OnDragHeroModel:
                    if (_uiData.positionInfo[_uiData.DragPositionID - 1] == null) break;
                    _screenPos = Input.mousePosition;
                    RectTransformUtility.ScreenPointToLocalPointInRectangle(myTeamPanelRect, _screenPos, DQWindowManager.Instance.UICamera, out _localPos);
                    // Moves the dragged model with the pointer and previews which slot it would
                    // swap with.
                    myTeamPosition[_uiData.DragPositionID - 1].SetAnchoredPosition(_localPos + _offset);
                    UpdateCurrentDragPositions(_localPos + _offset);
                    break;
                case (int)MsgIdsUI2UI.EndDragHeroModel:
                    if (_uiData.positionInfo[_uiData.DragPositionID - 1] == null) break;
                    // Uses _localPos from the last OnDrag. With no OnDrag, _localPos + _offset
                    // equals the slot's position at drag start, so the nearest slot is its own and
                    // nothing is swapped.
                    UpdateFinalDragPositions(_localPos + _offset);
                    break;
            }
        }

        void HandleLogic2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            switch (eventArgs.MsgId)
            {
                // The server accepted the team: hero slots are updated and the saved message is
                // shown.
                case (int)LogicMsgIDs.UpdateTeamPostionSuccess:
                    OnSaveFightTeamSuccess();
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_Hypnus_7"));
                    break;
            }
        }

        /// <summary>
        /// Linear search by UserHeroId; returns null when the hero is not in the list.
        /// </summary>
        private HeroTeamPos CheckPosition(int hUserId, RepeatedField<HeroTeamPos> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].UserHeroId == hUserId)
                {
                    return list[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Reads the team the server accepted from the blackboard and writes it back onto every
        /// hero for that team type, so the next GetCurrentTeamPosData compares against the saved
        /// state. Heroes missing from a list get Default_Invalid_Data.
        /// </summary>
        void OnSaveFightTeamSuccess()
        {
            BattleTeamData _data = GS2CSHandler.BlackBoard.GetInfo<BattleTeamData>("NewFightTeamData", null);
            TeamPosType _type = (TeamPosType)_data.TeamType;
            // Records the battle pet for this team type, or Default_Invalid_Data when no pet is
            // set.
            User.Me.SetPetBattleData(_data.TeamType, _uiData.CurrentPet == null ? DataDefine.Default_Invalid_Data : _uiData.CurrentPet.Template.BaseId);
            for (int i = 0; i < _uiData.HeroDatas.Count;i++ )
            {
                ITeamPosHero tHero = _uiData.HeroDatas[i];
                HeroTeamPos _heroPos = CheckPosition(tHero.UserHeroId, _data.HeroTeamPosList);
                if (_heroPos != null)
                {
                    tHero.SetTeamPosId(_type, _heroPos.TeamPosId);
                }
                else
                {
                    tHero.SetTeamPosId(_type, DataDefine.Default_Invalid_Data);
                }

                HeroTeamPos _heroSkillPos = CheckPosition(tHero.UserHeroId, _data.HeroSkillPosList);
                if (_heroSkillPos != null)
                {
                    tHero.SetSkillPosId(_type, _heroSkillPos.TeamPosId);
                }
                else
                {
                    tHero.SetSkillPosId(_type, DataDefine.Default_Invalid_Data);
                }
            }

            // Only attack, warrior and adventure teams broadcast a follow-up message; other types
            // send nothing here.
            switch (_type)
            {
                case TeamPosType.ATTACK:
                    MMLogger.Log("阵容发生了变换test");
                    HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MsgIds2Battle.UpdateTeamServer, MMMessageSystem.UI2Battle);
                    HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MsgIdsUI2UI.UpdateTeamSuccess, MMMessageSystem.UI2UI);
                    break;
                case TeamPosType.WARRIOR:
                    HUSingleton<MMMessageSystem>.Instance.CastEvent((int)LogicMsgIDs.UpdateWarriorTeamDataSuccess, MMMessageSystem.Logic2UI);
                    break;
                case TeamPosType.ADVENTURE:
                    HUSingleton<MMMessageSystem>.Instance.CastEvent((int)LogicMsgIDs.UpdateAdventureTeamSuccess, MMMessageSystem.Logic2UI);
                    break;
            }

            // When the save came from the skill-order popup, only that popup closes and this one
            // stays open with no fight step. Otherwise this popup closes and the follow-on fight
            // request is sent.
            if (DQWindowManager.Instance.CheckIsOpen<UISkillOrderPopup>())
            {
                DQWindowManager.Instance.CloseWindow<UISkillOrderPopup>();
            }
            else
            {       
                DQWindowManager.Instance.CloseWindow<UISetTeamPosPopup>();
                DealNextFightStep();
            }
        }

        /// <summary>
        /// Rebuilds the slots from each hero's stored slot for this team type: slot i takes the
        /// first hero whose stored id is i + 1. The pet returns to InitPet and the whole window
        /// repaints.
        /// </summary>
        void CancelTeamOperate()
        {
            _uiData.InPositionHeroUserId.Clear();
            _uiData.CurrentPet = _uiData.InitPet;
            for (int i = 0; i < _uiData.positionInfo.Length; i++)
            {
                var hero = _uiData.HeroDatas.FindInternal(t => t.GetTeamPosId(_uiData.Type) == i + 1);
                _uiData.positionInfo[i] = hero;
                if (hero != null) _uiData.InPositionHeroUserId.Add(hero.UserHeroId);
            }
            RefreshWindow();
            RefreshPetPanel();
        }

        /// <summary>
        /// Nothing is sent when the slots match the stored layout and the pet is unchanged; the
        /// popup just closes and continues to the fight.
        /// </summary>
        void SaveTeamOperate()
        {
            bool anyChanged;
            _currentHeroPosData = GetCurrentTeamPosData(out anyChanged);
            if (!anyChanged && _uiData.InitPet == _uiData.CurrentPet)
            {
                MMLogger.Log("阵容无变化");
                DQWindowManager.Instance.CloseWindow<UISetTeamPosPopup>();
                DealNextFightStep();
                return;
            }

            // Here anyChanged is false only when the pet alone changed, so only then are the
            // stored skill positions kept exactly as they are.
            _currentSkillPosData = GetCurrentSkillPosData(!anyChanged);
            switch (_uiData.Type)
            {
                case TeamPosType.WARRIOR:
                    CS2GSHandler.ReqUpdateWarriorArenaTeamData(_currentHeroPosData, _currentSkillPosData);
                    break;
                case TeamPosType.ADVENTURE:
                    // Adventure teams must include every hero in HeroDatas. For example, seven
                    // heroes with five placed show a message and send no request. Auto-arena below
                    // has the same rule.
                    if (_uiData.HeroDatas.Count != _currentHeroPosData.Count)
                    {
                        MessageBoxPopupData data = new MessageBoxPopupData();
                        data.MessageType = MessageBoxType.青灰短提示;
                        data.Content = LocalizationHelper.FormatString("Local_CS_Hypnus_47");
                        DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(data);
                    }
                    else
                    {
                        CS2GSHandler.ReqUpdateAdvTeamPos(_currentHeroPosData, _currentSkillPosData);
                    }
                    break;
                case TeamPosType.AUTOARENA:
                    if (_uiData.HeroDatas.Count != _currentHeroPosData.Count)
                    {
                        MessageBoxPopupData data = new MessageBoxPopupData();
                        data.MessageType = MessageBoxType.青灰短提示;
                        data.Content = LocalizationHelper.FormatString("Local_CS_Hypnus_47");
                        DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(data);
                    }
                    else
                    {
                        CS2GSHandler.ReqUpdateAutoArenaTeam(_currentHeroPosData, _currentSkillPosData);
                    }
                    break;
                default:
                    // All other team types go through one request that also carries the battle pet
                    // id.
                    CS2GSHandler.ReqUpdateTeamPosition(_currentHeroPosData, _uiData.Type, _currentSkillPosData
                        , GetCurrentBattlePetId());
                    break;
            }
            
        }

        /// <summary>
        /// Builds UserHeroId-to-skill-order for the placed heroes. Dictionary.Add throws on a
        /// repeated key, so each UserHeroId may fill only one slot.
        /// </summary>
        public Dictionary<int, int> GetCurrentSkillPosData(bool teamNotChange = false)
        {
            _currentSkillPosData.Clear();
            if(teamNotChange)
            {
                for (int i = 0; i < _uiData.positionInfo.Length; i++)
                {
                    if (_uiData.positionInfo[i] != null && _uiData.positionInfo[i].GetSkillPosId(_uiData.Type) > 0)
                    {
                        _currentSkillPosData.Add(_uiData.positionInfo[i].UserHeroId, _uiData.positionInfo[i].GetSkillPosId(_uiData.Type));
                    }
                }
            }
            else
            {
                // Keeps positive skill orders and removes them from 1 to 5, then gives what is
                // left in ascending order, in slot order, to placed heroes whose order is
                // negative. For example, A=2, B=-1, C=5, D=-1 leaves [1, 3, 4], so B gets 1 and D
                // gets 3.
                var currentAvailSlot = new List<int>() { 1, 2, 3, 4, 5 };
                for (int i = 0; i < _uiData.positionInfo.Length; i++)
                {
                    if (_uiData.positionInfo[i] != null)
                    {
                        int skillPos = _uiData.positionInfo[i].GetSkillPosId(_uiData.Type);
                        if (skillPos > 0)
                        {
                            Debug.Log("Hero ID " + _uiData.positionInfo[i].UserHeroId + "; SkillPos " + skillPos);
                            _currentSkillPosData.Add(_uiData.positionInfo[i].UserHeroId, skillPos);
                            currentAvailSlot.Remove(skillPos);
                        }
                    }
                }
                if (currentAvailSlot.Count > 0)
                {
                    for (int i = 0; i < _uiData.positionInfo.Length; i++)
                    {
                        if (currentAvailSlot.Count == 0) break;
                        // A hero whose skill order is exactly 0 is neither kept nor given a slot.
                        if (_uiData.positionInfo[i] != null && _uiData.positionInfo[i].GetSkillPosId(_uiData.Type) < 0)
                        {
                            Debug.Log("Hero ID " + _uiData.positionInfo[i].UserHeroId + "; SkillPos " + currentAvailSlot[0]);
                            _currentSkillPosData.Add(_uiData.positionInfo[i].UserHeroId, currentAvailSlot[0]);
                            currentAvailSlot.RemoveAt(0);
                        }
                    }
                }
            }
            return _currentSkillPosData;
        }

        /// <summary>
        /// Returns the current pet's base id, or Default_Invalid_Data when no pet is selected.
        /// </summary>
        public int GetCurrentBattlePetId()
        {
            if (_uiData.CurrentPet == null) return DataDefine.Default_Invalid_Data;
            return _uiData.CurrentPet.Template.BaseId;
        }

        /// <summary>
        /// Hiding ignores validHalo; only showing refreshes the tip contents.
        /// </summary>
        void SetHaloTip(bool isShow,HaloInfo[] validHalo)
        {
            haloTip.gameObject.SetActive(isShow);
            if (isShow)
            {
                haloTip.RefreshUI(validHalo);
            }
        }

        /// <summary>
        /// Maps each placed hero to its 1-based slot. anyChange is set when a placed hero's stored
        /// slot differs, or when an empty slot used to hold a hero. For example, stored A=1 and B=2
        /// with current slots [B, empty] set it both ways.
        /// </summary>
        public Dictionary<int, int> GetCurrentTeamPosData(out bool anyChange)
        {
            anyChange = false;
            _currentHeroPosData.Clear();
            for (int i = 0; i < _uiData.positionInfo.Length; i++)
            {
                var hero = _uiData.positionInfo[i];
                if (hero != null)
                {
                    _currentHeroPosData.Add(hero.UserHeroId, i + 1);
                    if (hero.GetTeamPosId(_uiData.Type) != i + 1)
                    {
                        anyChange = true;
                    }
                }
                else if(_uiData.HeroDatas.Exists(h=>h.GetTeamPosId(_uiData.Type) == i + 1))
                {
                    anyChange = true;
                }
            }
            return _currentHeroPosData;
        }

        /// <summary>
        /// Placed heroes in slot order, with empty slots skipped.
        /// </summary>
        public List<ITeamPosHero> GetNowInTeamHero()
        {
            _tempInTeamHeroes.Clear();
            for (int i = 0; i < _uiData.positionInfo.Length; i++)
            {
                if (_uiData.positionInfo[i] != null)
                {
                    _tempInTeamHeroes.Add(_uiData.positionInfo[i]);
                }
            }
            return _tempInTeamHeroes;
        }

        /// <summary>
        /// Compares against _currentHeroPosData as last filled by GetCurrentTeamPosData, not the
        /// live slots.
        /// </summary>
        public bool CheckIfAllHeroInPosition()
        {
            return _uiData.HeroDatas.Count == _currentHeroPosData.Count;
        }

        /// <summary>
        /// Sources that lead straight into a fight return true and plain formation sources return
        /// false; any unlisted source also returns false.
        /// </summary>
        public bool IsGoingToFight()
        {
            switch (_uiData.OpenSource)
            {
                case TeamPosSourceType.ATTACK:
                case TeamPosSourceType.ARENA:
                case TeamPosSourceType.GUILD:
                case TeamPosSourceType.TOTAL:
                case TeamPosSourceType.TRAIN_SELF:
                case TeamPosSourceType.SENIORARENA1:
                case TeamPosSourceType.SENIORARENA2:
                case TeamPosSourceType.SENIORARENA3:
                case TeamPosSourceType.WARRIOR:
                case TeamPosSourceType.ADVENTURE:
                case TeamPosSourceType.AUTOARENA:
                case TeamPosSourceType.FORTRESS:
                    return false;
                case TeamPosSourceType.INSTANCE_FIGHT:
                case TeamPosSourceType.WARRIOR_FIGHT:
                case TeamPosSourceType.ARENA_FIGHT:
                case TeamPosSourceType.ADVENTURE_FIGHT:
                case TeamPosSourceType.FORTRESS_FIGHT:
                case TeamPosSourceType.GUILD_FIGHT:
                case TeamPosSourceType.GUILD_BOSS_FIGHT:
                case TeamPosSourceType.TRAINTOWER_FIGHT:
                case TeamPosSourceType.STAGE_FIGHT:
                    return true;
                default: return false;
            }
        }

        /// <summary>
        /// Sends the request that starts the fight for the open source. Fortress, warrior and
        /// adventure fights, and every unlisted source, send nothing here.
        /// </summary>
        public void DealNextFightStep()
        {
            switch(_uiData.OpenSource)
            {
                case TeamPosSourceType.INSTANCE_FIGHT:
                    CS2GSHandler.ReqInstanceStarBattleData(_uiData.NextFightPara);
                    break;
                case TeamPosSourceType.ARENA_FIGHT:
                    CS2GSHandler.ReqSelectArenaEnemy(_uiData.NextFightPara);
                    break;
                case TeamPosSourceType.GUILD_FIGHT:
                    CS2GSHandler.ReqSelectOneGuildBattleEnemy(_uiData.NextFightString,_uiData.NextFightPara);
                    break;
                case TeamPosSourceType.GUILD_BOSS_FIGHT:
                    CS2GSHandler.ReqStartGuildBossFight();
                    break;
                case TeamPosSourceType.TRAINTOWER_FIGHT:
                    CS2GSHandler.ReqTowerBattle(_uiData.NextFightPara);
                    break;
                case TeamPosSourceType.STAGE_FIGHT:
                    // A stage fight makes sure the fight window is open before challenging the
                    // stage boss.
                    if (!DQWindowManager.Instance.CheckIsOpen<UIFightWindow>())
                    {
                        DQWindowManager.Instance.OpenWindow<UIFightWindow>();
                    }
                    CS2GSHandler.ReqChallengeStageBoss();
                    break;
                case TeamPosSourceType.FORTRESS_FIGHT:
                case TeamPosSourceType.WARRIOR_FIGHT:
                case TeamPosSourceType.ADVENTURE_FIGHT:
                default: break;
            }
        }

        /// <summary>
        /// Drag preview: the model in the nearest slot slides into the dragged slot's home, and the
        /// one displaced before slides back. TempMovedPositionID records which slot is currently
        /// displaced.
        /// </summary>
        private void UpdateCurrentDragPositions(Vector2 curPos)
        {
            int _nearestPositionID = CheckNearestPositionID(curPos);
            // Back over its own slot: any displaced model returns home and nothing new moves.
            if (_nearestPositionID == _uiData.DragPositionID) //最近的槽位为点下时的槽位
            {
                if (_uiData.TempMovedPositionID != DataDefine.Default_Invalid_Data)
                {
                    myTeamPosition[_uiData.TempMovedPositionID - 1].MoveToTarget(myTeamModelBasePosition[_uiData.TempMovedPositionID - 1]);
                }
                return;
            }
            // The nearest slot is already the displaced one, so no move is needed.
            if (_uiData.TempMovedPositionID == _nearestPositionID) return;
            if (_uiData.TempMovedPositionID != DataDefine.Default_Invalid_Data)
            {
                myTeamPosition[_uiData.TempMovedPositionID - 1].MoveToTarget(myTeamModelBasePosition[_uiData.TempMovedPositionID - 1]);
            }
            myTeamPosition[_nearestPositionID - 1].MoveToTarget(myTeamModelBasePosition[_uiData.DragPositionID - 1]);
            _uiData.TempMovedPositionID = _nearestPositionID;
        }

        /// <summary>
        /// On drop, the two slot entries are swapped, and a drop on an empty slot moves the hero
        /// there. The swap lives in the data: RefreshMyTeam repaints and every view jumps back to
        /// its home position.
        /// </summary>
        private void UpdateFinalDragPositions(Vector2 curPos)
        {
            int _nearestPositionID = CheckNearestPositionID(curPos);
            if(_nearestPositionID != _uiData.DragPositionID)
            {
                var target = _uiData.positionInfo[_nearestPositionID - 1];
                _uiData.positionInfo[_nearestPositionID - 1] = _uiData.positionInfo[_uiData.DragPositionID - 1];
                _uiData.positionInfo[_uiData.DragPositionID - 1] = target;
                RefreshMyTeam();
                HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.英雄下阵);
            }
            for (int i = 0; i < myTeamPosition.Length; i++)
            {
                myTeamPosition[i].JumpToTarget(myTeamModelBasePosition[i]);
            }
            // Both drag ids are reset so the next drag starts with no displaced slot.
            this._uiData.DragPositionID = DataDefine.Default_Invalid_Data;
            this._uiData.TempMovedPositionID = DataDefine.Default_Invalid_Data;
        }

        /// <summary>
        /// Returns the 1-based slot whose home position is nearest to curPos, or the dragged slot
        /// when none is near enough, so a drop far from every slot changes nothing.
        /// </summary>
        private int CheckNearestPositionID(Vector2 curPos)
        {
            int _nearestPositionID = 1;
            // Holds a plain distance from magnitude in panel local units; starting at 1000 means
            // only slots closer than that are considered, and on a tie the first slot wins.
            float _distanceSqr = 1000f;
            for (int i = 0; i < myTeamModelBasePosition.Length; i++)
            {
                var __d = (myTeamModelBasePosition[i] - curPos).magnitude;
                if (__d < _distanceSqr)
                {
                    _distanceSqr = __d;
                    _nearestPositionID = i + 1;
                }
            }
            // A slot only counts when under 300 units away. For example, 120 from slot 3 and 250
            // from slot 4 gives slot 3, and all slots at 300 or more give DragPositionID.
            if (_distanceSqr < 300f)
            {
                return _nearestPositionID;
            }
            return this._uiData.DragPositionID;
        }

    }
}
