/*
 * Drives the tavern screen. Open takes a TavernWindowData and releases old pool widgets, and
 * RefreshWindowUI then rebuilds four parts: the 3D model for the selected hero's country, the show
 * panel, the pool list of that country's heroes, and the egg slots. After that the window reacts
 * to messages on three channels. UI2UI selects another tavern hero, Logic2UI applies server
 * results (refresh cost and list, opened or updated eggs, ticket count), and NewLogic2UI toggles
 * the new-dot markers. _windowData holds the shared state: CurrentHeroInfo decides what the model,
 * show panel and pool display, and TavernHeroList feeds the egg widgets by index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;
using System.Collections;

namespace BELVOLOR
{
    [UIWindow("TavernWindow/TavernWindow", UIWindowType.Normal, -900, false)]
    public class UITavernWindow : UIBaseWindow
    {
        Button _tintButton;
        /// <summary>
        /// Found by the same path as _modelParent, so both fields point at one transform.
        /// </summary>
        Transform _3dParent;
        Image _coutryTipButton;
        Text _storyContent;
        Image _chooseBar;
        Image _showBar;
        Image _backButton;
        /// <summary>
        /// 召唤券按钮
        /// </summary>
        Image _ticketNumButton;
        /// <summary>
        /// 召唤券数量
        /// </summary>
        Text _ticketNumLabel;
        /// <summary>
        /// 刷新按钮
        /// </summary>
        Image _refreshButton;
        /// <summary>
        /// 刷新价格
        /// </summary>
        Text _refreshCostLabel;
        /// <summary>
        /// 钻石类型（刷新款式下）
        /// </summary>
        Image _diamondIcon;
        Transform _modelParent;
        /// <summary>
        /// The current pub model. CreateModel releases it and replaces it each time the selected
        /// hero changes.
        /// </summary>
        GameObject _model;
        /// <summary>
        /// Holds the pool widgets that RefreshPoolItems creates. Open releases its children back to
        /// ObjectManager.
        /// </summary>
        Transform _poolItemParent;
        /// <summary>
        /// 前往召唤界面的按钮
        /// </summary>
        Image _tagToSummon;
        /// <summary>
        /// 前往英雄置换的按钮
        /// </summary>
        Image _tagToHeroChange;
        /// <summary>
        /// 英雄置换解锁条件
        /// </summary>
        UILockPanel _tagToHeroChangeLock;

        /// <summary>
        /// Set in Open with an "as" cast, so any data type other than TavernWindowData leaves it
        /// null.
        /// </summary>
        TavernWindowData _windowData;

        /// <summary>
        /// Loaded once in Init and cloned once per egg slot in RefreshHeroEggItems.
        /// </summary>
        GameObject tavernHeroItemPrefab;

        /// <summary>
        /// One wrapper per egg slot under _chooseBar. Its size is fixed by the length of
        /// TavernHeroList when the slots are first built.
        /// </summary>
        List<TavernHeroItemPrefabUI> heroEggItemList = new List<TavernHeroItemPrefabUI>();

        /// <summary>
        /// 新增标记
        /// </summary>
        NewDotHelper _summonNew;
        /// <summary>
        /// New-dot marker on the tavern tab. _summonNew does the same for the summon tab.
        /// </summary>
        NewDotHelper _pubNew;





        /// <summary>
        /// Every path must match the TavernWindow prefab hierarchy. Note that _refreshCostLabel
        /// binds to a node named refreshTimeLabel.
        /// </summary>
        protected override void LoadContent()
        {
            _tintButton = UIUtil.FindComponent<Button>(transform, "content/bg/tintButton");
            _3dParent = UIUtil.FindComponent<Transform>(transform, "content/bg/showBar/3dParent");
            _coutryTipButton = UIUtil.FindComponent<Image>(transform, "content/bg/showBar/coutryTipButton");
            _storyContent = UIUtil.FindComponent<Text>(transform, "content/bg/showBar/storyTitle/storyContent");
            _chooseBar = UIUtil.FindComponent<Image>(transform, "content/bg/chooseBar");
            _showBar = UIUtil.FindComponent<Image>(transform, "content/bg/showBar");
            _backButton = UIUtil.FindComponent<Image>(transform, "content/buttonBar/backButton");
            _ticketNumButton = UIUtil.FindComponent<Image>(transform, "content/buttonBar/ticketNumButton");
            _ticketNumLabel = UIUtil.FindComponent<Text>(transform, "content/buttonBar/ticketNumButton/ticketNumBg/ticketNumLabel");
            _refreshButton = UIUtil.FindComponent<Image>(transform, "content/buttonBar/refreshButton");
            _refreshCostLabel = UIUtil.FindComponent<Text>(transform, "content/buttonBar/refreshButton/refreshBg/refreshTimeLabel");
            _diamondIcon = UIUtil.FindComponent<Image>(transform, "content/buttonBar/refreshButton/refreshBg/diamondIcon");
            _modelParent = UIUtil.FindComponent<Transform>(transform, "content/bg/showBar/3dParent");
            _tagToSummon = UIUtil.FindComponent<Image>(transform, "content/topBar/summonTag/icon");
            _tagToHeroChange = UIUtil.FindComponent<Image>(transform, "content/topBar/heroChangeTag/icon");
            _tagToHeroChangeLock = UIUtil.SetComponent<UILockPanel>(transform, "content/topBar/heroChangeTag/lockBg");
            _poolItemParent = UIUtil.FindComponent<Transform>(transform, "content/bg/showBar/poolTitle/poolContent");
            _pubNew = UIUtil.SetComponent<NewDotHelper>(transform, "content/topBar/tavernTag");
            _summonNew = UIUtil.SetComponent<NewDotHelper>(transform, "content/topBar/summonTag");
        }

        /// <summary>
        /// Wires the buttons, then loads the egg item prefab once for later cloning.
        /// </summary>
        protected override void Init()
        {
            base.Init();
            RegisterButtonEvents();
            tavernHeroItemPrefab = MMLib.MMSingleton<ResourceManager>.Instance.Load<GameObject>("Assets/Contents/Prefab/UIWindowPrefab/TavernWindow/TavernHeroItemPrefab.prefab");
        }

        /// <summary>
        /// Each channel has its own handler, and RemoveEventListener detaches exactly the same
        /// three pairs.
        /// </summary>
        protected override void InitEventListener()
        {
            MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
            MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
            MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.AddListener(HandleNewLogic2UIMessage, "NewLogic2UI");
        }

        protected override void RemoveEventListener()
        {
            MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
            MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
            MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.RemoveListener(HandleNewLogic2UIMessage, "NewLogic2UI");
        }

        private void RegisterButtonEvents()
        {
            // The return target depends on _windowData.source. Only 任务 goes back to the task
            // popup; 城堡 and any other source open the castle window.
            UIEventListener.Get(_backButton.gameObject).OnClick = (a, b) =>
            {
                switch (_windowData.source)
                {
                    case SourcePageEnum.城堡:
                        {
                            DQWindowManager.Instance.OpenWindow<UICastleWindow>(null);
                            break;
                        }
                    case SourcePageEnum.任务:
                        {
                            TaskDataHelper.ReturnToTaskPopup();
                            break;
                        }
                    default:
                        {
                            DQWindowManager.Instance.OpenWindow<UICastleWindow>(null);
                            break;
                        }
                }
            };

            // Sends the refresh request only when the player has enough diamonds for
            // CurrentRefreshCost. Otherwise the click does nothing here.
            UIEventListener.Get(_refreshButton.gameObject).OnClick = (a, b) =>
            {
                if (User.Me.IsDiamondEnough(_windowData.CurrentRefreshCost))
                {
                    CS2GSHandler.ReqRefreshPub();
                }
            };

            UIEventListener.Get(_tintButton.gameObject).OnClick = (a, b) =>
            {
                MessageBoxPopupData popData = new MessageBoxPopupData();
                popData.MessageType = MessageBoxType.白框提示板适配高度;
                popData.Content = LocalizationHelper.FormatString("Local_CS_JG_11");
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(popData);
            };

            // Opens the country tip next to this button, shifted by a fixed offset, and shows the
            // current hero's country.
            UIEventListener.Get(_coutryTipButton.gameObject).OnClick = (a, b) =>
            {
                var popData = new UITipWindowData();
                popData.tipType = TipType.COUNTRYTIP;
                popData.btnPos = _coutryTipButton.transform.position;
                popData.posDelt = new Vector3(1.85f, -0.6f, 0f);
                popData.countryTypeData = _windowData.CurrentHeroInfo.HeroCountry;
                DQWindowManager.Instance.OpenWindow<UITipWindow>(popData);
            };

            // Passes every owned hero whose template star is within
            // AllowedMinStar..AllowedMaxStar, inclusive. For example, with 3..5 a 3-star and a
            // 5-star hero qualify but a 2-star does not. The chosen hero, target and cost start
            // empty.
            UIEventListener.Get(_tagToHeroChange.gameObject).OnClick = (a, b) =>
            {
                HeroChangeWindowData data = new HeroChangeWindowData();
                data.validHeroList = User.Me.GetHeroes().FindAllInternal(t => t.HeroTemplate.Star >= GameConfig.HeroChangeConfigs.AllowedMinStar
                                                        && t.HeroTemplate.Star <= GameConfig.HeroChangeConfigs.AllowedMaxStar);
                data.chosenHero  = null;
                data.targetHeroID  = 0;
                data.changeCost = 0;
                DQWindowManager.Instance.OpenWindow<UIHeroChangeWindow>(data);
            };

            // Writes the target summon type to the blackboard before sending the request, so the
            // value is there when the request is made.
            UIEventListener.Get(_tagToSummon.gameObject).OnClick = (a, b) =>
            {
                GS2CSHandler.BlackBoard.WriteInfo("TargetSummonActivityType", SummonActivityType.NormalSummon);
                CS2GSHandler.ReqSummonPageData();
            };
        }

        /// <summary>
        /// Stores the window data, releases leftover pool widgets, rebuilds the whole UI, syncs
        /// both new-dots and then asks TutoManager for a frame-end tutorial check.
        /// </summary>
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _windowData = baseData as TavernWindowData;

            for (int i = 0; i < _poolItemParent.childCount; i++)
            {
                MMSingleton<ObjectManager>.Instance.ReleaseObject(_poolItemParent.GetChild(i).gameObject);
            }
            RefreshWindowUI();
            this._pubNew.SetNewDot(HUSingleton<NewLogicManager>.Instance.NewPubHero);
            this._summonNew.SetNewDot(HUSingleton<NewLogicManager>.Instance.NewSummon);
            HUSingleton<TutoManager>.Instance.DoFrameEndTutoCheck();
        }

        /// <summary>
        /// Waits until the end of the frame so the UI built this frame is in place, then casts the
        /// tutorial UI check on the "Tutorial" channel.
        /// </summary>
        IEnumerator FrameEndTutoCheck()
        {
            yield return new WaitForEndOfFrame();
            HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MMTutoMessageDefine.TutoUICheck, "Tutorial");
        }

        /// <summary>
        /// 判断是否达到的英雄置换解锁条件，没有则显示解锁条件pannel
        /// </summary>
        private void SetToHeroChangeLockPanel()
        {
            // The stage the player must reach before hero change unlocks.
            var unlockID = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.英雄置换);

            // The tab stays locked while the current stage is strictly below the unlock stage. For
            // example, with unlock 20, stage 19 is locked and stage 20 is open.
            if (User.Me.CurStageId< unlockID)
            {
                // Turning off raycastTarget stops the tab icon from taking clicks, so the hero
                // change handler cannot fire while the lock panel is shown.
                _tagToHeroChange.GetComponent<Image>().raycastTarget=false;
                _tagToHeroChangeLock.gameObject.SetActive(true);
                // Fills the lock text with the local name of the unlock stage.
                var txt = LocalizationHelper.FormatString("Local_CS_ZYY_28", HUSingleton<StageManager>.Instance.GetStageInfoById(unlockID).LocalName);
                _tagToHeroChangeLock.RefreshUI(txt);
            }
            else
            {
                _tagToHeroChange.GetComponent<Image>().raycastTarget = true;
                _tagToHeroChangeLock.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// 刷新界面样式
        /// </summary>
        private void RefreshWindowUI()
        {
            // Rebuilds in order: model, show panel, pool list, then egg slots. Each part reads
            // CurrentHeroInfo or TavernHeroList from _windowData.
            CreateModel();
            RefreshShowUI();
            RefreshPoolItems();
            RefreshHeroEggItems();
        }

        /// <summary>
        /// Updates existing egg widgets in place and creates none. Indexes present in only one of
        /// the two lists are skipped.
        /// </summary>
        private void DoLightRefreshEgg()
        {
            for (int i = 0; i < heroEggItemList.Count; i++)
            {
                if (i < _windowData.TavernHeroList.Count)
                {
                    heroEggItemList[i].DoLightRefresh(_windowData.TavernHeroList[i], _windowData.TavernHeroList[i] == _windowData.CurrentHeroInfo);
                }
            }
        }

        /// <summary>
        /// 刷新英雄池 当前国家的英雄
        /// </summary>
        private void RefreshPoolItems()
        {
            // Rebuilds poolDatas from the gallery heroes that share the current hero's country.
            _windowData.poolDatas = HUSingleton<HeroManager>.Instance.GetGalleryHeroList().FindAllInternal(t => t.CountryType == _windowData.CurrentHeroInfo.HeroCountry);
            for (int i = 0; i < _windowData.poolDatas.Count; i++)
            {
                // Reuses widgets by index and creates new ones only past the end of poolItems. For
                // example, with 3 widgets and 5 heroes, widgets 0–2 are refreshed and 3–4 are
                // created.
                if (_windowData.poolItems.Count > i)
                {
                    _windowData.poolItems[i].gameObject.SetActive(true);
                    _windowData.poolItems[i].RefreshUI(_windowData.poolDatas[i].HeroTemplate);
                }
                else
                {
                    // New widgets come from ObjectManager under _poolItemParent and get a
                    // TavernPoolHeroItem wrapper that is kept in poolItems.
                    var go = MMSingleton<ObjectManager>.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/TavernWindow/TavernHeroPoolItem.prefab", _poolItemParent);
                    var prefab = new TavernPoolHeroItem();
                    prefab.SetTransform(go);
                    prefab.RefreshUI(_windowData.poolDatas[i].HeroTemplate);
                    // Resets local position and scale after instantiation under the parent.
                    prefab.transform.localPosition = new Vector3(0, 0, 0);
                    prefab.transform.localScale = new Vector3(1, 1, 1);
                    _windowData.poolItems.Add(prefab);
                }
            }

            // Hides surplus widgets instead of releasing them. For example, with 5 widgets and 2
            // heroes, widgets 2–4 become inactive and stay available for reuse.
            if (_windowData.poolItems.Count > _windowData.poolDatas.Count)
            {
                for (int j = _windowData.poolDatas.Count; j < _windowData.poolItems.Count; j++)
                {
                    _windowData.poolItems[j].gameObject.SetActive(false);
                }
            }
        }
        /// <summary>
        /// 主展示区的ui信息
        /// </summary>
        private void RefreshShowUI()
        {
            // Also updates the hero-change lock, because the show panel is refreshed on every data
            // change.
            SetToHeroChangeLockPanel();
            // Nation icon sprite from the "Hero" atlas for the current hero's country.
            _coutryTipButton.sprite = MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(_windowData.CurrentHeroInfo.HeroCountry));
            _storyContent.text = UIUtil.GetPubHeroStory(_windowData.CurrentHeroInfo.HeroCountry);
            // By default shows the numeric cost with the diamond icon. A cost of 0 replaces the
            // label with localized text and hides the icon.
            _refreshCostLabel.text = _windowData.CurrentRefreshCost.ToString();
            _diamondIcon.gameObject.SetActive(true);
            if (_windowData.CurrentRefreshCost == 0)
            {
                _refreshCostLabel.text = LocalizationHelper.FormatString("Local_CS_JG_6");
                _diamondIcon.gameObject.SetActive(false);
            }
            //英雄抽卡券
            _ticketNumLabel.text = User.Me.HeroRecruitTickets.ToString();
        }
        /// <summary>
        /// 创建当前模型
        /// </summary>
        private void CreateModel()
        {
            // Releases the previous model first, so only one model sits under _modelParent.
            if (_model!=null)
            {
                MMSingleton<ObjectManager>.Instance.ReleaseObject(_model);
            }

            // Picks the prefab by the current hero's country through GetPubModelPath.
            _model = MMSingleton<ObjectManager>.Instance.Instantiate(GetPubModelPath(_windowData.CurrentHeroInfo.HeroCountry), _modelParent);
            // Fixed scale, offset and 135° yaw that place the model inside the UI panel.
            _model.transform.localScale = new Vector3(300, 300, 300);
            _model.transform.localPosition = new Vector3(168, -177, -500);
            _model.transform.localRotation = Quaternion.Euler(0, 135, 0);

            // GetComponentsInChildren includes the root, so the root and every descendant end up
            // on the "UI" layer.
            _model.layer = LayerMask.NameToLayer("UI");
            foreach (Transform child in _model.GetComponentsInChildren<Transform>())
            {
                child.gameObject.layer = LayerMask.NameToLayer("UI");
            }

            // Heroes in the Training state play the TAttack trigger and all others play TShow.
            // Either way the root must carry an Animator.
            if (_windowData.CurrentHeroInfo.HeroState == TavernHeroStateEnum.Training)
            {
                _model.GetComponent<Animator>().SetTrigger("TAttack");
            }
            else
            {
                _model.GetComponent<Animator>().SetTrigger("TShow");
            }
        }

        /// <summary>
        /// Forwards the per-frame update to each egg widget. The Count check only skips an empty
        /// loop.
        /// </summary>
        public override void OnUpdate()
        {
            base.OnUpdate();
            if (heroEggItemList.Count >0)
            {
                foreach (var item in heroEggItemList)
                {
                    item.OnUpdate();
                }
            }
        }
        private void RefreshHeroEggItems()
        {

            // Egg slots are built only while _chooseBar has no children: one per TavernHeroList
            // entry at that moment. Later growth of the list adds no widgets.
            if (_chooseBar.transform.childCount == 0)
            {
                foreach (var item in _windowData.TavernHeroList)
                {
                    // Cloned directly rather than through ObjectManager. SetParent keeps world
                    // position by default, so local scale and position are reset afterward.
                    var go = (GameObject)GameObject.Instantiate(tavernHeroItemPrefab);
                    go.transform.SetParent(_chooseBar.transform);
                    go.transform.localScale = new Vector3(1, 1, 1);
                    go.transform.localPosition = new Vector3(0, 0, 0);
                    var starItem = new TavernHeroItemPrefabUI();
                    starItem.SetTransform(go);
                    heroEggItemList.Add(starItem);
                }
            }
            // Refreshes each slot that has a matching list entry and marks it selected when that
            // entry == CurrentHeroInfo.
            for (int i = 0; i < heroEggItemList.Count; i++)
            {
                if (i < _windowData.TavernHeroList.Count)
                {
                    heroEggItemList[i].RefreshUI(_windowData.TavernHeroList[i], _windowData.TavernHeroList[i] == _windowData.CurrentHeroInfo);
                }
            }
        }

        /// <summary>
        /// Re-reads the matching NewLogicManager flag for the tab named in the message. Other ids
        /// are ignored.
        /// </summary>
        private void HandleNewLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            switch ((NewLogicMessageEnum)e.MsgId)
            {
                case NewLogicMessageEnum.CheckPubNewDot:
                    this._pubNew.SetNewDot(HUSingleton<NewLogicManager>.Instance.NewPubHero);
                    break;
                case NewLogicMessageEnum.CheckSummonNewDot:
                    this._summonNew.SetNewDot(HUSingleton<NewLogicManager>.Instance.NewSummon);
                    break;
                default:
                    break;
            }
        }

        private void HandleUI2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            switch (eventArgs.MsgId)
            {
                // Fired when the player picks a tavern hero. The args must be
                // ShowTavernHeroDetailEventArgs.
                case (int)UIMessageDefine.UI_SHOW_NEW_PUB_HERO_EVENT:
                    {
                        var showEventargs = eventArgs as ShowTavernHeroDetailEventArgs;

                        // Reselecting the current hero returns early, which skips the model
                        // rebuild.
                        if (_windowData.CurrentHeroInfo == showEventargs.HeroInfo)
                        {
                            return;
                        }

                        // Unlike the other handlers, this one updates egg selection state only,
                        // not the full egg UI.
                        _windowData.CurrentHeroInfo = showEventargs.HeroInfo;
                        RefreshShowUI();
                        CreateModel();
                        RefreshPoolItems();

                        for (int i = 0; i < heroEggItemList.Count && i < _windowData.TavernHeroList.Count; i++)
                        {
                            // This indexes TavernHeroList by the egg widget's position, stopping
                            // at the end of the shorter of the two lists.
                            heroEggItemList[i].SetSelectState(_windowData.TavernHeroList[i] == _windowData.CurrentHeroInfo);
                        }
                        break;
                    }
                default:
                    break;
            }
        }

        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            switch (eventArgs.MsgId)
            {
                // Handles the refresh result. The cost defaults to 0 and the list to null if the
                // blackboard keys are absent.
                case (int)ClientMessageDefine.LOGIC_INIT_DATA_COSTANDHEROINFO_COMPLETE:
                    {
                        _windowData.CurrentRefreshCost = GS2CSHandler.BlackBoard.GetInfo<int>("pubRefreshConsume", 0);
                        _windowData.TavernHeroList = GS2CSHandler.BlackBoard.GetInfo<List<TavernHeroInfo>>("newHeroEggList", null);
                        // Selects the first hero, so the new list must hold at least one entry.
                        _windowData.CurrentHeroInfo = _windowData.TavernHeroList[0];

                        CreateModel();
                        RefreshShowUI();
                        RefreshPoolItems();
                        // A light egg refresh reuses the existing slots and creates no new
                        // widgets.
                        DoLightRefreshEgg();

                        break;
                    }
                // Both ids share the egg-replacement logic below. Only the open-egg id first shows
                // the rewards.
                case (int)ClientMessageDefine.LOGIC_INIT_DATA_OPENEGG_COMPLETE:
                case (int)ClientMessageDefine.LOGIC_INIT_DATA_UPDATE_EGG_COMPLETE:
                    {
                        if (eventArgs.MsgId == (int)ClientMessageDefine.LOGIC_INIT_DATA_OPENEGG_COMPLETE)
                        {
                            // The hero received from the opened egg and any extra item count, both
                            // read from the blackboard.
                            var targetHeroInfo = GS2CSHandler.BlackBoard.GetInfo<HeroInfo>("newReceiveEggHero", null);

                            int itemNum = GS2CSHandler.BlackBoard.GetInfo<int>("getChangeItemWithEgg", 0);

                            //展示框
                            MessageBoxPopupData popData = new MessageBoxPopupData();
                            popData.MessageType = MessageBoxType.获得英雄弹窗;
                            popData.RewardList = new List<CommonReward>();
                            popData.RewardList.Add(new CommonReward(targetHeroInfo));
                            // The gold reward line is added only when the count is nonzero.
                            if(itemNum != 0)
                            {
                                popData.RewardList.Add(new CommonReward(HUSingleton<GoodDataManager>.Instance.GetItemInfo((int)GoodType.GOLD), itemNum));
                            }
                            DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(popData);
                            HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.酒馆召唤成功);
                            // Heroes of 3 stars or more also open the high-star popup through the
                            // shared data object.
                            if (targetHeroInfo.HeroTemplate.Star >= 3)
                            {
                                UIHighStarHeroData.SharedData.NewHero = targetHeroInfo;
                                DQWindowManager.Instance.OpenWindow<UIGetHighStarHeroPopup>(UIHighStarHeroData.SharedData);
                            }
                        }

                        //刷新 蛋
                        int userEggId = GS2CSHandler.BlackBoard.GetInfo<int>("userHeroEggId", 0);
                        // The slot to replace is found by userHeroEggId. Its new TavernHeroInfo is
                        // then appended.
                        TavernHeroInfo newTavernHeroInfo = GS2CSHandler.BlackBoard.GetInfo<TavernHeroInfo>("newTavernInfo", null);

                        TavernHeroInfo delectTavernHeroInfo = _windowData.TavernHeroList.FindInternal(e => e.UserHeroEggId == userEggId);
                        // If no entry matches, the new info is still added, so the list grows by
                        // one.
                        if(delectTavernHeroInfo != null)
                        {
                            _windowData.TavernHeroList.Remove(delectTavernHeroInfo);
                        }
                        _windowData.TavernHeroList.Add(newTavernHeroInfo);
                        // Orders the list by TavernHeroInfo's own comparison, so slot indexes
                        // follow that order after the full refresh.
                        _windowData.TavernHeroList.Sort();
                        RefreshWindowUI();
                        // The replacement can change the tavern tab's new-dot, so it is re-read
                        // here.
                        this._pubNew.SetNewDot(HUSingleton<NewLogicManager>.Instance.NewPubHero);
                        break;
                    }
                // Only the ticket label changes and nothing else is rebuilt.
                case (int)ClientMessageDefine.LOGIC_INIT_DATA_UPDATE_TICKET_COMPLETE:
                    _ticketNumLabel.text = User.Me.HeroRecruitTickets.ToString();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Maps each of the six countries to its actor prefab path. Any other value returns
        /// string.Empty.
        /// </summary>
        private string GetPubModelPath(HeroCountryType type)
        {
            switch (type)
            {
                case HeroCountryType.红莲帝国:
                    return "Assets/Contents/Prefab/Actor/h_0_1.prefab";
                case HeroCountryType.极北联盟:
                    return "Assets/Contents/Prefab/Actor/h_0_2.prefab";
                case HeroCountryType.七海联邦:
                    return "Assets/Contents/Prefab/Actor/h_0_3.prefab";
                case HeroCountryType.狼心部落:
                    return "Assets/Contents/Prefab/Actor/h_0_4.prefab";
                case HeroCountryType.影之民:
                    return "Assets/Contents/Prefab/Actor/h_0_5.prefab";
                case HeroCountryType.女神教:
                    return "Assets/Contents/Prefab/Actor/h_0_6.prefab";
            }
            return string.Empty;
        }
    }
}
