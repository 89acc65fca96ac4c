/*
 * Drives the lower star-up panel for one hero: it shows the current and next star images, the item
 * and gold cost, and up to three material slots, and sends the star-up request. SetBottomData is
 * the entry point, since it runs init once to find child widgets, wire click handlers and register
 * message listeners before it stores the hero and redraws. Each slot keeps its own list of chosen
 * UserHeroIds. Message 20 opens the choose popup seeded with that slot's list and the heroes not
 * taken by the other slots; message 24 replaces the list and redraws. The star-up click rechecks
 * counts, item and gold before it sends every chosen id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// All widget lookups in LoadContent use paths relative to this component's transform, so the
    /// panel prefab's child names must match them.
    /// </summary>
    public class UIRaisingStarBottom : MMLib.UI.DecorateMono
    {
        private Transform _raisingStarsBlock;
        private Image _raisingDetailButton;
        /// <summary>
        /// Slot widgets indexed 0 to 2. They are filled from mat1..mat3 at the end of init, so the
        /// array holds nulls until init has run; RefreshUI pairs index i with the i-th star-up
        /// requirement.
        /// </summary>
        private UIStarUpMaterialItemPrefab[] mats = new UIStarUpMaterialItemPrefab[3];
        private Button _raisingStarButton;
        private Button tintButton;
        /// <summary>
        /// validPage holds the cost and material UI and invalidPage replaces it once the hero is at
        /// max star; RefreshUI keeps exactly one of the two active.
        /// </summary>
        private GameObject validPage;
        private GameObject invalidPage;
        private UIStarUpMaterialItemPrefab mat1;
        private UIStarUpMaterialItemPrefab mat2;
        private UIStarUpMaterialItemPrefab mat3;

        private RectTransform _preStarsRect;
        private Image _preStars;
        private RectTransform _nowStarsRect;
        private Image _nowStars;
        private Image _costItemIcon;
        private HeroStarUpMaterialChoosePopupUI chooseMatUI;


        private Image _soulShowIcon;
        private Text _soulShowNameText;

        //经验道具
        private Text expItemLabel;
        //金币消耗
        private Text goldLabel;
        //选择材料UI
        private Transform chooseMaterialPopup;
        //魂力值
        private Text _soulShowText;

        /// <summary>
        /// Hero being upgraded, set by SetBottomData. Every refresh, validation and candidate
        /// filter reads its template and UserHeroId, so these parts only work after the first
        /// SetBottomData.
        /// </summary>
        private HeroInfo _uidata;
        /// <summary>
        /// Guards init so that widget lookup, click wiring and listener registration happen once.
        /// </summary>
        private bool _isInit = false;

        /// <summary>
        /// UserHeroIds chosen for slots 1, 2 and 3. A hero in one list is kept out of the
        /// candidates of the other two, so one hero cannot fill two slots. The lists are cleared on
        /// each SetBottomData and replaced wholesale on message 24.
        /// </summary>
        private List<int> materialList1 = new List<int>();
        private List<int> materialList2 = new List<int>();
        private List<int> materialList3 = new List<int>();

        /// <summary>
        /// Must run before any other member touches the widgets; SetBottomData calls it lazily on
        /// first use.
        /// </summary>
        public void init()
        {
            // LoadContent comes first because the handlers wired below dereference the widgets it
            // finds.
            LoadContent();
            InitEventListener();

            UIEventListener.Get(_raisingDetailButton.gameObject).OnClick = (go, evnetData) =>
            {
                // Raises a detail-tip event instead of opening a panel directly, so whichever
                // listener handles that event decides what is shown.
                MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.CastEvent(this,new HeroDetailTipEventArgs(1, HeroDetailTipEnum.RaisingStarDetail));
            };

            UIEventListener.Get(tintButton.gameObject).OnClick = (go, evnetData) =>
            {
                MessageBoxPopupData data = new MessageBoxPopupData();
                data.MessageType = MessageBoxType.白框提示板适配高度;
                data.Content = MMLib.LocalizationHelper.FormatString("Local_CS_JG_53");
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(data);
            };

            // Checks run in a fixed order and each failure returns before any request is sent:
            // material counts per slot first, then the cost item, then gold.
            UIEventListener.Get(_raisingStarButton.gameObject).OnClick = (go, evnetData) =>
            {
                //做材料有效性验证（材料数量验证、主角色消耗验证）
                List<HeroStarUpInfo> materialCost = MMLib.HUSingleton<HeroManager>.Instance.GetHeroStarUpData(_uidata.HeroTemplate.StarUpId);
                // Counts come from the lists as they stand at click time, because the player may
                // have changed them since the last refresh.
                int[] materialNum = new int[3] { materialList1.Count, materialList2.Count, materialList3.Count };

                // Requirement i is matched to slot i + 1. Example: the requirements need 2 and 1
                // and the chosen counts are 2, 0, 0, so slot 1 passes, slot 2 fails and the
                // shortage message is shown. Only the counts are checked here; which heroes could
                // be picked was already limited by the popup's candidate list.
                for (int i = 0; i < materialCost.Count; i++)
                {
                    if (materialNum[i] < materialCost[i].NumNeed)
                    {
                        UIUtil.ShowShortMessage(MMLib.LocalizationHelper.FormatString("Local_CS_JG_22"));//"材料不足，请查看所需升星材料中武将星级与数量是否符合要求！"
                        return;
                    }
                }
                // Cost is keyed by the hero's current star, the same lookup RefreshUI uses for the
                // labels.
                HeroStarUpCostInfo info = MMLib.HUSingleton<HeroManager>.Instance.GetStarUpCostInfo(_uidata.HeroTemplate.Star);
                if (User.Me.GetItemNum(info.ItemCostId) < info.ItemCostNum)
                {
                    // The message is filled with the localized name of the item that is short.
                    UIUtil.ShowShortMessage(MMLib.LocalizationHelper.FormatString("Local_CS_JG_74", MMLib.HUSingleton<GoodDataManager>.Instance.GetItemInfo(info.ItemCostId).LocalName));
                    return;
                }

                // When gold is short this handler returns without showing a message of its own.
                if (!User.Me.IsGoldEnough((int)info.GoldCost))
                {
                    return;
                }
                //发送升星请求
                int mainHeroId = _uidata.UserData.UserHeroId;
                // Ids are joined in slot order 1, 2, 3, and the upgraded hero travels separately
                // as mainHeroId.
                List<int> matIds = new List<int>();
                for (int i = 0; i < materialList1.Count; i++)
                {
                    matIds.Add(materialList1[i]);
                }
                for (int i = 0; i < materialList2.Count; i++)
                {
                    matIds.Add(materialList2[i]);
                }
                for (int i = 0; i < materialList3.Count; i++)
                {
                    matIds.Add(materialList3[i]);
                }

                // The slot selections are not cleared here; they stay until the next
                // SetBottomData.
                CS2GSHandler.ReqHeroStarUp(mainHeroId, matIds);
            };

            // The 1-based ids given here must match the matID branches in HandleUI2UIMessage and
            // isValidHero.
            mats[0] = mat1;
            mat1.matID = 1;
            mats[1] = mat2;
            mat2.matID = 2;
            mats[2] = mat3;
            mat3.matID = 3;

            _isInit = true;
        }

        #region MessageEvent

        /// <summary>
        /// Subscribes to both channels; OnDestroy removes the same two handlers, so a destroyed
        /// panel stops receiving messages.
        /// </summary>
        private void InitEventListener()
        {
            MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
            MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
        }

        void OnDestroy()
        {
            MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
            MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
        }

        #endregion

        #region 控件初始化

        /// <summary>
        /// 加载ui控件
        /// </summary>
        protected void LoadContent()
        {
            // If a child in the prefab is renamed or moved, the matching lookup here no longer
            // finds it.
            _raisingStarsBlock = UIUtil.FindComponent<Transform>(transform, "valid/raisingStarsBlock");
            // The detail button is looked up as an Image, not a Button; its clicks are handled
            // through UIEventListener in init.
            _raisingDetailButton = UIUtil.FindComponent<Image>(this.transform, "valid/raisingStarsBlock/raisingDetailButton");
            _raisingStarButton = UIUtil.FindComponent<Button>(this.transform, "valid/raisingStarButton");
            tintButton = UIUtil.FindComponent<Button>(transform, "tintButton");
            validPage = UIUtil.FindComponent<Transform>(this.transform, "valid").gameObject;
            invalidPage = UIUtil.FindComponent<Transform>(this.transform, "invalid").gameObject;
            mat1 = UIUtil.SetComponent<UIStarUpMaterialItemPrefab>(transform, "valid/materialBlock/material1");
            mat2 = UIUtil.SetComponent<UIStarUpMaterialItemPrefab>(transform, "valid/materialBlock/material2");
            mat3 = UIUtil.SetComponent<UIStarUpMaterialItemPrefab>(transform, "valid/materialBlock/material3");
            _preStarsRect = UIUtil.FindComponent<RectTransform>(this.transform, "valid/raisingStarsBlock/preStars");
            _preStars = UIUtil.FindComponent<Image>(this.transform, "valid/raisingStarsBlock/preStars");
            _nowStarsRect = UIUtil.FindComponent<RectTransform>(this.transform, "valid/raisingStarsBlock/nowStars");
            _nowStars = UIUtil.FindComponent<Image>(this.transform, "valid/raisingStarsBlock/nowStars");
            expItemLabel = UIUtil.FindComponent<Text>(this.transform, "valid/expItemBar/expItemCostLabel");
            _costItemIcon = UIUtil.FindComponent<Image>(transform, "valid/expItemBar/expItemIcon");
            goldLabel = UIUtil.FindComponent<Text>(this.transform, "valid/goldBar/goldCostLabel");
            _soulShowText = UIUtil.FindComponent<Text>(transform, "soulShow/Iconpanel/soulValue");
            chooseMaterialPopup = UIUtil.FindComponent<Transform>(transform, "chooseMaterialPopup");
            // The choose popup's UI component is set up on the popup transform found just above,
            // so that lookup must come first.
            chooseMatUI = UIUtil.SetComponent<HeroStarUpMaterialChoosePopupUI>(chooseMaterialPopup, "");

            _soulShowIcon = UIUtil.FindComponent<Image>(transform, "soulShow/Iconpanel/Icon");
            _soulShowNameText = UIUtil.FindComponent<Text>(transform, "soulShow/Text");
        }

        #endregion

        /// <summary>
        /// Initializes once, switches to the given hero, drops all three slot selections because
        /// they were made for the previous hero, and redraws.
        /// </summary>
        public void SetBottomData(HeroInfo info)
        {
            if (!_isInit)
            {
                init();
            }
            this._uidata = info;
            materialList1.Clear();
            materialList2.Clear();
            materialList3.Clear();
            RefreshUI();
        }

        /// <summary>
        /// Rebuilds everything from _uidata and the three slot lists; it also runs after a slot
        /// selection is confirmed.
        /// </summary>
        private void RefreshUI()
        {
            //界面显示
            HeroStarUpCostInfo info = MMLib.HUSingleton<HeroManager>.Instance.GetStarUpCostInfo(_uidata.HeroTemplate.Star);
            // Closes the choose popup on every redraw, including the one that follows a confirmed
            // selection.
            chooseMaterialPopup.gameObject.SetActive(false);

            //魂力值更新
            _soulShowText.text = UIUtil.GetLargeNumDisplay(User.Me.GetItemNum(info.ItemCostId));

            // At max star only the invalid page is shown, and nothing below this point is
            // refreshed.
            if (info.IsMaxStar == 1)//角色达到当前最高星级
            {
                validPage.SetActive(false);
                invalidPage.SetActive(true);
                return;
            }
            else
            {
                validPage.SetActive(true);
                invalidPage.SetActive(false);
            }
            //升星界面星级刷新
            _preStars.sprite = _uidata.HeroTemplate.StarImage;
            _preStarsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, _uidata.HeroTemplate.StarImageWidth);
            HeroStarDisplayConfigData starImageCfg = MMLib.HUSingleton<CommonConfig>.Instance.GetHeroStarDisplayConfig(_uidata.HeroTemplate.Star + 1);

            _nowStars.sprite = MMLib.MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSpriteByPath(starImageCfg.DisplayImagePath);
            _nowStarsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, starImageCfg.ImageLength);

            // Only cost item ids 1 and 2 set an icon and name; any other id leaves the sprites and
            // name from the previous refresh.
            if (info.ItemCostId == 1)
            {
                _costItemIcon.sprite = MMLib.MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSprite("Common", "1_ico_4");
                _soulShowIcon.sprite = MMLib.MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSprite("Common", "1_ico_4");
                _soulShowNameText.text = MMLib.HUSingleton<GoodDataManager>.Instance.GetItemInfo(1).LocalName;
            }
            else if (info.ItemCostId == 2)
            {
                _costItemIcon.sprite = MMLib.MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSprite("Common", "1_ico_3");
                _soulShowIcon.sprite = MMLib.MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSprite("Common", "1_ico_3");
                _soulShowNameText.text = MMLib.HUSingleton<GoodDataManager>.Instance.GetItemInfo(2).LocalName;
            }

            expItemLabel.text = UIUtil.GetLargeNumDisplay(info.ItemCostNum);
            goldLabel.text = UIUtil.GetLargeNumDisplay((float)info.GoldCost);//多少钱

            List<HeroStarUpInfo> materialCost = MMLib.HUSingleton<HeroManager>.Instance.GetHeroStarUpData(_uidata.HeroTemplate.StarUpId);
            // All slots are hidden first, so that with fewer than three requirements the unused
            // slots stay hidden.
            mat1.gameObject.SetActive(false);
            mat2.gameObject.SetActive(false);
            mat3.gameObject.SetActive(false);

            int[] materialNum = new int[3] { materialList1.Count, materialList2.Count, materialList3.Count };

            // The loop is bounded by both the requirement count and the three widgets. Each slot
            // receives its requirement, how many heroes are chosen for it, and whether enough
            // eligible heroes exist to fill it.
            for (int i = 0; i < materialCost.Count && i < mats.Length; i++)
            {
                mats[i].gameObject.SetActive(true);
                mats[i].RefreshItem(materialCost[i], materialNum[i], isValidHero(materialCost[i], i + 1));
            }

        }

        //升星成功显示
        public void ShowStarUpSuccessPopup(HeroInfo info)
        {
            // Only wraps the given hero in popup data and opens the success window.
            HeroStarUpSuccessPopupData testData = new HeroStarUpSuccessPopupData();
            testData.thisHeroInfo = info;
            DQWindowManager.Instance.OpenWindow<HeroStarUpSuccessPopupUI>(testData);
        }
        /// <summary>
        /// Dispatches on MsgId; ids other than 20 and 24 fall through and are ignored.
        /// </summary>
        private void HandleUI2UIMessage(object sender, MMLib.MMMessageEventArgs eventArgs)
        {
            switch (eventArgs.MsgId)
            {
                case 20:   //启动材料选择页面
                    {
                        OpenMaterialChoosePageEventArgs test = eventArgs as OpenMaterialChoosePageEventArgs;
                        // The popup is made visible first and receives its data through InitData
                        // at the end of this case.
                        chooseMaterialPopup.gameObject.SetActive(true);
                        List<HeroStarUpInfo> materialCost = MMLib.HUSingleton<HeroManager>.Instance.GetHeroStarUpData(_uidata.HeroTemplate.StarUpId);//获取升星所需材料

                        int matID = test.matID;
                        HeroStarUpMaterialChoosePopupUIData data = new HeroStarUpMaterialChoosePopupUIData();
                        data.matID = matID;
                        // matID is 1-based, so requirement matID - 1 supplies the count the popup
                        // asks for.
                        data.needNum = MMLib.HUSingleton<HeroManager>.Instance.GetHeroStarUpData(_uidata.HeroTemplate.StarUpId)[matID - 1].NumNeed;
                        if (matID == 1)
                        {
                            // Current and origin get separate copies of the slot's present choice,
                            // so a change to one list does not alter the other or materialList1.
                            data.currentSelectHeroIDList.Clear();
                            data.originSelectHeroIDList.Clear();
                            foreach (var i in materialList1)
                            {
                                data.currentSelectHeroIDList.Add(i);
                                data.originSelectHeroIDList.Add(i);
                            }
                            // Candidates are the owned heroes not in slot 2 or 3 that match
                            // requirement 0 and are not the hero being upgraded. Heroes already in
                            // slot 1 stay in the list. Lock state is not checked at this step,
                            // unlike in isValidHero.
                            data.allValidHero.Clear();
                            foreach (var i in User.Me.GetHeroes())
                            {
                                if (
                                    !materialList2.Contains(i.UserData.UserHeroId)
                                    && !materialList3.Contains(i.UserData.UserHeroId)
                                    && isThisAValidHero(materialCost[0], i)
                                    && this._uidata.UserData.UserHeroId != i.UserData.UserHeroId
                                    )
                                {
                                    data.allValidHero.Add(i);
                                }
                            }
                        }
                        else if (matID == 2)
                        {
                            // Same steps as slot 1, seeded from materialList2, matched against
                            // requirement 1, with slots 1 and 3 excluded.
                            data.currentSelectHeroIDList.Clear();
                            data.originSelectHeroIDList.Clear();
                            foreach (var i in materialList2)
                            {
                                data.currentSelectHeroIDList.Add(i);
                                data.originSelectHeroIDList.Add(i);
                            }
                            data.allValidHero.Clear();
                            foreach (var i in User.Me.GetHeroes())
                            {
                                if (
                                    !materialList1.Contains(i.UserData.UserHeroId)
                                    && !materialList3.Contains(i.UserData.UserHeroId)
                                    && isThisAValidHero(materialCost[1], i)
                                    && this._uidata.UserData.UserHeroId != i.UserData.UserHeroId
                                    )
                                {
                                    data.allValidHero.Add(i);
                                }
                            }
                        }
                        else if (matID == 3)
                        {
                            // Same steps again for slot 3, matched against requirement 2, with
                            // slots 1 and 2 excluded.
                            data.currentSelectHeroIDList.Clear();
                            data.originSelectHeroIDList.Clear();
                            foreach (var i in materialList3)
                            {
                                data.currentSelectHeroIDList.Add(i);
                                data.originSelectHeroIDList.Add(i);
                            }
                            data.allValidHero.Clear();
                            foreach (var i in User.Me.GetHeroes())
                            {
                                if (
                                    !materialList1.Contains(i.UserData.UserHeroId)
                                    && !materialList2.Contains(i.UserData.UserHeroId)
                                    && isThisAValidHero(materialCost[2], i)
                                    && this._uidata.UserData.UserHeroId != i.UserData.UserHeroId
                                    )
                                {
                                    data.allValidHero.Add(i);
                                }
                            }
                        }

                        // Hands the finished data to the popup, which runs after the candidate
                        // lists above are complete.
                        chooseMatUI.InitData(data);
                    }
                    break;
                case 24:   //材料确认并存储选择
                    {
                        // Message 24 carries the slot id and the final list of chosen UserHeroIds.
                        CheckMaterialListEventArgs test = eventArgs as CheckMaterialListEventArgs;
                        int matID = test.matID;
                        if (matID == 1)
                        {
                            // The slot list is replaced by a new List built from an array, so
                            // later changes to the event's list do not reach it.
                            materialList1 = new List<int>(test.chooseHeroList.ToArray());

                        }
                        else if (matID == 2)
                        {
                            materialList2 = new List<int>(test.chooseHeroList.ToArray());
                        }
                        else if (matID == 3)
                        {
                            materialList3 = new List<int>(test.chooseHeroList.ToArray());
                        }
                        // The redraw recomputes each slot's count and validity and closes the
                        // popup.
                        RefreshUI();
                    }
                    break;
            }
        }

        private void HandleLogic2UIMessage(object sender, MMLib.MMMessageEventArgs eventArgs)
        {

        }

        /// <summary>
        /// Tells whether enough heroes exist to fill slot matID. It counts owned heroes that match
        /// the requirement, are not the upgraded hero, are not locked and are not chosen in the
        /// other two slots, then compares that count with NumNeed. Heroes chosen in this same slot
        /// still count. Example: NumNeed is 2 and three unlocked heroes match, one of them in slot
        /// 2; the count is 2, so the result is true. An unknown matID or type gives false.
        /// </summary>
        private bool isValidHero(HeroStarUpInfo info, int matID)
        {
            List<HeroInfo> heroes = User.Me.GetHeroes();//所有可选材料
            if (matID == 1)
            {
                // SPE_HERO matches HeroId and star, SPE_COUNTRY_HERO matches CountryType as int
                // and star, and ALL_HERO matches star only; these are the same rules
                // isThisAValidHero applies.
                if (info.Type == HeroStarUpType.SPE_HERO)
                {
                    return ListExtension.FindAllInternal(heroes, t => t.HeroTemplate.HeroId == info.DetailId && t.HeroTemplate.Star == info.Star && t.UserData.UserHeroId != this._uidata.UserData.UserHeroId
                      && !t.IsLocked && !materialList2.Contains(t.UserData.UserHeroId) && !materialList3.Contains(t.UserData.UserHeroId)
                      ).Count >= info.NumNeed;
                }
                else if (info.Type == HeroStarUpType.SPE_COUNTRY_HERO)
                {
                    return ListExtension.FindAllInternal(heroes, t => ((int)t.HeroTemplate.CountryType == info.DetailId && t.HeroTemplate.Star == info.Star) && t.UserData.UserHeroId != this._uidata.UserData.UserHeroId
                      && !t.IsLocked && !materialList2.Contains(t.UserData.UserHeroId) && !materialList3.Contains(t.UserData.UserHeroId)
                      ).Count >= info.NumNeed;
                }
                else if (info.Type == HeroStarUpType.ALL_HERO)
                {
                    return ListExtension.FindAllInternal(heroes, t => t.HeroTemplate.Star == info.Star && t.UserData.UserHeroId != this._uidata.UserData.UserHeroId
                      && !t.IsLocked && !materialList2.Contains(t.UserData.UserHeroId) && !materialList3.Contains(t.UserData.UserHeroId)
                      ).Count >= info.NumNeed;
                }
            }
            else if (matID == 2)
            {
                if (info.Type == HeroStarUpType.SPE_HERO)
                {
                    return ListExtension.FindAllInternal(heroes, t => t.HeroTemplate.HeroId == info.DetailId && t.HeroTemplate.Star == info.Star
                                              && t.UserData.UserHeroId != this._uidata.UserData.UserHeroId && !t.IsLocked && !materialList1.Contains(t.UserData.UserHeroId) && !materialList3.Contains(t.UserData.UserHeroId)
                      ).Count >= info.NumNeed;
                }
                else if (info.Type == HeroStarUpType.SPE_COUNTRY_HERO)
                {
                    return ListExtension.FindAllInternal(heroes, t => ((int)t.HeroTemplate.CountryType == info.DetailId && t.HeroTemplate.Star == info.Star)
                                              && t.UserData.UserHeroId != this._uidata.UserData.UserHeroId && !t.IsLocked && !materialList1.Contains(t.UserData.UserHeroId) && !materialList3.Contains(t.UserData.UserHeroId)
                      ).Count >= info.NumNeed;
                }
                else if (info.Type == HeroStarUpType.ALL_HERO)
                {
                    return ListExtension.FindAllInternal(heroes, t => t.HeroTemplate.Star == info.Star
                                            && t.UserData.UserHeroId != this._uidata.UserData.UserHeroId && !t.IsLocked && !materialList1.Contains(t.UserData.UserHeroId) && !materialList3.Contains(t.UserData.UserHeroId)
                      ).Count >= info.NumNeed;
                }
            }
            else if (matID == 3)
            {
                if (info.Type == HeroStarUpType.SPE_HERO)
                {
                    return ListExtension.FindAllInternal(heroes, t => t.HeroTemplate.HeroId == info.DetailId && t.HeroTemplate.Star == info.Star
                                            && t.UserData.UserHeroId != this._uidata.UserData.UserHeroId && !t.IsLocked && !materialList1.Contains(t.UserData.UserHeroId) && !materialList2.Contains(t.UserData.UserHeroId)
                      ).Count >= info.NumNeed;
                }
                else if (info.Type == HeroStarUpType.SPE_COUNTRY_HERO)
                {
                    return ListExtension.FindAllInternal(heroes, t => ((int)t.HeroTemplate.CountryType == info.DetailId && t.HeroTemplate.Star == info.Star)
                                            && t.UserData.UserHeroId != this._uidata.UserData.UserHeroId && !t.IsLocked && !materialList1.Contains(t.UserData.UserHeroId) && !materialList2.Contains(t.UserData.UserHeroId)
                      ).Count >= info.NumNeed;
                }
                else if (info.Type == HeroStarUpType.ALL_HERO)
                {
                    return ListExtension.FindAllInternal(heroes, t => t.HeroTemplate.Star == info.Star
                                           && t.UserData.UserHeroId != this._uidata.UserData.UserHeroId && !t.IsLocked && !materialList1.Contains(t.UserData.UserHeroId) && !materialList2.Contains(t.UserData.UserHeroId)
                      ).Count >= info.NumNeed;
                }
            }
            return false;
        }

        /// <summary>
        /// Matches one hero against a requirement with no exclusions; HandleUI2UIMessage adds the
        /// slot and self exclusions when it builds popup candidates. Types other than the three
        /// listed never match.
        /// </summary>
        private bool isThisAValidHero(HeroStarUpInfo info, HeroInfo hero)
        {
            if (info.Type == HeroStarUpType.SPE_HERO)
            {
                return hero.HeroTemplate.HeroId == info.DetailId && hero.HeroTemplate.Star == info.Star;
            }
            else if (info.Type == HeroStarUpType.SPE_COUNTRY_HERO)
            {
                // CountryType is compared as an int against DetailId, so the enum's numeric values
                // must line up with the config ids.
                return (int)hero.HeroTemplate.CountryType == info.DetailId && hero.HeroTemplate.Star == info.Star;
            }
            else if (info.Type == HeroStarUpType.ALL_HERO)
            {
                return hero.HeroTemplate.Star == info.Star;
            }
            return false;
        }

    }
}
