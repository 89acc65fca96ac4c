/*
 * Main hero list window with two views, the user's heroes and the full gallery, and two filter
 * modes, by major type or by nation. All view and filter state lives in a UIHeroSelectWindowData.
 * Clicks change that state and call RefreshWindowUI, which swaps the tab sprites, refills the
 * looping scroll through GetValidHeroInfoList, and shows the matching filter row and hero count.
 * The filter tags are HeroFilterButtonUI components that exchange SelectHeroFilterEventArgs
 * messages with the window: the window casts the current selection, and its handler stores a newly
 * chosen value and redraws.
 */
using System;
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    [UIWindow("HeroSelectWindow/HeroSelectWindow", UIWindowType.Normal, -900)]
    public class UIHeroSelectWindow : UIBaseWindow
    {
        /// <summary>
        /// Set in Open and read by every click and message handler, so those handlers rely on Open
        /// having run first.
        /// </summary>
        UIHeroSelectWindowData _windowData;

        //主窗体组件

        //中部scroll
        UnityEngine.UI.LoopVerticalScrollRect herosScrollRect;

        GameObject _fightTeamBtn;


        //顶部横条
        Text heroNumLabel;
        GameObject addHeroNumButton;

        //过滤筛选
        Text heroFilterLabel;
        GameObject chooseFilterButton;
        Image heroFilterChooseBar;

        //玩家图鉴和全部图鉴
        Image myGalleryViewButton;
        Image myGalleryIcon;
        Image allGalleryViewButton;
        Image allGallertyIcon;

        //主窗体内选择过滤器的条目部分
        //职业过滤部分
        GameObject topBarType;
        GameObject allHeroTag;
        GameObject knightTag;
        GameObject mageTag;
        GameObject priestTag;
        GameObject warriorTag;
        GameObject archerTag;
        GameObject assasinTag;
        //国家类型过滤部分
        GameObject topBarNation;
        GameObject allNationTag;
        GameObject nationTag1;
        GameObject nationTag2;
        GameObject nationTag3;
        GameObject nationTag4;
        GameObject nationTag5;
        GameObject nationTag6;

        Image _helpBtn;

        Image mask;
        /// <summary>
        /// Both sit inside heroFilterChooseBar. Picking one closes the bar and switches the filter
        /// mode.
        /// </summary>
        GameObject chooseTypeFilterButton,chooseNationFillterButton;

        /// <summary>
        /// Only looks up components, and every path must match the prefab hierarchy. The tags
        /// heroTag1 to heroTag6 are bound to the six major types, in the order Init assigns them.
        /// </summary>
        protected override void LoadContent()
        {
            herosScrollRect = UIUtil.FindComponent<UnityEngine.UI.LoopVerticalScrollRect>(transform, "content/bg/herosScrollRect");
            _fightTeamBtn = UIUtil.FindComponent<Transform>(transform, "content/toFightButton").gameObject;
            heroNumLabel = UIUtil.FindComponent<Text>(transform, "content/heroNumBar/heroNumBg/heroNumLabel");
            addHeroNumButton = UIUtil.FindComponent<Transform>(transform, "content/heroNumBar/addHeroNumButton").gameObject;

            heroFilterLabel = UIUtil.FindComponent<Text>(transform, "content/heroFilterBar/heroFilterBg/heroFilterLabel");
            chooseFilterButton = UIUtil.FindComponent<Transform>(transform, "content/heroFilterBar/chooseFilterButton").gameObject;
            heroFilterChooseBar = UIUtil.FindComponent<Image>(transform, "content/heroFilterBar/heroFilterChooseBar");

            myGalleryViewButton = UIUtil.FindComponent<Image>(transform, "content/myGalleryViewButton");
            myGalleryIcon = UIUtil.FindComponent<Image>(transform, "content/myGalleryViewButton/myGalleryIcon");
            allGalleryViewButton = UIUtil.FindComponent<Image>(transform, "content/allGalleryViewButton");
            allGallertyIcon = UIUtil.FindComponent<Image>(transform, "content/allGalleryViewButton/allGallertyIcon");

            topBarType = UIUtil.FindComponent<Transform>(transform, "content/bg/topBarType").gameObject;
            allHeroTag = UIUtil.FindComponent<Transform>(topBarType.transform, "allHeroTag").gameObject;
            knightTag = UIUtil.FindComponent<Transform>(topBarType.transform, "heroTag1").gameObject;
            mageTag = UIUtil.FindComponent<Transform>(topBarType.transform, "heroTag2").gameObject;
            priestTag = UIUtil.FindComponent<Transform>(topBarType.transform, "heroTag3").gameObject;
            warriorTag = UIUtil.FindComponent<Transform>(topBarType.transform, "heroTag4").gameObject;
            archerTag = UIUtil.FindComponent<Transform>(topBarType.transform, "heroTag5").gameObject;
            assasinTag = UIUtil.FindComponent<Transform>(topBarType.transform, "heroTag6").gameObject;

            topBarNation = UIUtil.FindComponent<Transform>(transform, "content/bg/topBarNation").gameObject;
            allNationTag = UIUtil.FindComponent<Transform>(topBarNation.transform, "allNationTag").gameObject;
            nationTag1 = UIUtil.FindComponent<Transform>(topBarNation.transform, "nationTag1").gameObject;
            nationTag2 = UIUtil.FindComponent<Transform>(topBarNation.transform, "nationTag2").gameObject;
            nationTag3 = UIUtil.FindComponent<Transform>(topBarNation.transform, "nationTag3").gameObject;
            nationTag4 = UIUtil.FindComponent<Transform>(topBarNation.transform, "nationTag4").gameObject;
            nationTag5 = UIUtil.FindComponent<Transform>(topBarNation.transform, "nationTag5").gameObject;
            nationTag6 = UIUtil.FindComponent<Transform>(topBarNation.transform, "nationTag6").gameObject;

            mask = UIUtil.FindComponent<Image>(transform, "content/heroFilterBar/heroFilterChooseBar/mask");
            chooseTypeFilterButton = UIUtil.FindComponent<Transform>(transform, "content/heroFilterBar/heroFilterChooseBar/byTypeButton").gameObject;
            chooseNationFillterButton = UIUtil.FindComponent<Transform>(transform, "content/heroFilterBar/heroFilterChooseBar/byNationButton").gameObject;

            _helpBtn = UIUtil.FindComponent<Image>(transform, "content/tipButton");

        }
        protected override void Init()
        {
            // Each tag gets a HeroFilterButtonUI and starts unchosen. Which tag is chosen is
            // decided later, when Open casts the current selection.
            base.Init();

            //初始化筛选bar的值
            UIUtil.SetComponent<HeroFilterButtonUI>(allHeroTag.transform).InitButton(HeroMajorType.All, false);
            UIUtil.SetComponent<HeroFilterButtonUI>(knightTag.transform).InitButton(HeroMajorType.Knight, false);
            UIUtil.SetComponent<HeroFilterButtonUI>(mageTag.transform).InitButton(HeroMajorType.Mage, false);
            UIUtil.SetComponent<HeroFilterButtonUI>(priestTag.transform).InitButton(HeroMajorType.Priest, false);
            UIUtil.SetComponent<HeroFilterButtonUI>(warriorTag.transform).InitButton(HeroMajorType.Warrior, false);
            UIUtil.SetComponent<HeroFilterButtonUI>(archerTag.transform).InitButton(HeroMajorType.Archer, false);
            UIUtil.SetComponent<HeroFilterButtonUI>(assasinTag.transform).InitButton(HeroMajorType.Assassin, false);

            UIUtil.SetComponent<HeroFilterButtonUI>(allNationTag.transform).InitButton(HeroCountryType.All, false);
            UIUtil.SetComponent<HeroFilterButtonUI>(nationTag1.transform).InitButton(HeroCountryType.红莲帝国, false);
            UIUtil.SetComponent<HeroFilterButtonUI>(nationTag2.transform).InitButton(HeroCountryType.极北联盟, false);
            UIUtil.SetComponent<HeroFilterButtonUI>(nationTag3.transform).InitButton(HeroCountryType.七海联邦, false);
            UIUtil.SetComponent<HeroFilterButtonUI>(nationTag4.transform).InitButton(HeroCountryType.狼心部落, false);
            UIUtil.SetComponent<HeroFilterButtonUI>(nationTag5.transform).InitButton(HeroCountryType.影之民, false);
            UIUtil.SetComponent<HeroFilterButtonUI>(nationTag6.transform).InitButton(HeroCountryType.女神教, false);

            //按钮响应
            //变换到我的图鉴
            UIEventListener.Get(myGalleryViewButton.gameObject).OnClick = (GameObject a, UnityEngine.EventSystems.PointerEventData b) =>
            {
                // Clicking the tab of the view already shown returns early and leaves the scroll
                // as it is.
                if (_windowData.currentShowMode == UIHeroSelectWindowData.ShowType.MyHero)
                {
                    return;
                }
                _windowData.currentShowMode = UIHeroSelectWindowData.ShowType.MyHero;

                RefreshWindowUI();
            };
            //变换到完全图鉴
            UIEventListener.Get(allGalleryViewButton.gameObject).OnClick = (GameObject a, UnityEngine.EventSystems.PointerEventData b) =>
            {
                if (_windowData.currentShowMode == UIHeroSelectWindowData.ShowType.AllHero)
                {
                    return;
                }
                _windowData.currentShowMode = UIHeroSelectWindowData.ShowType.AllHero;

                RefreshWindowUI();
            };
            //英雄数量上限增加
            UIEventListener.Get(addHeroNumButton).OnClick = (GameObject a, UnityEngine.EventSystems.PointerEventData b) =>
            {
                // Only sends a request; nothing in the window changes here. The count label is
                // rewritten only by RefreshWindowUI and HandleLogic2UIMessage.
                CS2GSHandler.ReqGetHeroCapacityInfo();
            };
            //过滤器条开关
            UIEventListener.Get(chooseFilterButton).OnClick = (GameObject a, UnityEngine.EventSystems.PointerEventData b) =>
            {
                // The bar closes again through the mask, through picking either filter mode, or
                // through any RefreshWindowUI call.
                heroFilterChooseBar.gameObject.SetActive(true);
            };
            //按类型过滤器
            UIEventListener.Get(chooseTypeFilterButton).OnClick = (GameObject a, UnityEngine.EventSystems.PointerEventData b) =>
            {
                // Re-picking the current mode only closes the bar. currentFilterType is changed
                // before the cast because HandleUI2UIMessage accepts a major selection only while
                // the mode is Type.
                if (_windowData.currentFilterType == UIHeroSelectWindowData.FilterType.Type)
                {
                    heroFilterChooseBar.gameObject.SetActive(false);
                    return;
                }
                _windowData.currentFilterType = UIHeroSelectWindowData.FilterType.Type;
                heroFilterChooseBar.gameObject.SetActive(false);
                // Casts the stored major type, so the type tags mark the remembered choice again.
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new SelectHeroFilterEventArgs((int)HeroFilterButtonUI.MessageEvent.TypeFilterSelect, _windowData.currentHeroType));
            };
            //按国家过滤器
            UIEventListener.Get(chooseNationFillterButton).OnClick = (GameObject a, UnityEngine.EventSystems.PointerEventData b) =>
            {
                if (_windowData.currentFilterType == UIHeroSelectWindowData.FilterType.Nation)
                {
                    heroFilterChooseBar.gameObject.SetActive(false);
                    return;
                }
                _windowData.currentFilterType = UIHeroSelectWindowData.FilterType.Nation;
                heroFilterChooseBar.gameObject.SetActive(false);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new SelectHeroFilterEventArgs((int)HeroFilterButtonUI.MessageEvent.NationFilterSelect, _windowData.currentNationType));
            };


            // Builds the attack team setup data. For team positions 1 to 5, the hero holding that
            // ATTACK position id goes into positionInfo at index position minus one, and its user
            // id is added to InPositionHeroUserId. Example: a hero at position 3 lands in
            // positionInfo[2], and empty positions stay null.
            UIEventListener.Get(_fightTeamBtn).OnClick = (a, b) =>
             {

                 UISetTeamPosData data = new UISetTeamPosData();
                 data.ChooseType = HeroCountryType.All;
                 data.HeroDatas = User.Me.GetHeroes().GetTeamPosList();
                 data.Type = TeamPosType.ATTACK;
                data.InitPet = User.Me.GetPetBattleInfo(TeamPosType.ATTACK);
                data.CurrentPet = data.InitPet;
                for (int i = 1; i < 6; i++)
                 {
                     var hero = data.HeroDatas.FindInternal<ITeamPosHero>(t => t.GetTeamPosId(TeamPosType.ATTACK) == i);
                     data.positionInfo[i - 1] = hero;
                     if (hero != null)
                     {
                         data.InPositionHeroUserId.Add(hero.UserHeroId);
                     }
                 }
                 DQWindowManager.Instance.OpenWindow<UISetTeamPosPopup>(data);
             };

            UIEventListener.Get(mask.gameObject).OnClick = (GameObject a, UnityEngine.EventSystems.PointerEventData b) =>
             {
                 heroFilterChooseBar.gameObject.SetActive(false);
             };

            // The help text is one localized string shown in an auto-height message box.
            UIEventListener.Get(_helpBtn.gameObject).OnClick = (a, b) =>
            {
                var data = new MessageBoxPopupData();
                data.MessageType = MessageBoxType.白框提示板适配高度;
                data.Content = LocalizationHelper.FormatString("Local_CS_JG_194");
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(data);
            };
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // A null argument means a fresh open: CreateBaseData keeps any earlier _windowData,
            // with its view and filter, and reloads the hero list and cap.
            if (baseData == null)
            {
                _windowData = CreateBaseData();
            }
            else
            {
                // Callers passing data must pass a UIHeroSelectWindowData whose myHeroDatas is
                // already filled, since only the null case loads heroes.
                _windowData = baseData as UIHeroSelectWindowData;
            }
            // Casting the current selection resets the chosen state of the matching tags, because
            // each tag clears itself when the value differs from its own.
            if (_windowData.currentFilterType == UIHeroSelectWindowData.FilterType.Type)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new SelectHeroFilterEventArgs((int)HeroFilterButtonUI.MessageEvent.TypeFilterSelect, _windowData.currentHeroType));
            }
            if (_windowData.currentFilterType == UIHeroSelectWindowData.FilterType.Nation)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new SelectHeroFilterEventArgs((int)HeroFilterButtonUI.MessageEvent.NationFilterSelect, _windowData.currentNationType));
            }

            // Open does not call RefreshWindowUI directly. It casts message 41 on UIToUI_Refresh,
            // the channel this window's own HandleUI2UIMessage listens on.
            HUSingleton<MMMessageSystem>.Instance.CastEvent(41, Constant.UIToUI_Refresh);
            // The tutorial hooks run only in the completion callback of the popup animation.
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(FUIAnimation.WindowPopupAnimation, false, () =>
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)Enums.EventDef.TutoEventExec, Constant.Tuto_SendMessage);
                TutoManager.Instance.DoFrameEndTutoEvent(Enums.TutoFrameEndEventType.HeroSelectWindowOpened);
            });
        }

        /// <summary>
        /// 打开时创建初始参数。
        /// </summary>
        /// <returns></returns>
        UIHeroSelectWindowData CreateBaseData()
        {
            // Existing data is kept so that view mode and filter survive reopening. Only the hero
            // list and capacity are reloaded.
            if (_windowData == null)
            {
                _windowData = new UIHeroSelectWindowData();
            }
            _windowData.myHeroDatas = User.Me.GetHeroes();
            _windowData.MaxHeroCap = User.Me.HeroBagCap;


            return _windowData;
        }

        /// <summary>
        /// 刷新窗口，当窗口被打开时刷新类型
        /// </summary>
        void RefreshWindowUI()
        {
            // Closing the chooser first means any redraw also dismisses an open filter menu.
            heroFilterChooseBar.gameObject.SetActive(false);

            //首先处理页面切换
            if (_windowData.currentShowMode == UIHeroSelectWindowData.ShowType.MyHero)
            {
                myGalleryViewButton.sprite = UISpriteManager.Instance.GetSprite("Common", "1_8_2_2");
                myGalleryIcon.sprite = UISpriteManager.Instance.GetSprite("Common", "1_8_2_3_2");
                allGalleryViewButton.sprite = UISpriteManager.Instance.GetSprite("Common", "1_8_2_1");
                allGallertyIcon.sprite = UISpriteManager.Instance.GetSprite("Common", "1_8_2_4_1");
                RefreshMyHeroScroll();
            }
            if (_windowData.currentShowMode == UIHeroSelectWindowData.ShowType.AllHero)
            {
                myGalleryViewButton.sprite = UISpriteManager.Instance.GetSprite("Common", "1_8_2_1");
                myGalleryIcon.sprite = UISpriteManager.Instance.GetSprite("Common", "1_8_2_3_1");
                allGalleryViewButton.sprite = UISpriteManager.Instance.GetSprite("Common", "1_8_2_2");
                allGallertyIcon.sprite = UISpriteManager.Instance.GetSprite("Common", "1_8_2_4_2");
                RefreshGalleryHeroScroll();
            }

            //再处理过滤器的状态
            if (_windowData.currentFilterType == UIHeroSelectWindowData.FilterType.Type)
            {
                topBarType.SetActive(true);
                topBarNation.SetActive(false);
                heroFilterLabel.text = LocalizationHelper.FormatString("Local_CS_JG_1");
            }
            if (_windowData.currentFilterType == UIHeroSelectWindowData.FilterType.Nation)
            {
                topBarType.SetActive(false);
                topBarNation.SetActive(true);
                heroFilterLabel.text = LocalizationHelper.FormatString("Local_CS_JG_2");
            }

            //最后刷新可显示的数量
            heroNumLabel.text = _windowData.myHeroDatas.Count + "/" + _windowData.MaxHeroCap;
        }

        /// <summary>
        /// RefillCells comes last, after the prefab source, the data and the cell handler are all
        /// in place.
        /// </summary>
        void RefreshMyHeroScroll()
        {
            herosScrollRect.prefabSource = new LoopScrollPrefabSource()
            {
                prefabName = "Assets/Contents/Prefab/UIWindowPrefab/HeroSelectWindow/HeroSelectItemPrefab.prefab",
                poolSize = 10,
                preferName = "myHeroItem"
            };
            var data = GetValidHeroInfoList();
            // When the type or nation filter is All, GetValidHeroInfoList returns myHeroDatas
            // itself, so this sort reorders the stored list too.
            data.Sort(HeroResolveValueComparer.SharedReverseComparer);
            HeroSelectLoopItemData[] loopdata = new HeroSelectLoopItemData[data.Count];
            for (int i = 0; i < loopdata.Length; ++i)
            {
                loopdata[i] = new HeroSelectLoopItemData();
                loopdata[i].ThisHeroInfo = data[i];
            }
            herosScrollRect.PrepareData(loopdata);
            herosScrollRect.SetDataHandler(DataHandler);
            herosScrollRect.RefillCells();
        }

        /// <summary>
        /// Called for each cell being filled. ReloadContent must come first so the shared Instance
        /// points at this cell before its events and content are set.
        /// </summary>
        void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            HeroSelectItemPrefebUI.Instance.ReloadContent(trans);
            HeroSelectItemPrefebUI.Instance.InitButtonEvents(data, index);
            HeroSelectItemPrefebUI.Instance.Refresh(data[index]);
        }

        void RefreshGalleryHeroScroll()
        {
            herosScrollRect.prefabSource = new LoopScrollPrefabSource()
            {
                prefabName = "Assets/Contents/Prefab/UIWindowPrefab/HeroSelectWindow/GalleryHeroItem.prefab",
                poolSize = 10,
                preferName = "heroGalleryItem"
            };
            var data = GetValidHeroInfoList();
            // Gallery order uses HeroComparerByID, not the comparer used for the owned list.
            data.Sort(new HeroComparerByID());
            GalleryHeroLoopItemData[] loopData = new GalleryHeroLoopItemData[data.Count];
            for (int i = 0; i < loopData.Length; ++i)
            {
                loopData[i] = new GalleryHeroLoopItemData();
                loopData[i].ThisHeroInfo = data[i];
                // Ownership is matched by BaseConfigId. Example: if the user owns any hero whose
                // BaseConfigId equals this entry's, AlreadyGet is true and the cell hides its
                // mask.
                if (_windowData.myHeroDatas.Exists(h => h.HeroTemplate.BaseConfigId == data[i].HeroTemplate.BaseConfigId))
                {
                    loopData[i].AlreadyGet = true;
                }
                else
                {
                    loopData[i].AlreadyGet = false;
                }
            }
            herosScrollRect.PrepareData(loopData);
            herosScrollRect.SetDataHandler(GalleryDataHandler);
            herosScrollRect.RefillCells();
        }

        void GalleryDataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            UIGalleryHeroItem.Instance.ReloadContent(trans);
            UIGalleryHeroItem.Instance.InitButtonEvents(data, index);
            UIGalleryHeroItem.Instance.Refresh(data[index]);
        }

        protected override void InitEventListener()
        {
            // Added here and removed in RemoveEventListener with the same handler and channel
            // pairs.
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, Constant.UIToUI_Refresh);
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, Constant.Logic2UIToUI_Refresh);
        }
    
        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, Constant.UIToUI_Refresh);
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, Constant.Logic2UIToUI_Refresh);
        }

        void HandleUI2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            int msgId = eventArgs.MsgId;
            // A selection is stored only when it matches the current filter mode, so a nation
            // message received in Type mode changes nothing.
            switch ((UIMessageConst)msgId)
            {
                case UIMessageConst.HeroFilterMajorSelectEventArgs:
                    SelectHeroFilterEventArgs heroMajorFilterSelect = eventArgs as SelectHeroFilterEventArgs;
                    if (_windowData.currentFilterType == UIHeroSelectWindowData.FilterType.Type)
                    {
                        _windowData.currentHeroType = heroMajorFilterSelect.Major;
                        RefreshWindowUI();
                    }
                    break;

                case UIMessageConst.HeroFilterNationSelectEventArgs:
                    SelectHeroFilterEventArgs heroNationFilterSelect = eventArgs as SelectHeroFilterEventArgs;
                    if (_windowData.currentFilterType == UIHeroSelectWindowData.FilterType.Nation)
                    {
                        _windowData.currentNationType = heroNationFilterSelect.Nation;
                        RefreshWindowUI();
                    }
                    break;

                // Model changes trigger a redraw only while the window is open.
                case UIMessageConst.RefreshModelChanged:
                    if (IsOpened)
                    {
                        RefreshWindowUI();
                    }
                    break;
            }
        }
        /// <summary>
        /// Picks the source list by view, then narrows it by the current filter. All, for either
        /// filter, skips filtering and returns the source list itself.
        /// </summary>
        List<HeroInfo> GetValidHeroInfoList()
        {
            List<HeroInfo> result = new List<HeroInfo>();
            if (_windowData.currentShowMode == UIHeroSelectWindowData.ShowType.MyHero)
            {
                result = _windowData.myHeroDatas;
            }
            else if (_windowData.currentShowMode == UIHeroSelectWindowData.ShowType.AllHero)
            {
                // Empty is treated as not yet loaded, so an empty gallery from HeroManager is
                // fetched again on every call.
                if (_windowData.galleryHeroDatas.Count == 0)
                {
                    _windowData.galleryHeroDatas = HUSingleton<HeroManager>.Instance.GetGalleryHeroList();
                }
                result = _windowData.galleryHeroDatas;
            }
            if (_windowData.currentFilterType == UIHeroSelectWindowData.FilterType.Type)
            {
                if (_windowData.currentHeroType != HeroMajorType.All)
                {
                    result = result.FindAllInternal(h => h.HeroTemplate.MajorType == _windowData.currentHeroType);
                }
                return result;
            }
            if (_windowData.currentFilterType == UIHeroSelectWindowData.FilterType.Nation)
            {
                if (_windowData.currentNationType != HeroCountryType.All)
                {
                    result = result.FindAllInternal(c => c.HeroTemplate.CountryType == _windowData.currentNationType);
                }
                return result;
            }
            return result;
        }

        void HandleLogic2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            int msgId = eventArgs.MsgId;
            switch ((Enums.EventDef)msgId)
            {
                case Enums.EventDef.Cs2gsGetMyHeroBagResult:
                    // Reads User.Me.HeroBagCap directly, so the denominator shows the latest
                    // capacity even though MaxHeroCap in the window data is not updated here.
                    heroNumLabel.text = _windowData.myHeroDatas.Count + "/" + User.Me.HeroBagCap;
                    break;
            }
        }
    }
}
