/*
 * Lets the player place up to ten heroes, or up to ten pieces of equipment that no hero owns, into
 * slots, preview the breakdown result and then send the breakdown request. Open sets an
 * AltarWindowData that every handler reads and changes: the page flag, the star filter, the
 * candidate lists and the two ten-slot arrays. Buttons and incoming messages change that object
 * and then call RefreshWindow or ChooseStarFilter to redraw. Init reads the fields that
 * LoadContent fills, and the click handlers read _uiData, so Open must have set it before any
 * click. Picks from list cells and slot presses arrive as UI2UI messages, and server replies
 * arrive as Logic2UI messages.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;
using BELVOLOR;
namespace BELVOLOR
{
    /// <summary>
    /// Registers the window with its prefab path and window settings. The same window switches
    /// between a hero page and an equipment page, chosen by isInHeroPage.
    /// </summary>
    [UIWindow("AltarWindow/AltarWindow", UIWindowType.Normal, -900, false)]
    public class UIAltarWindow : UIBaseWindow
    {
		#region UI

		private Button _helpBtn;
		/// <summary>
		/// Parent of the hero slot blocks. Init collects the WaitResoveHeroPositionUI components
		/// under it.
		/// </summary>
		private Image _barBg;
		private Button _quickPutButton;
		private Button _resolveButton;
		private Button _preCheckButton;

		/// <summary>
		/// The hero page and the equipment page share this one loop scroll. Each list rebuild swaps
		/// its prefab source and its data handler.
		/// </summary>
		private LoopScrollRect _heroScroll;

		//筛选
		private Text _heroNumText;
        private Image _starAll;
        private Image _star1;
        private Image _star2;
        private Image _star3;
        private Image _star4;
        private Image _star5;
		/// <summary>
		/// The position in this list equals the star filter ID: 0 is starAll and 1 to 5 are star1
		/// to star5. ChooseStarFilter and SetFilterText index it directly with CurrentStarFilterID.
		/// </summary>
		private List<Image> filterBtns = new List<Image>();
        private Button _backButton;
        private Button _shopButton;
        //左侧标签栏
        private Image _barTitleBg;

        private Image _equipBarTitleBg;

        /// <summary>
        /// Init replaces this array with the blocks found under _barBg. RefreshUI reads indices 0
        /// to 9, so the prefab needs at least ten blocks.
        /// </summary>
        private WaitResoveHeroPositionUI[] AllHeroPositionBlocks = new WaitResoveHeroPositionUI[10];

        /// <summary>
        /// RefreshUI fills this array whenever equipContentBg does not hold exactly ten children.
        /// positionID is the index plus 1, which matches the positionID - 1 lookup in
        /// UI_PRESSPOSITION.
        /// </summary>
        private WaitResolveEquipPositionUI[] AllEquipPositionBlocks = new WaitResolveEquipPositionUI[10];

        #region 指引用

        private Transform heroContentBg;

        private Transform equipContentBg;

        private Transform equipResolvePreseePart;

        //下方选择显示的控件
        private Text costItemNumLabel;

        private Transform heroCountDesLabel;
		private Transform equipCountDesLabel;

		//右上方道具显示
		private Text coinBarTitle;
		private Image coinBarIcon;
		private Text coinBarCountLabel;
		/// <summary>
		/// Shown on the hero page and hidden on the equipment page by RefreshCoinNum.
		/// </summary>
		private GameObject coinNumButton;

        #endregion

        #endregion

        /// <summary>
        /// Row models for the current list. HandleUI2UIMessage sets IsChosen on these rows after a
        /// pick, so they must come from the latest RefreshSelect call.
        /// </summary>
        private UISelectResolveHeroItemLoopData[] loopSourceData;
		private UISelectResolveEquipItemLoopData[] equipLoopData;

		/// <summary>
		/// Window state that every method shares. Open replaces it, and the breakdown replies
		/// rebuild its lists and slot arrays.
		/// </summary>
		private AltarWindowData _uiData;

		/// <summary>
		/// Finds every widget by its path under the window root. The paths must match the prefab
		/// hierarchy, because Init and the refresh methods use these fields without null checks.
		/// </summary>
		protected override void LoadContent()
        {
            _helpBtn = UIUtil.FindComponent<Button>(transform, "content/bg/helpBtn");
            _barBg = UIUtil.FindComponent<Image>(transform, "content/bg/operateBar/barBg");
            _quickPutButton = UIUtil.FindComponent<Button>(transform, "content/bg/operateBar/quickPutButton");
            _resolveButton = UIUtil.FindComponent<Button>(transform, "content/bg/operateBar/resolveButton");
            _preCheckButton = UIUtil.FindComponent<Button>(transform, "content/bg/operateBar/preCheckButton");

			_heroScroll = UIUtil.FindComponent<LoopScrollRect>(transform, "content/bg/scrollBar/barBg/heroScroll");

			_heroNumText = UIUtil.FindComponent<Text>(transform, "content/bg/scrollBar/heroNumText");
            _starAll = UIUtil.FindComponent<Image>(transform, "content/bg/scrollBar/filters/starAll");
            _star1 = UIUtil.FindComponent<Image>(transform, "content/bg/scrollBar/filters/star1");
            _star2 = UIUtil.FindComponent<Image>(transform, "content/bg/scrollBar/filters/star2");
            _star3 = UIUtil.FindComponent<Image>(transform, "content/bg/scrollBar/filters/star3");
            _star4 = UIUtil.FindComponent<Image>(transform, "content/bg/scrollBar/filters/star4");
            _star5 = UIUtil.FindComponent<Image>(transform, "content/bg/scrollBar/filters/star5");
            _backButton = UIUtil.FindComponent<Button>(transform, "content/buttonBar/backButton");
            _shopButton = UIUtil.FindComponent<Button>(transform, "content/buttonBar/shopBtn");

            _barTitleBg = UIUtil.FindComponent<Image>(transform, "content/bg/operateBar/barTitle");

            _equipBarTitleBg = UIUtil.FindComponent<Image>(transform, "content/bg/operateBar/equipBarTitle");

            //指引用
            heroContentBg = UIUtil.FindComponent<Transform>(transform, "content/bg/operateBar/barBg");
            equipContentBg = UIUtil.FindComponent<Transform>(transform, "content/bg/operateBar/equipBarBg");

            equipResolvePreseePart = UIUtil.FindComponent<Transform>(transform, "content/bg/operateBar/equipResolvePreSee");

            //下方选择显示的控件
            costItemNumLabel = UIUtil.FindComponent<Text>(transform, "content/bg/operateBar/equipResolvePreSee/resultBg/resultNumLabel");
			heroCountDesLabel = UIUtil.FindComponent<Transform>(transform,"content/bg/scrollBar/heroNumLabel");
			equipCountDesLabel = UIUtil.FindComponent<Transform>(transform, "content/bg/scrollBar/equipNumLabel");

			//右侧显示的钱
			coinNumButton = UIUtil.FindComponent<Transform>(transform, "content/buttonBar/coinNumButton").gameObject;
			coinBarTitle = UIUtil.FindComponent<Text>(transform, "content/buttonBar/coinNumButton/coinBarTitle");
			coinBarIcon = UIUtil.FindComponent<Image>(transform, "content/buttonBar/coinNumButton/ticketNumBg/coinIcon");
			coinBarCountLabel = UIUtil.FindComponent<Text>(transform, "content/buttonBar/coinNumButton/ticketNumBg/coinNumLabel");

        }

        /// <summary>
        /// Wires the click handlers once. They read _uiData when clicked, not when wired.
        /// </summary>
        protected override void Init()
        {
            base.Init();

            // Slot IDs start at 1. The slot press message then clears array entry positionID - 1.
            AllHeroPositionBlocks = UIUtil.SetComponentsInChildren<WaitResoveHeroPositionUI>(_barBg.transform);
            for (int i = 0; i < AllHeroPositionBlocks.Length; i++)
            {
                AllHeroPositionBlocks[i].positionID = i + 1;
            }

            filterBtns.Add(_starAll);
            filterBtns.Add(_star1);
            filterBtns.Add(_star2);
            filterBtns.Add(_star3);
            filterBtns.Add(_star4);
            filterBtns.Add(_star5);

            for (int i = 0; i < filterBtns.Count; i++)
            {
                Image btn = filterBtns[i];
                // Takes a copy of i so that each closure keeps its own filter ID and not the
                // loop's final value.
                int index = i;
                UIEventListener.Get(btn.gameObject).OnClick = delegate
                {
                    ChooseStarFilter(index);
                };
            }

            // Clicking the tab that is already active does nothing. Switching pages resets the
            // filter to 0, and SetFilterText inside RefreshUI highlights the "all" button.
            UIEventListener.Get(_barTitleBg.gameObject).OnClick = delegate
            {
                if (_uiData.isInHeroPage)
                    return;
                _uiData.isInHeroPage = true;
				_uiData.CurrentStarFilterID = 0;
				RefreshWindow();
            };

            UIEventListener.Get(_equipBarTitleBg.gameObject).OnClick = delegate
            {
                if (!_uiData.isInHeroPage)
                    return;
                _uiData.isInHeroPage = false;
				_uiData.CurrentStarFilterID = 0;
				RefreshWindow();
            };

            // The help text depends on the current page.
            UIEventListener.Get(_helpBtn.gameObject).OnClick = delegate
            {
                MessageBoxPopupData data = new MessageBoxPopupData();
                data.MessageType = MessageBoxType.白框提示板适配高度;
                if (_uiData.isInHeroPage)
                {
                    data.Content = LocalizationHelper.FormatString("Local_CS_JG_12");
                }
                else
                {
                    data.Content = LocalizationHelper.FormatString("Local_CS_JG_172");
                }
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(data);
            };

			//返回
			UIEventListener.Get( _backButton.gameObject ).OnClick = delegate
			{
				DQWindowManager.Instance.OpenWindow<UICastleWindow>(null);
			};

			//商店
			UIEventListener.Get( _shopButton.gameObject ).OnClick = delegate
			{
				// Writes two blackboard values before asking for store data. The store reply comes
				// back as MESSAGE_RESSTOREDATA, and here that reply only refreshes the coin bar.
				GS2CSHandler.BlackBoard.WriteInfo ("WaitingShopTag", 2);
				GS2CSHandler.BlackBoard.WriteInt ("StoreSourceID", 2);
				CS2GSHandler.ReqStoreData ();
			};

            // Quick put only fills the slot arrays, so a full refresh follows to show the slots
            // and the list's chosen marks.
            UIEventListener.Get(_quickPutButton.gameObject).OnClick = delegate
            {
				if(_uiData.isInHeroPage)
				{
					QuickPutHero ();
				}
				else
				{
					QuickPutEquip ();
				}
				RefreshWindow ();
            };

            // Nothing is redrawn here. The slots are cleared and the list is reloaded when the
            // server's breakdown reply arrives.
            UIEventListener.Get(_resolveButton.gameObject).OnClick = delegate
            {
				if(_uiData.isInHeroPage)
				{
					TryResolveHero ();
				}
				else
				{
					TryResolveEquip ();
				}
            };

            // The preview sends the same request as resolve, but with the flag value 1 where
            // resolve sends 2.
            UIEventListener.Get(_preCheckButton.gameObject).OnClick = delegate
            {
				if(_uiData.isInHeroPage)
				{
					PreSeeHeroResult ();
				}
				else
				{
					PreSeeEquipResult ();
				}
            };
        }
          
        /// <summary>
        /// With no data passed in, Open builds fresh state: all heroes, equipment whose HeroOwner
        /// is null, and filter 0. Otherwise it reuses the passed data and keeps that data's page
        /// and filter.
        /// </summary>
        public override void Open(UIBaseData baseData)
		{
			base.Open (baseData);

			if (baseData == null)
            {
                AltarWindowData _recordData = new AltarWindowData
                {
                    HeroDatas = User.Me.GetHeroes(),
                    EquipDatas = User.Me.GetEquips().FindAllInternal(t => t.HeroOwner == null),
                    CurrentStarFilterID = 0
                };
                _uiData = _recordData;
            }
			else 
				this._uiData = baseData as AltarWindowData;
            // ChooseStarFilter highlights the saved filter and fills the list. RefreshWindow then
            // redraws the slots and the coin bar and rebuilds the list for the current page.
            ChooseStarFilter(_uiData.CurrentStarFilterID);
            RefreshWindow();
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, null);
            //音效
            HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.祭坛页面开启);
        }

		/// <summary>
		/// Redraws the slots and labels first, then the coin bar, then the candidate list for the
		/// active page only.
		/// </summary>
		private void RefreshWindow()
		{
			RefreshUI ();
			RefreshCoinNum ();
			if (_uiData.isInHeroPage) {
				RefreshSelectHeroes ();
			} else {
				RefreshSelectEquips ();
			}
		}

		/// <summary>
		/// Both pages write a title, an icon and a count. On the equipment page the button is
		/// hidden but its text is still set, from EquipStone rather than AltarCoin.
		/// </summary>
		private void RefreshCoinNum()
		{
			if (_uiData.isInHeroPage) {
				coinNumButton.gameObject.SetActive (true);
				coinBarTitle.text = HUSingleton<GoodDataManager>.Instance.GetItemInfo (5).LocalName;
				coinBarIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite ("Common", "1_ico_9");
				coinBarCountLabel.text = User.Me.AltarCoin.ToString ();
			} else {
				coinNumButton.gameObject.SetActive (false);
				coinBarTitle.text = HUSingleton<GoodDataManager>.Instance.GetItemInfo (21).LocalName;
				coinBarIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite ("Common", "1_ico_24");
				coinBarCountLabel.text = User.Me.EquipStone.ToString ();
			}
		}

        /// <summary>
        /// On the hero page the labels come from the configured DisplayStar values for stars 1 to
        /// 5. On the equipment page the labels are fixed. The last label gets a "+" because filter
        /// 5 matches that star and above in the list. For example, a configured DisplayStar of 6
        /// shows as "6+".
        /// </summary>
        private void SetFilterText()
        {
            if (_uiData.isInHeroPage)
            {
                _star1.transform.GetChild(1).GetComponent<Text>().text = HUSingleton<CommonConfig>.Instance.GetHeroStarDisplayConfig(1).DisplayStar.ToString();
                _star2.transform.GetChild(1).GetComponent<Text>().text = HUSingleton<CommonConfig>.Instance.GetHeroStarDisplayConfig(2).DisplayStar.ToString();
                _star3.transform.GetChild(1).GetComponent<Text>().text = HUSingleton<CommonConfig>.Instance.GetHeroStarDisplayConfig(3).DisplayStar.ToString();
                _star4.transform.GetChild(1).GetComponent<Text>().text = HUSingleton<CommonConfig>.Instance.GetHeroStarDisplayConfig(4).DisplayStar.ToString();
                _star5.transform.GetChild(1).GetComponent<Text>().text = string.Format("{0}+", HUSingleton<CommonConfig>.Instance.GetHeroStarDisplayConfig(5).DisplayStar.ToString());
            }
            else
            {
                _star1.transform.GetChild(1).GetComponent<Text>().text = "1";
                _star2.transform.GetChild(1).GetComponent<Text>().text = "2";
                _star3.transform.GetChild(1).GetComponent<Text>().text = "3";
                _star4.transform.GetChild(1).GetComponent<Text>().text = "4";
                _star5.transform.GetChild(1).GetComponent<Text>().text = "5+";
            }
            for (int i = 0; i < filterBtns.Count; i++)
            {
                filterBtns[i].sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_8_4_1");
            }
            // Highlights the active filter. CurrentStarFilterID must stay within 0 to 5, or the
            // index is out of range.
            filterBtns[_uiData.CurrentStarFilterID].sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_8_4_2");
        }

        /// <summary>
        /// Rebuilds the equipment slots whenever the container does not hold exactly ten children.
        /// For example, with 0 children the release loop does nothing and ten new slots are made,
        /// numbered 1 to 10.
        /// </summary>
        private void RefreshUI()
        {
            if (equipContentBg.childCount != 10)
            {
                for (int i = 0; i < equipContentBg.childCount; i++)
                {
                    MMSingleton<ObjectManager>.Instance.ReleaseObject(equipContentBg.GetChild(i).gameObject);
                }

                for (int i = 0; i < 10; i++)
                {
                    GameObject obj = MMSingleton<ObjectManager>.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/AltarWindow/waitResolveEquipPositionItem.prefab", equipContentBg, 300);
                    WaitResolveEquipPositionUI item = new WaitResolveEquipPositionUI();
                    item.SetTransform(obj);
                    item.RefreshUI(null);
                    // Resets the position and scale after parenting, so that each new slot sits at
                    // the container's origin at unit size.
                    item.transform.localPosition = new Vector3(0, 0, 0);
                    item.transform.localScale = new Vector3(1, 1, 1);
                    AllEquipPositionBlocks[i] = item;
                    AllEquipPositionBlocks[i].positionID = i + 1;
                }
            }
            
            SetFilterText();

            //左侧可选定显示
            if (_uiData.isInHeroPage)
            {
                heroContentBg.gameObject.SetActive(true);
                equipContentBg.gameObject.SetActive(false);
                _barTitleBg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_8_3");
                _equipBarTitleBg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_8_3_2");

                _star5.gameObject.SetActive(true);
                _star4.gameObject.SetActive(true);

                for (int i = 0; i < 10; i++)
                {
                    // A null entry marks an empty slot and is passed to the block as null.
                    AllHeroPositionBlocks[i].RefreshUI(_uiData.HeroPositionInfo[i]);
                }

				heroCountDesLabel.gameObject.SetActive (true);
				equipCountDesLabel.gameObject.SetActive (false);
				_shopButton.gameObject.SetActive (true);
				// Shows the candidate count against the bag capacity, for example 37 heroes with a
				// capacity of 100 reads "37/100".
				_heroNumText.text = _uiData.HeroDatas.Count.ToString() + "/" + User.Me.HeroBagCap.ToString();
            }
            else
            {
                heroContentBg.gameObject.SetActive(false);
                equipContentBg.gameObject.SetActive(true);
                _barTitleBg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_8_3_2");
                _equipBarTitleBg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_8_3");

                _star5.gameObject.SetActive(true);
                _star4.gameObject.SetActive(true);

                for (int i = 0; i < 10; i++)
                {
                    AllEquipPositionBlocks[i].RefreshUI(_uiData.EquipPositionInfo[i]);
                }

                heroCountDesLabel.gameObject.SetActive(false);
				_shopButton.gameObject.SetActive (false);
				equipCountDesLabel.gameObject.SetActive (true);
				_heroNumText.text = _uiData.EquipDatas.Count.ToString() + "/" + User.Me.EquipBagCap.ToString();
            }
			
        }

		/// <summary>
		/// Rebuilds the equipment list. Items whose EquipStar is above 9 are always left out.
		/// Filter 5 keeps stars 5 to 9, and filters 1 to 4 keep an exact star. For example, stars
		/// 3, 5, 7 and 10 under filter 5 leave 5 and 7. Rows for items already in a slot start with
		/// IsChosen set.
		/// </summary>
		private void RefreshSelectEquips()
		{
			_heroScroll.ClearCells();
			_heroScroll.prefabSource = new LoopScrollPrefabSource()
			{
				prefabName = "Assets/Contents/Prefab/UIWindowPrefab/AltarWindow/selectResolveEquipItemPrefab.prefab",
				poolSize = 10
			};

			var heroDatas = _uiData.EquipDatas.FindAllInternal(t=>t.EquipTemplate.EquipStar <= 9);

			var localIn = new List<EquipInfo>();
			for (int i = 0; i < _uiData.EquipPositionInfo.Length; ++i)
            {
				if(_uiData.EquipPositionInfo[i] != null)
					localIn.Add(_uiData.EquipPositionInfo[i]);
            }

			//客户端进行一个筛选，首先过滤
			if (_uiData.CurrentStarFilterID != 0)
			{
				if (_uiData.CurrentStarFilterID == 5)
				{
					heroDatas = _uiData.EquipDatas.FindAllInternal(h => (h.EquipTemplate.EquipStar >= _uiData.CurrentStarFilterID) && (h.EquipTemplate.EquipStar <= 9));
				}
				else
				{
					heroDatas = _uiData.EquipDatas.FindAllInternal(h => h.EquipTemplate.EquipStar == _uiData.CurrentStarFilterID);
				}
			}

			//这里进行排序
			heroDatas.Sort(new EquipResolveValueCompare (false));

			// One row model per filtered item, in sorted order. The scroll then refills from index
			// 0, so the list returns to the top.
			equipLoopData = new UISelectResolveEquipItemLoopData[heroDatas.Count];
			//然后初始化
			for (int i = 0; i < equipLoopData.Length; i++) 
			{
				equipLoopData [i] = new UISelectResolveEquipItemLoopData (heroDatas[i], localIn.Contains(heroDatas[i]));
			}
			_heroScroll.PrepareData(equipLoopData);
			_heroScroll.SetDataHandler(EquipDataHandler);
			_heroScroll.RefillCells(0);
		}

		/// <summary>
		/// Rebuilds the hero list. There is no upper star limit, so filter 5 keeps every hero with
		/// Star 5 or more. With filter 0, heroDatas is _uiData.HeroDatas itself, so the sort
		/// reorders that stored list in place.
		/// </summary>
		private void RefreshSelectHeroes()
		{
			_heroScroll.ClearCells();
			_heroScroll.prefabSource = new LoopScrollPrefabSource()
			{
				prefabName = "Assets/Contents/Prefab/UIWindowPrefab/AltarWindow/selectResolveHeroItemPrefab.prefab",
				poolSize = 10
			};

			var heroDatas = _uiData.HeroDatas;
			var localIn = new List<HeroInfo>();

			for (int i = 0; i < _uiData.HeroPositionInfo.Length; ++i)
            {
				if(_uiData.HeroPositionInfo[i] != null)
					localIn.Add(_uiData.HeroPositionInfo[i]);
            }

			//客户端进行一个筛选，首先过滤
			if (_uiData.CurrentStarFilterID != 0)
			{
				if (_uiData.CurrentStarFilterID == 5)
				{
					heroDatas = _uiData.HeroDatas.FindAllInternal(h => h.HeroTemplate.Star >= _uiData.CurrentStarFilterID);
				}
				else
				{
					heroDatas = _uiData.HeroDatas.FindAllInternal(h => h.HeroTemplate.Star == _uiData.CurrentStarFilterID);
				}
			}
			//这里进行排序
			//按祭坛英雄优先集排序
			heroDatas.Sort(new HeroAltarResolvePriorityComparer ());

			loopSourceData = new UISelectResolveHeroItemLoopData[heroDatas.Count];
			//然后初始化
			for (int i = 0; i < loopSourceData.Length; i++) 
			{
				// IsChosen is true when the hero already sits in a slot. The chosen state
				// therefore survives a page switch or a filter change.
				loopSourceData [i] = new UISelectResolveHeroItemLoopData (heroDatas[i], localIn.Contains(heroDatas[i]));
			}
			_heroScroll.PrepareData(loopSourceData);
			_heroScroll.SetDataHandler(DataHandler);
			_heroScroll.RefillCells(0);
		}


		/// <summary>
		/// Each visible cell goes through one shared SelectResolveHeroItemUI.Intance: it is bound
		/// to the cell's transform, given its button events for this index, and then filled with
		/// that row's data.
		/// </summary>
		private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
		{
			//初始化这个item显示
			SelectResolveHeroItemUI.Intance.ReloadContent (trans);
			SelectResolveHeroItemUI.Intance.InitButtonEvents(data, index);
			SelectResolveHeroItemUI.Intance.Refresh(data[index]);
		}

		/// <summary>
		/// The equipment version of DataHandler, which binds each cell through
		/// SelectResolveEquipItemUI.Intance in the same three steps.
		/// </summary>
		private void EquipDataHandler(Transform trans, LoopScrollBaseData[] data, int index)
		{
			SelectResolveEquipItemUI.Intance.ReloadContent(trans);
			SelectResolveEquipItemUI.Intance.InitButtonEvents(data, index);
			SelectResolveEquipItemUI.Intance.Refresh(data[index]);
		}


        /// <summary>
        /// Stores the filter and repaints the buttons, then rebuilds only the list, not the slots
        /// or the coin bar. ID must be 0 to 5 to index filterBtns.
        /// </summary>
        private void ChooseStarFilter(int ID)
        {
            _uiData.CurrentStarFilterID = ID;

            for (int i = 0; i < filterBtns.Count; i++)
            {
                filterBtns[i].sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_8_4_1");
            }
            filterBtns[ID].sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_8_4_2");

            if (_uiData.isInHeroPage)
                RefreshSelectHeroes();
            else
                RefreshSelectEquips();
        }

        /// <summary>
        /// Puts candidates into empty slots in HeroResolveValueComparer order. Unlike the list, a
        /// filter here keeps only heroes whose Star equals the filter ID, 5 included.
        /// NextEmptyHeroPositonID is read again for each hero, so slots fill one by one until it
        /// returns -1. For example, three empty slots and five candidates, one of them locked, take
        /// the first three unlocked heroes that are not yet in a slot.
        /// </summary>
        private void QuickPutHero()
        {
			//按筛选条件
			//整理一个可选数据
			var heroDatas = _uiData.HeroDatas;

			//客户端进行一个筛选，首先过滤
			if (_uiData.CurrentStarFilterID!=0)
			{
				heroDatas = _uiData.HeroDatas.FindAllInternal (h => h.HeroTemplate.Star == _uiData.CurrentStarFilterID);
			}
			heroDatas.Sort (HeroResolveValueComparer.SharedComparer);

			for (int i = 0; i < heroDatas.Count; i++)
            {
				if(!_uiData.IsHeroInPosition(heroDatas[i]) && _uiData.NextEmptyHeroPositonID != - 1 && !heroDatas[i].IsLocked)
                {
					_uiData.HeroPositionInfo[_uiData.NextEmptyHeroPositonID] = heroDatas[i];
                }
            }
        }
        /// <summary>
        /// Same as QuickPutHero, but for equipment. Items above star 9 are left out, and only items
        /// with no HeroOwner and not locked in UserData are placed. A filter keeps only items with
        /// an exact star match.
        /// </summary>
        private void QuickPutEquip()
        {
			//整理一个可选数据
			var heroDatas = _uiData.EquipDatas.FindAllInternal(t=>t.EquipTemplate.EquipStar <= 9);

			//客户端进行一个筛选，首先过滤
			if (_uiData.CurrentStarFilterID != 0)
			{
				heroDatas = _uiData.EquipDatas.FindAllInternal(h => (h.EquipTemplate.EquipStar==_uiData.CurrentStarFilterID)&&(h.EquipTemplate.EquipStar<=9));
			}
			heroDatas.Sort (new EquipResolveValueCompare (false));

			for (int i = 0; i < heroDatas.Count; i++)
            {
				if(!_uiData.IsEquipInPosition(heroDatas[i]) && _uiData.NextEmptyEquipPositionID != - 1 && heroDatas[i].HeroOwner==null && !heroDatas[i].UserData.IsLocked)
                {
					_uiData.EquipPositionInfo[_uiData.NextEmptyEquipPositionID] = heroDatas[i];
                }
            }
        }
        /// <summary>
        /// Collects the UserHeroId of every filled slot. With no filled slots it shows a short
        /// message and sends nothing.
        /// </summary>
        private void PreSeeHeroResult()
        {
            //发协议预查结果
            List<int> breakDownIDs = new List<int>();
            int count = 0;
            for (int i = 0; i < _uiData.HeroPositionInfo.Length; i++)
            {
				if (_uiData.HeroPositionInfo [i] != null) 
				{
					count++;
					breakDownIDs.Add (_uiData.HeroPositionInfo [i].UserData.UserHeroId);
				}
            }
            if (count == 0)
            {
				UIUtil.ShowShortMessage (LocalizationHelper.FormatString ("Local_CS_JG_66"));
                return;
            }
            CS2GSHandler.ReqHeroBreakDown(1, breakDownIDs);
        }
        /// <summary>
        /// The equipment version of the preview. It collects UserEquipId values and passes the flag
        /// as the second argument.
        /// </summary>
        private void PreSeeEquipResult()
        {
            //发协议预查结果
            List<int> breakDownIDs = new List<int>();
			int count = 0;
            for (int i = 0; i < _uiData.EquipPositionInfo.Length; i++)
            {
                if (_uiData.EquipPositionInfo[i] != null)
                {
					count++;
                    breakDownIDs.Add(_uiData.EquipPositionInfo[i].UserData.UserEquipId);
                }
            }
			if(count == 0)
			{
				UIUtil.ShowShortMessage (LocalizationHelper.FormatString ("Local_CS_JG_161"));
				return;
			}
            CS2GSHandler.ReqEquipBreakDown(breakDownIDs, 1);
        }

        /// <summary>
        /// Sends the IDs of every filled slot. Any hero with Star 4 or more asks for confirmation
        /// first. For example, slots holding stars 2, 3 and 4 trigger the popup, while 2 and 3
        /// alone send at once. The closure captures breakDownIDs, so the list sent on confirm is
        /// the one built here.
        /// </summary>
        private void TryResolveHero()
        {
			bool useDoubleCheck = false;

            var positionCount = 0;

            List<int> breakDownIDs = new List<int>();
            for (int i = 0; i < _uiData.HeroPositionInfo.Length; i++)
            {
                if (_uiData.HeroPositionInfo[i] != null)
                {
                    positionCount++;
                    var hero = _uiData.HeroPositionInfo[i];
                    breakDownIDs.Add(hero.UserData.UserHeroId);
                    if (hero.HeroTemplate.Star >= 4)
                    {
                        useDoubleCheck = true;
                    }
                }
            }

            if (positionCount == 0)
            {
				UIUtil.ShowShortMessage (LocalizationHelper.FormatString ("Local_CS_JG_66"));
                return;
            }

			if (useDoubleCheck)
			{
				MessageBoxPopupData data = new MessageBoxPopupData ();
				data.MessageType = MessageBoxType.白框双选适配高度;
				data.Content = LocalizationHelper.FormatString("Local_CS_Hypnus_6");
				data.OnConfirm = delegate 
				{
                    CS2GSHandler.ReqHeroBreakDown(2, breakDownIDs);
				};
				DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(data);
			}
			else
			{
                CS2GSHandler.ReqHeroBreakDown(2, breakDownIDs);
			}
        }

        /// <summary>
        /// Any slotted item whose SuitId is 0 or more asks for confirmation before the request is
        /// sent. Otherwise the request goes out at once.
        /// </summary>
        private void TryResolveEquip()
        {
			bool useDoubleCheck = false;

			var positionCount = 0;

			List<int> breakDownIDs = new List<int>();
            for (int i = 0; i < _uiData.EquipPositionInfo.Length; i++)
            {
                if (_uiData.EquipPositionInfo[i] != null)
                {
					positionCount++;
                    var equip = _uiData.EquipPositionInfo[i];
                    breakDownIDs.Add(equip.UserData.UserEquipId);
                    if (equip.EquipTemplate.SuitId >= 0)
                    {
                        useDoubleCheck = true;
                    }
                }
            }

            if (positionCount == 0)
            {
                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_161"));
                return;
            }
            if (useDoubleCheck)
            {
                MessageBoxPopupData data = new MessageBoxPopupData();
                data.MessageType = MessageBoxType.白框双选适配高度;
                data.Content = LocalizationHelper.FormatString("Local_CS_JG_274");
                data.OnConfirm = delegate
                {
                    CS2GSHandler.ReqEquipBreakDown(breakDownIDs, 2);
                };
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(data);
            }
            else
            {
                CS2GSHandler.ReqEquipBreakDown(breakDownIDs, 2);
            }
        }

        /// <summary>
        /// Subscribes to both message channels. RemoveEventListener removes the same two handlers,
        /// so the two calls must stay paired.
        /// </summary>
        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(this.HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(this.HandleLogic2UIMessage, "Logic2UI");
        }
        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(this.HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(this.HandleLogic2UIMessage, "Logic2UI");
        }
        /// <summary>
        /// With no empty slot, a pick is ignored. Otherwise the pick goes into the next empty slot,
        /// only the slots are redrawn, and matching rows are marked chosen by UserHeroId before the
        /// visible cells are refreshed in place, without rebuilding the list.
        /// </summary>
        private void HandleUI2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            switch (eventArgs.MsgId)
            {
                case (int)UIMessageDef.UI_CHOOSERESOLVEHERO:
                    if (_uiData.NextEmptyHeroPositonID == -1)
                        break;
                    ChooseResolveHeroEventArgs args_Hero = eventArgs as ChooseResolveHeroEventArgs;
					_uiData.HeroPositionInfo [_uiData.NextEmptyHeroPositonID] = args_Hero.chooseHero;
					//这里刷新啊
					RefreshUI();
					foreach (var t in loopSourceData)
					{
						if (t.HeroData.UserData.UserHeroId == args_Hero.chooseHero.UserData.UserHeroId)
						{
							t.IsChosen = true;
						}
					}
					_heroScroll.GetComponent<LoopScrollRect> ().RefreshCells ();
                    break;
				case (int)UIMessageDef.UI_CHOOSERESOLVEEQUIP:
					// The cast runs before the empty-slot check. The check then drops the pick
					// when all ten equipment slots are full.
					ChooseResolveEquipEventArgs args_equip = eventArgs as ChooseResolveEquipEventArgs;
					if (_uiData.NextEmptyEquipPositionID == -1)
						break;
					_uiData.EquipPositionInfo [_uiData.NextEmptyEquipPositionID] = args_equip.chooseEquip;
					RefreshUI();
					foreach (var t in equipLoopData)
					{
						if (t.equip.UserData.UserEquipId == args_equip.chooseEquip.UserData.UserEquipId)
						{
							t.IsChosen = true;
						}
					}
					_heroScroll.GetComponent<LoopScrollRect> ().RefreshCells ();
					break;

                // positionID starts at 1. Pressing an empty slot does nothing. Clearing a filled
                // slot triggers a full RefreshWindow, which rebuilds the list, so the freed item
                // loses its chosen mark.
                case (int)UIMessageDef.UI_PRESSPOSITION:
                    int positionID =(eventArgs as PressPositionButtonEventArgs).positionID;
                    if (_uiData.isInHeroPage)
                    {
                        if (_uiData.HeroPositionInfo[positionID - 1] == null)
                            break;
						_uiData.HeroPositionInfo [positionID - 1] = null;
                    }
					else
					{
						if (_uiData.EquipPositionInfo[positionID - 1] == null)
                            break;
						_uiData.EquipPositionInfo [positionID - 1] = null;
					}
					RefreshWindow ();
                    break;
            }
        }

        /// <summary>
        /// After a breakdown reply, the lists are reloaded from User.Me and the slots reset to ten
        /// empty entries. The saved filter is then applied again before the full redraw.
        /// </summary>
        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            switch (eventArgs.MsgId)
            {
                case (int)MessageDef.MESSAGE_RESHEROBREAKDOWM:
					_uiData.HeroDatas = User.Me.GetHeroes ();
					_uiData.HeroPositionInfo = new HeroInfo[ 10 ];
					ChooseStarFilter (_uiData.CurrentStarFilterID);
					RefreshWindow ();
                    break;
				case (int)MessageDef.MESSAGE_RESEQUIPBREAKDOWN:
					_uiData.EquipDatas = User.Me.GetEquips().FindAllInternal(t=>t.HeroOwner == null);
					_uiData.EquipPositionInfo = new EquipInfo[ 10 ];
					ChooseStarFilter (_uiData.CurrentStarFilterID);
					RefreshWindow ();
					break;
				// A store data reply updates only the coin bar, and only on this window.
				case (int)MessageDef.MESSAGE_RESSTOREDATA:
					RefreshCoinNum ();
					break;
            }
        }

    }
}
