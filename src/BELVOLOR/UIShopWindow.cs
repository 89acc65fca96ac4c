/*
 * Drives a tabbed shop window with five pages (the ShopPageEnum values 普通商店, 祭坛商店, 竞技商店, 许愿商店 and
 * 公会商店), each backed by its own data block inside one shared ShopWindowData. LoadContent finds the
 * widgets by hierarchy path, Init attaches tag components and click handlers, and Open stores the
 * window data and draws the current page. Purchases and refreshes are not applied locally: clicks
 * send requests through CS2GSHandler, and the answers arrive as Logic2UI messages that copy
 * GS2CSHandler.BlackBoard values into _windowData before redrawing. OnUpdate ticks the current
 * page's refresh countdown once per second and asks for store data when it reaches zero. Closing
 * the window returns to the page recorded as the data's source.
 */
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
    /// <summary>
    /// Every widget field below is looked up once by path in LoadContent; the ShopTagItemUI and
    /// ShopItemUI components that the rest of the class works through are attached later in Init.
    /// </summary>
    [UIWindow("ShopWindow/ShopWindow")]
    public class UIShopWindow : UIBaseWindow
    {
        /// <summary>
        /// Tab images, one per page; Init attaches a ShopTagItemUI to each, and clicking one
        /// switches the shop page through ChoosePage.
        /// </summary>
        private Image _normalShopTag;

        private Image _soulShopTag;

        private Image _arenaShopTag;

        private Image _wishShopTag;

        private Image _guildShopTag;

        /// <summary>
        /// Parent of the item slot objects; Init collects ShopItemUI components from its children,
        /// and every drawing loop indexes slots 0 to 5, so at least six are expected there.
        /// </summary>
        private Transform _itemParent;

        private Button _backButton;

        /// <summary>
        /// Shown on every page by RefreshWindowUI; its click handler picks the refresh request code
        /// and the balance check from the current page.
        /// </summary>
        private Button _refreshButton;

        /// <summary>
        /// Together with _coinIcon and _coinBarTitle this forms the currency bar, which shows the
        /// current page's currentCoin and is hidden on the 普通商店 page.
        /// </summary>
        private Text _coinNumLabel;

        private Image _coinIcon;

        private Text _coinBarTitle;

        /// <summary>
        /// Declared as an Image rather than a Button; its click arrives through UIEventListener
        /// like the other controls.
        /// </summary>
        private Image _helpBtn;

        /// <summary>
        /// Currency sprite beside the refresh cost, swapped per page in RefreshWindowUI.
        /// </summary>
        private Image _refreshCoinIcon;

        /// <summary>
        /// Looked up at the refreshTimeLabel path; shows the page's refreshCost as a number, or the
        /// Local_CS_JG_6 text when the cost is 0.
        /// </summary>
        private Text _refreshDiamondLabel;

        /// <summary>
        /// Root object of the currency bar; hidden on the 普通商店 page and shown on the others.
        /// </summary>
        private Image _coinNumButton;
        
        private Transform _TagParent;
        /// <summary>
        /// The countdown label, shown when refreshCost is nonzero; _canFreeRefreshLabel is shown
        /// instead when refreshCost is 0, and each place that toggles them sets the two to opposite
        /// states.
        /// </summary>
        private Text _freeRefreshCountLabel;
        private Text _weeklyRefreshCountLabel;
        private Text _canFreeRefreshLabel;

        /// <summary>
        /// Six item slots. Init replaces this initial array with the components found under
        /// _itemParent, so its length afterwards depends on that hierarchy.
        /// </summary>
        private ShopItemUI[] shopItems = new ShopItemUI[6];

        /// <summary>
        /// Tab components in the order Init adds them; ChoosePage, RefreshWindowUI and the Logic2UI
        /// handlers walk it to light only the tab whose page equals _windowData.currentPage.
        /// </summary>
        private List<ShopTagItemUI> shopTags = new List<ShopTagItemUI>();

        /// <summary>
        /// Seconds accumulated by OnUpdate since its last countdown tick; set back to 0 after each
        /// tick.
        /// </summary>
        private float timeCount;

        /// <summary>
        /// Shared state for the whole window: the current page, the source page, and one block per
        /// shop with itemData, refreshCost, nextRefreshSec and currentCoin. It is assigned in Open
        /// and replaced wholesale on message 33; every other handler edits it in place.
        /// </summary>
        private ShopWindowData _windowData;

        /// <summary>
        /// 加载UI资源文件
        /// </summary>
        protected override void LoadContent()
        {

            // Tag images are looked up under this top bar; most other widgets are looked up from
            // the window root.
            Transform topBar = UIUtil.FindComponent<Transform>(transform, "content/bg/topBg");
            _normalShopTag = UIUtil.FindComponent<Image>(topBar.transform, "shopTagBar/Viewport/Content/normalShopTag");
            _soulShopTag = UIUtil.FindComponent<Image>(topBar.transform, "shopTagBar/Viewport/Content/soulShopTag");
            _arenaShopTag = UIUtil.FindComponent<Image>(topBar.transform, "shopTagBar/Viewport/Content/arenaShopTag");
            _wishShopTag = UIUtil.FindComponent<Image>(topBar.transform, "shopTagBar/Viewport/Content/wishShopTag");
            _guildShopTag = UIUtil.FindComponent<Image>(topBar.transform, "shopTagBar/Viewport/Content/guildShopTag");
            _itemParent = UIUtil.FindComponent<Transform>(base.transform, "content/bg/middleBg/itemParent");
            _backButton = UIUtil.FindComponent<Button>(base.transform, "content/buttonBar/backButton");
            _refreshButton = UIUtil.FindComponent<Button>(base.transform, "content/buttonBar/refreshButton");
            _coinNumLabel = UIUtil.FindComponent<Text>(base.transform, "content/buttonBar/coinNumButton/ticketNumBg/coinNumLabel");
            _coinIcon = UIUtil.FindComponent<Image>(base.transform, "content/buttonBar/coinNumButton/ticketNumBg/coinIcon");
            _coinBarTitle = UIUtil.FindComponent<Text>(base.transform, "content/buttonBar/coinNumButton/coinBarTitle");
            _helpBtn = UIUtil.FindComponent<Image>(base.transform, "content/bg/helpBtn");
            _refreshDiamondLabel = UIUtil.FindComponent<Text>(base.transform, "content/buttonBar/refreshButton/refreshBg/refreshTimeLabel");
            _coinNumButton = UIUtil.FindComponent<Image>(base.transform, "content/buttonBar/coinNumButton");
            _TagParent = UIUtil.FindComponent<Transform>(base.transform, "content/bg/topBg/shopTagBar/Viewport/Content"); 
            _freeRefreshCountLabel = UIUtil.FindComponent<Text>(base.transform, "content/bg/middleBg/freeRefreshCount");
            _weeklyRefreshCountLabel = UIUtil.FindComponent<Text>(base.transform, "content/bg/middleBg/weeklyRefreshCount");
            // Looked up under _refreshButton, so this lookup has to stay after the one that
            // assigns that field.
            _refreshCoinIcon = UIUtil.FindComponent<Image>(_refreshButton.transform, "refreshBg/diamondIcon");
            _canFreeRefreshLabel = UIUtil.FindComponent<Text>(base.transform, "content/bg/middleBg/canFreeRefreshLabel");
        }

        /// <summary>
        /// 初始化UI
        /// </summary>
        protected override void Init()
        {
            base.Init();
            // Uses _itemParent from LoadContent, so LoadContent must have run first; the order of
            // the returned components is the slot order used by the drawing loops.
            shopItems = UIUtil.SetComponentsInChildren<ShopItemUI>(_itemParent);
            // Each tag image gets a ShopTagItemUI whose page tells the click and highlight code
            // which shop it stands for; the list ends up ordered 普通商店, 祭坛商店, 竞技商店, 许愿商店, 公会商店.
            ShopTagItemUI shopTagItemUI = UIUtil.SetComponent<ShopTagItemUI>(_normalShopTag.transform, "");
            shopTagItemUI.page = ShopPageEnum.普通商店;
            shopTags.Add(shopTagItemUI);
            shopTagItemUI = UIUtil.SetComponent<ShopTagItemUI>(_soulShopTag.transform, "");
            shopTagItemUI.page = ShopPageEnum.祭坛商店;
            shopTags.Add(shopTagItemUI);
            shopTagItemUI = UIUtil.SetComponent<ShopTagItemUI>(_arenaShopTag.transform, "");
            shopTagItemUI.page = ShopPageEnum.竞技商店;
            shopTags.Add(shopTagItemUI);
            shopTagItemUI = UIUtil.SetComponent<ShopTagItemUI>(_wishShopTag.transform, "");
            shopTagItemUI.page = ShopPageEnum.许愿商店;
            shopTags.Add(shopTagItemUI);
            shopTagItemUI = UIUtil.SetComponent<ShopTagItemUI>(_guildShopTag.transform, "");
            shopTagItemUI.page = ShopPageEnum.公会商店;
            shopTags.Add(shopTagItemUI);
            // Must run after the five tags are added, because it binds one click handler per entry
            // already in shopTags.
            RegisterButtonEvents();
        }

        /// <summary>
        /// 注册事件监听
        /// </summary>
        protected override void InitEventListener()
        {
            // UI2UI delivers the buy request as message 18 with BuyShopItemEventArgs; Logic2UI
            // delivers server responses. Both handlers stay subscribed until RemoveEventListener
            // removes the same methods.
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
        }

        /// <summary>
        /// 取消事件监听
        /// </summary>
        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
        }

        /// <summary>
        /// 注册事件按钮
        /// </summary>
        private void RegisterButtonEvents()
        {
            // The foreach variable is captured per iteration, so each tag's handler calls
            // ChoosePage with that tag's own page.
            foreach (ShopTagItemUI shopTag in shopTags)
            {
                UIEventListener.Get(shopTag.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
                {
                    ChoosePage(shopTag.page);
                };
            }
            // Closes the window first, then DealBackAction opens or requests the page named by
            // _windowData.source, which is still readable because the field is not cleared on
            // close.
            UIEventListener.Get(_backButton.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                DQWindowManager.Instance.CloseWindow<UIShopWindow>();
                DealBackAction();
            };
            UIEventListener.Get(_helpBtn.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                MessageBoxPopupData messageBoxPopupData = new MessageBoxPopupData();
                messageBoxPopupData.MessageType = MessageBoxType.白框提示板适配高度;
                messageBoxPopupData.Content = LocalizationHelper.FormatString("Local_CS_JG_13");
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(messageBoxPopupData);
            };
            // The request code passed to ReqRefreshCommonShop depends on the page: 1 for 普通商店, 2
            // for 祭坛商店, 3 for 竞技商店, 4 for 许愿商店 and 5 for 公会商店.
            UIEventListener.Get(_refreshButton.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                if (_windowData.currentPage == ShopPageEnum.普通商店)
                {
                    // A refreshCost of 0 sends the refresh at once with no dialog; any other cost
                    // is shown in a two-button dialog, and only its OnConfirm sends the request.
                    // No balance is compared on this page.
                    if (_windowData.commonShopData.refreshCost == 0)
                    {
                        CS2GSHandler.ReqRefreshCommonShop(1);
                        return;
                    }
                    MessageBoxPopupData messageBoxPopupData2 = new MessageBoxPopupData();
                    messageBoxPopupData2.MessageType = MessageBoxType.白框双选适配高度;
                    messageBoxPopupData2.Content = LocalizationHelper.FormatString("Local_CS_JG_144", _windowData.commonShopData.refreshCost);
                    messageBoxPopupData2.OnConfirm = delegate
                    {
                        CS2GSHandler.ReqRefreshCommonShop(1);
                    };
                    DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(messageBoxPopupData2);
                }
                else if (_windowData.currentPage == ShopPageEnum.许愿商店)
                {
                    // The other pages compare the matching User.Me balance with refreshCost first;
                    // if it is short, a short message is shown and no dialog opens. Example:
                    // WishEssence 30 against refreshCost 50 stops here.
                    if (User.Me.WishEssence < _windowData.wishShopData.refreshCost)
                    {
                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_79", HUSingleton<GoodDataManager>.Instance.GetItemInfo(15).LocalName));
                        return;
                    }
                    MessageBoxPopupData messageBoxPopupData3 = new MessageBoxPopupData();
                    messageBoxPopupData3.MessageType = MessageBoxType.白框双选适配高度;
                    messageBoxPopupData3.Content = LocalizationHelper.FormatString("Local_CS_JG_146");
                    messageBoxPopupData3.OnConfirm = delegate
                    {
                        CS2GSHandler.ReqRefreshCommonShop(4);
                    };
                    DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(messageBoxPopupData3);
                }
                else if (_windowData.currentPage == ShopPageEnum.公会商店)
                {
                    if (User.Me.GuildCoin < _windowData.guildShopData.refreshCost)
                    {
                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_82"));
                        return;
                    }
                    MessageBoxPopupData messageBoxPopupData4 = new MessageBoxPopupData();
                    messageBoxPopupData4.MessageType = MessageBoxType.白框双选适配高度;
                    messageBoxPopupData4.Content = LocalizationHelper.FormatString("Local_CS_JG_146");
                    messageBoxPopupData4.OnConfirm = delegate
                    {
                        CS2GSHandler.ReqRefreshCommonShop(5);
                    };
                    DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(messageBoxPopupData4);
                }
                else if (_windowData.currentPage == ShopPageEnum.祭坛商店)
                {
                    if (User.Me.AltarCoin < _windowData.altarShopData.refreshCost)
                    {
                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_74", HUSingleton<GoodDataManager>.Instance.GetItemInfo(5).LocalName));
                        return;
                    }

                    MessageBoxPopupData messageBoxPopupData5 = new MessageBoxPopupData();
                    messageBoxPopupData5.MessageType = MessageBoxType.白框双选适配高度;
                    messageBoxPopupData5.Content = LocalizationHelper.FormatString("Local_CS_JG_146");
                    messageBoxPopupData5.OnConfirm = delegate
                    {
                        CS2GSHandler.ReqRefreshCommonShop(2);
                    };
                    DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(messageBoxPopupData5);
                }
                else if (_windowData.currentPage == ShopPageEnum.竞技商店)
                {
                    // Same pattern as the 祭坛商店 branch, but with ArenaCoin, item info 8 for the
                    // currency name and request code 3.
                    if (User.Me.ArenaCoin < _windowData.arenaShopData.refreshCost)
                    {
                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_74", HUSingleton<GoodDataManager>.Instance.GetItemInfo(8).LocalName));
                        return;
                    }
                    MessageBoxPopupData messageBoxPopupData5 = new MessageBoxPopupData();
                    messageBoxPopupData5.MessageType = MessageBoxType.白框双选适配高度;
                    messageBoxPopupData5.Content = LocalizationHelper.FormatString("Local_CS_JG_146");
                    messageBoxPopupData5.OnConfirm = delegate
                    {
                        CS2GSHandler.ReqRefreshCommonShop(3);
                    };
                    DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(messageBoxPopupData5);
                }
            };
        }

        /// <summary>
        /// 打开UI后的初始化
        /// </summary>
        /// <param name="baseData"></param>
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // Stores the shared data that every other method reads; OnUpdate does nothing while
            // this is null.
            _windowData = baseData as ShopWindowData;
            RefreshWindowUI();
            // GetComponent looks on this same GameObject, so the UITweenAnimationController has to
            // be attached to the window root.
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false);
            HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.商店页面开启);
        }

        /// <summary>
        /// Switches to shopPage only when that shop already has items: it lights the matching tag,
        /// then redraws. When that shop's itemData is empty, currentPage stays unchanged and
        /// ReqStoreData asks the server for store data instead.
        /// </summary>
        private void ChoosePage(ShopPageEnum shopPage)
        {
            // Example: clicking the 祭坛商店 tag while altarShopData.itemData has 0 entries skips
            // every branch and reaches the final else.
            if (shopPage == ShopPageEnum.普通商店 && _windowData.commonShopData.itemData.Count != 0)
            {
                _windowData.currentPage = ShopPageEnum.普通商店;
                foreach (ShopTagItemUI shopTag in shopTags)
                {
                    if (shopTag.page == _windowData.currentPage)
                    {
                        shopTag.SetTagActive(true);
                    }
                    else
                    {
                        shopTag.SetTagActive(false);
                    }
                }
                // RefreshWindowUI returns early when the window object is inactive; DoRefresh
                // repeats the sort and slot fill without that check.
                RefreshWindowUI();
                DoRefresh();
            }
            else if (shopPage == ShopPageEnum.祭坛商店 && _windowData.altarShopData.itemData.Count != 0)
            {
                _windowData.currentPage = ShopPageEnum.祭坛商店;
                foreach (ShopTagItemUI shopTag2 in shopTags)
                {
                    if (shopTag2.page == _windowData.currentPage)
                    {
                        shopTag2.SetTagActive(true);
                    }
                    else
                    {
                        shopTag2.SetTagActive(false);
                    }
                }
                RefreshWindowUI();
                DoRefresh();
            }
            else if (shopPage == ShopPageEnum.竞技商店 && _windowData.arenaShopData.itemData.Count != 0)
            {
                _windowData.currentPage = ShopPageEnum.竞技商店;
                foreach (ShopTagItemUI shopTag3 in shopTags)
                {
                    if (shopTag3.page == _windowData.currentPage)
                    {
                        shopTag3.SetTagActive(true);
                    }
                    else
                    {
                        shopTag3.SetTagActive(false);
                    }
                }
                RefreshWindowUI();
                DoRefresh();
            }
            else if (shopPage == ShopPageEnum.许愿商店 && _windowData.wishShopData.itemData.Count != 0)
            {
                _windowData.currentPage = ShopPageEnum.许愿商店;
                foreach (ShopTagItemUI shopTag4 in shopTags)
                {
                    if (shopTag4.page == _windowData.currentPage)
                    {
                        shopTag4.SetTagActive(true);
                    }
                    else
                    {
                        shopTag4.SetTagActive(false);
                    }
                }
                RefreshWindowUI();
                DoRefresh();
            }
            else if (shopPage == ShopPageEnum.公会商店 && _windowData.guildShopData.itemData.Count != 0)
            {
                _windowData.currentPage = ShopPageEnum.公会商店;
                foreach (ShopTagItemUI shopTag5 in shopTags)
                {
                    if (shopTag5.page == _windowData.currentPage)
                    {
                        shopTag5.SetTagActive(true);
                    }
                    else
                    {
                        shopTag5.SetTagActive(false);
                    }
                }
                RefreshWindowUI();
                DoRefresh();
            }
            else
            {
                CS2GSHandler.ReqStoreData();
            }
        }

        /// <summary>
        /// Redraws everything for _windowData.currentPage: tags, currency bar, refresh button,
        /// countdown labels and item slots. Widgets are first put in a default state (weekly label
        /// hidden, currency bar shown, refresh button hidden), then the page-specific code
        /// overrides them.
        /// </summary>
        private void RefreshWindowUI()
        {
            // Nothing is drawn while the window's own GameObject is inactive, so data changes made
            // then only appear after a later redraw.
            if (!base.gameObject.activeSelf)
            {
                return;
            }

            int index;
            // Turns every tag off, then turns on the tag found for the current page; with the five
            // distinct pages from Init, exactly one matches when currentPage is one of them.
            for (index = 0; index < shopTags.Count; index++)
            {
                shopTags[index].SetTagActive(false);
            }
            shopTags.FindInternal((ShopTagItemUI t) => t.page == _windowData.currentPage).SetTagActive(true);

            _weeklyRefreshCountLabel.gameObject.SetActive(false);
            _coinNumButton.gameObject.SetActive(true);
            _refreshButton.gameObject.SetActive(false); 
            // The 普通商店 page is not handled by the switch below; it hides the currency bar, shows
            // the refresh button and the label pair, and shows the refresh cost with sprite
            // 1_ico_2.
            if (_windowData.currentPage == ShopPageEnum.普通商店)
            {
                _coinNumButton.gameObject.SetActive(false);
                _refreshButton.gameObject.SetActive(true);
                if (_windowData.commonShopData.refreshCost == 0)
                {
                    _freeRefreshCountLabel.gameObject.SetActive(false);
                    _canFreeRefreshLabel.gameObject.SetActive(true);
                }
                else
                {
                    _freeRefreshCountLabel.gameObject.SetActive(true);
                    _canFreeRefreshLabel.gameObject.SetActive(false);
                }
                // The countdown text is written whether or not the label is visible.
                _freeRefreshCountLabel.text = LocalizationHelper.FormatString("Local_CS_JG_157", MMUIHelper.FormatSecDisplay(_windowData.commonShopData.nextRefreshSec));
                _weeklyRefreshCountLabel.gameObject.SetActive(false);
                _refreshDiamondLabel.text = _windowData.commonShopData.refreshCost.ToString();
                _refreshCoinIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_ico_2");
                // A cost of 0 replaces the number just written with the Local_CS_JG_6 text.
                if (_windowData.commonShopData.refreshCost == 0)
                {
                    _refreshDiamondLabel.text = LocalizationHelper.FormatString("Local_CS_JG_6");
                }
            }
            // Each remaining page sets the same widgets from its own data block, with its own
            // sprite name and GetItemInfo id for the currency title.
            switch (_windowData.currentPage)
            {
                case ShopPageEnum.祭坛商店:
                    {
                        _coinIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_ico_9");
                        _coinBarTitle.text = HUSingleton<GoodDataManager>.Instance.GetItemInfo(5).LocalName;
                        _coinNumLabel.text = _windowData.altarShopData.currentCoin.ToString();
                        _refreshButton.gameObject.SetActive(true);
                        if (_windowData.altarShopData.refreshCost == 0)
                        {
                            _freeRefreshCountLabel.gameObject.SetActive(false);
                            _canFreeRefreshLabel.gameObject.SetActive(true);
                        }
                        else
                        {
                            _freeRefreshCountLabel.gameObject.SetActive(true);
                            _canFreeRefreshLabel.gameObject.SetActive(false);
                        }
                        // Only this page formats countdowns longer than a day itself, splitting
                        // days, hours, minutes and seconds for Local_CS_JG_15. Example: 90061
                        // gives 90061 / 86400 = 1 day, (90061 % 86400) / 3600 = 1 hour, (90061 %
                        // 3600) / 60 = 1 minute, 90061 % 60 = 1 second. At 86400 or less
                        // MMUIHelper.FormatSecDisplay is used, as on the other pages.
                        int time3 = _windowData.altarShopData.nextRefreshSec;
                        if (time3 > 86400)
                        {
                            string t2 = LocalizationHelper.FormatString("Local_CS_JG_15", time3 / 86400,(time3 % 86400) / 3600,(time3 % 3600) / 60,time3 % 60);
                            _freeRefreshCountLabel.text = LocalizationHelper.FormatString("Local_CS_JG_157", t2);
                        }
                        else
                        {
                            _freeRefreshCountLabel.text = LocalizationHelper.FormatString("Local_CS_JG_157", MMUIHelper.FormatSecDisplay(_windowData.altarShopData.nextRefreshSec));
                        }
                        _refreshDiamondLabel.text = _windowData.altarShopData.refreshCost.ToString();
                        if (_windowData.altarShopData.refreshCost == 0)
                        {
                            _refreshDiamondLabel.text = LocalizationHelper.FormatString("Local_CS_JG_6");
                        }
                        _refreshCoinIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_ico_9");
                        break;
                    }
                case ShopPageEnum.竞技商店:
                    {
                        _coinIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_ico_11");
                        _coinBarTitle.text = HUSingleton<GoodDataManager>.Instance.GetItemInfo(8).LocalName;
                        _coinNumLabel.text = _windowData.arenaShopData.currentCoin.ToString();
                        _refreshButton.gameObject.SetActive(true);
                        if (_windowData.arenaShopData.refreshCost == 0)
                        {
                            _freeRefreshCountLabel.gameObject.SetActive(false);
                            _canFreeRefreshLabel.gameObject.SetActive(true);
                        }
                        else
                        {
                            _freeRefreshCountLabel.gameObject.SetActive(true);
                            _canFreeRefreshLabel.gameObject.SetActive(false);
                        }
                        _freeRefreshCountLabel.text = LocalizationHelper.FormatString("Local_CS_JG_157", MMUIHelper.FormatSecDisplay(_windowData.arenaShopData.nextRefreshSec));
                        _refreshDiamondLabel.text = _windowData.arenaShopData.refreshCost.ToString();
                        _refreshCoinIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_ico_11");
                        if (_windowData.arenaShopData.refreshCost == 0)
                        {
                            _refreshDiamondLabel.text = LocalizationHelper.FormatString("Local_CS_JG_6");
                        }
                        break;
                    }
                case ShopPageEnum.许愿商店:
                    {
                        _coinIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_ico_18");
                        _coinBarTitle.text = HUSingleton<GoodDataManager>.Instance.GetItemInfo(15).LocalName;
                        _coinNumLabel.text = _windowData.wishShopData.currentCoin.ToString();
                        _refreshButton.gameObject.SetActive(true);
                        if (_windowData.wishShopData.refreshCost == 0)
                        {
                            _freeRefreshCountLabel.gameObject.SetActive(false);
                            _canFreeRefreshLabel.gameObject.SetActive(true);
                        }
                        else
                        {
                            _freeRefreshCountLabel.gameObject.SetActive(true);
                            _canFreeRefreshLabel.gameObject.SetActive(false);
                        }
                        _freeRefreshCountLabel.text = LocalizationHelper.FormatString("Local_CS_JG_157", MMUIHelper.FormatSecDisplay(_windowData.wishShopData.nextRefreshSec));
                        _refreshDiamondLabel.text = _windowData.wishShopData.refreshCost.ToString();
                        _refreshCoinIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_ico_18");
                        if (_windowData.wishShopData.refreshCost == 0)
                        {
                            _refreshDiamondLabel.text = LocalizationHelper.FormatString("Local_CS_JG_6");
                        }
                        break;
                    }
                case ShopPageEnum.公会商店:
                    {
                        _coinIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_ico_21");
                        _coinBarTitle.text = HUSingleton<GoodDataManager>.Instance.GetItemInfo(18).LocalName;
                        _coinNumLabel.text = _windowData.guildShopData.currentCoin.ToString();
                        _refreshButton.gameObject.SetActive(true);
                        if (_windowData.guildShopData.refreshCost == 0)
                        {
                            _freeRefreshCountLabel.gameObject.SetActive(false);
                            _canFreeRefreshLabel.gameObject.SetActive(true);
                        }
                        else
                        {
                            _freeRefreshCountLabel.gameObject.SetActive(true);
                            _canFreeRefreshLabel.gameObject.SetActive(false);
                        }
                        _freeRefreshCountLabel.text = LocalizationHelper.FormatString("Local_CS_JG_157", MMUIHelper.FormatSecDisplay(_windowData.guildShopData.nextRefreshSec));
                        _refreshDiamondLabel.text = _windowData.guildShopData.refreshCost.ToString();
                        _refreshCoinIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_ico_21");
                        if (_windowData.guildShopData.refreshCost == 0)
                        {
                            _refreshDiamondLabel.text = LocalizationHelper.FormatString("Local_CS_JG_6");
                        }
                        break;
                    }
            }

            // Picks the current page's item list; commonShopData is the default for 普通商店 and for
            // any page not listed.
            List<ShopItemData> shopData = _windowData.commonShopData.itemData;
            switch (_windowData.currentPage)
            {
                case ShopPageEnum.祭坛商店:
                    shopData = _windowData.altarShopData.itemData;
                    break;
                case ShopPageEnum.竞技商店:
                    shopData = _windowData.arenaShopData.itemData;
                    break;
                case ShopPageEnum.许愿商店:
                    shopData = _windowData.wishShopData.itemData;
                    break;
                case ShopPageEnum.公会商店:
                    shopData = _windowData.guildShopData.itemData;
                    break;
            }
            // Sorts the list in place inside _windowData with ShopItemDataComparer, so the stored
            // order changes as well.
            shopData.Sort(new ShopItemDataComparer());
            // Every slot is cleared first, then the first min(count, 6) items are drawn. Example:
            // 4 items fill slots 0 to 3 and leave 4 and 5 cleared; 9 items show only the first 6
            // after sorting.
            for (int i = 0; i < 6; i++)
            {
                shopItems[i].RefreshItemUI(null);
            }
            for (int i = 0; i < ((shopData.Count < 6) ? shopData.Count : 6); i++)
            {
                shopItems[i].RefreshItemUI(shopData[i]);
            }
        }

        /// <summary>
        /// Same list choice, in-place sort and clear-then-fill as the end of RefreshWindowUI, but
        /// each slot gets DoLightRefresh instead of RefreshItemUI, and there is no inactive-window
        /// check; the per-shop list updates from Logic2UI end with this.
        /// </summary>
        private void DoLightRefresh()
        {
            List<ShopItemData> shopData = _windowData.commonShopData.itemData;
            switch (_windowData.currentPage)
            {
                case ShopPageEnum.祭坛商店:
                    shopData = _windowData.altarShopData.itemData;
                    break;
                case ShopPageEnum.竞技商店:
                    shopData = _windowData.arenaShopData.itemData;
                    break;
                case ShopPageEnum.许愿商店:
                    shopData = _windowData.wishShopData.itemData;
                    break;
                case ShopPageEnum.公会商店:
                    shopData = _windowData.guildShopData.itemData;
                    break;
            }
            shopData.Sort(new ShopItemDataComparer());
            for (int i = 0; i < 6; i++)
            {
                shopItems[i].DoLightRefresh(null);
            }
            for (int i = 0; i < ((shopData.Count < 6) ? shopData.Count : 6); i++)
            {
                shopItems[i].DoLightRefresh(shopData[i]);
            }
        }

        /// <summary>
        /// Same sort and slot fill as the end of RefreshWindowUI, without its inactive-window
        /// check; each caller runs it right after RefreshWindowUI.
        /// </summary>
        private void DoRefresh()
        {
            List<ShopItemData> shopData = _windowData.commonShopData.itemData;
            switch (_windowData.currentPage)
            {
                case ShopPageEnum.祭坛商店:
                    shopData = _windowData.altarShopData.itemData;
                    break;
                case ShopPageEnum.竞技商店:
                    shopData = _windowData.arenaShopData.itemData;
                    break;
                case ShopPageEnum.许愿商店:
                    shopData = _windowData.wishShopData.itemData;
                    break;
                case ShopPageEnum.公会商店:
                    shopData = _windowData.guildShopData.itemData;
                    break;
            }
            shopData.Sort(new ShopItemDataComparer());
            for (int i = 0; i < 6; i++)
            {
                shopItems[i].RefreshItemUI(null);
            }
            for (int i = 0; i < ((shopData.Count < 6) ? shopData.Count : 6); i++)
            {
                shopItems[i].RefreshItemUI(shopData[i]);
            }
        }

        /// <summary>
        /// Runs the refresh countdown for the current page only. Frame times accumulate, and one
        /// tick happens once at least a second has built up; the remainder is dropped because
        /// timeCount is set to 0 rather than reduced by 1. Example: 60 frames of 0.017s reach
        /// 1.02s, one tick runs and 0.02s is discarded.
        /// </summary>
        public override void OnUpdate()
        {
            // Skips everything until Open or message 33 has set the shared data.
            if (_windowData == null)
            {
                return;
            }
            timeCount += Time.deltaTime;
            // A frame that has not reached a full second returns here, before the reset, so the
            // total keeps growing across frames.
            if (!(timeCount >= 1f))
            {
                return;
            }

            // On each page a refreshCost of 0 shows the can-free label and holds the countdown
            // still; otherwise nextRefreshSec drops by 1 and the countdown text is rewritten.
            if (_windowData.currentPage == ShopPageEnum.普通商店)
            { 
                if (_windowData.commonShopData.refreshCost == 0)
                {
                    _freeRefreshCountLabel.gameObject.SetActive(false);
                    _canFreeRefreshLabel.gameObject.SetActive(true);
                }
                else
                {
                    _freeRefreshCountLabel.gameObject.SetActive(true);
                    _canFreeRefreshLabel.gameObject.SetActive(false);
                    _windowData.commonShopData.nextRefreshSec--;
                    if (_windowData.currentPage == ShopPageEnum.普通商店)
                    {
                        _freeRefreshCountLabel.text = LocalizationHelper.FormatString("Local_CS_JG_157", 
                            MMUIHelper.FormatSecDisplay(_windowData.commonShopData.nextRefreshSec));
                    }
                    // When the countdown reaches 0, nextRefreshSec is set to 10 and ReqStoreData
                    // asks for store data; unless a response replaces the value, another request
                    // follows about 10 ticks later.
                    if (_windowData.commonShopData.nextRefreshSec <= 0)
                    {
                        _windowData.commonShopData.nextRefreshSec = 10;
                        CS2GSHandler.ReqStoreData();    //请求商店刷新倒计时刷新
                    }
                }
            }
            else if (_windowData.currentPage == ShopPageEnum.祭坛商店)
            {
                if (_windowData.altarShopData.refreshCost != 0)
                {
                    _freeRefreshCountLabel.gameObject.SetActive(true);
                    _canFreeRefreshLabel.gameObject.SetActive(false);
                    _windowData.altarShopData.nextRefreshSec--;
                    if (_windowData.currentPage == ShopPageEnum.祭坛商店)
                    {
                        // Uses the same day split as RefreshWindowUI for countdowns above 86400
                        // seconds.
                        int timeCount1 = _windowData.altarShopData.nextRefreshSec;
                        if (timeCount1 > 86400)
                        {
                            string t2 = LocalizationHelper.FormatString("Local_CS_JG_15", timeCount1 / 86400,
                                (timeCount1 % 86400) / 3600, (timeCount1 % 3600) / 60, timeCount1 % 60);
                            _freeRefreshCountLabel.text = LocalizationHelper.FormatString("Local_CS_JG_157", t2);
                        }
                        else
                        {
                            _freeRefreshCountLabel.text = LocalizationHelper.FormatString("Local_CS_JG_157",MMUIHelper.FormatSecDisplay(_windowData.altarShopData.nextRefreshSec));
                        }
                    }
                    if (_windowData.altarShopData.nextRefreshSec <= 0)
                    {
                        _windowData.altarShopData.nextRefreshSec = 10;
                        CS2GSHandler.ReqStoreData();
                    }
                }
                else
                {
                    _freeRefreshCountLabel.gameObject.SetActive(false);
                    _canFreeRefreshLabel.gameObject.SetActive(true);
                }
            }
            else if (_windowData.currentPage == ShopPageEnum.竞技商店)
            {
                if (_windowData.arenaShopData.refreshCost != 0)
                {
                    _freeRefreshCountLabel.gameObject.SetActive(true);
                    _canFreeRefreshLabel.gameObject.SetActive(false);
                    _windowData.arenaShopData.nextRefreshSec--;
                    if (_windowData.currentPage == ShopPageEnum.竞技商店)
                    {
                        _freeRefreshCountLabel.text = LocalizationHelper.FormatString("Local_CS_JG_157",MMUIHelper.FormatSecDisplay(_windowData.arenaShopData.nextRefreshSec));
                    }
                    if (_windowData.arenaShopData.nextRefreshSec <= 0)
                    {
                        _windowData.arenaShopData.nextRefreshSec = 10;
                        CS2GSHandler.ReqStoreData();
                    }
                }
                else
                {
                    _freeRefreshCountLabel.gameObject.SetActive(false);
                    _canFreeRefreshLabel.gameObject.SetActive(true);
                }
            }
            else if (_windowData.currentPage == ShopPageEnum.许愿商店)
            {
                if (_windowData.wishShopData.refreshCost != 0)
                {
                    _freeRefreshCountLabel.gameObject.SetActive(true);
                    _canFreeRefreshLabel.gameObject.SetActive(false);
                    _windowData.wishShopData.nextRefreshSec--;
                    if (_windowData.currentPage == ShopPageEnum.许愿商店)
                    {
                        _freeRefreshCountLabel.text = LocalizationHelper.FormatString("Local_CS_JG_157", MMUIHelper.FormatSecDisplay(_windowData.wishShopData.nextRefreshSec));
                    }
                    if (_windowData.wishShopData.nextRefreshSec <= 0)
                    {
                        _windowData.wishShopData.nextRefreshSec = 10;
                        CS2GSHandler.ReqStoreData();
                    }
                }
                else
                {
                    _freeRefreshCountLabel.gameObject.SetActive(false);
                    _canFreeRefreshLabel.gameObject.SetActive(true);
                } 
            }
            else if (_windowData.currentPage == ShopPageEnum.公会商店)
            { 
                if (_windowData.guildShopData.refreshCost != 0)
                {
                    _freeRefreshCountLabel.gameObject.SetActive(true);
                    _canFreeRefreshLabel.gameObject.SetActive(false);
                    _windowData.guildShopData.nextRefreshSec--;
                    if (_windowData.currentPage == ShopPageEnum.公会商店)
                    {
                        _freeRefreshCountLabel.text = LocalizationHelper.FormatString("Local_CS_JG_157",MMUIHelper.FormatSecDisplay(_windowData.guildShopData.nextRefreshSec));
                    }

                    if (_windowData.guildShopData.nextRefreshSec <= 0)
                    {
                        _windowData.guildShopData.nextRefreshSec = 10;
                        CS2GSHandler.ReqStoreData();
                    }
                }
                else
                {
                    _freeRefreshCountLabel.gameObject.SetActive(false);
                    _canFreeRefreshLabel.gameObject.SetActive(true);
                }
            }
            // Reached only after a tick; the next one-second wait starts from here.
            timeCount = 0f;
        }

        /// <summary>
        /// 所有ui到ui的消息响应部分
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void HandleUI2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            // Only message 18 is handled, a buy request whose itemData gives price and coinType.
            // The coin type picks the balance check and the purchase request; if no type matches,
            // nothing is sent.
            int msgId = eventArgs.MsgId;
            if (msgId == 18)
            {
                ShopItemData itemData = (eventArgs as BuyShopItemEventArgs).itemData;
                // Diamond and gold prices are checked through User.Me.IsDiamondEnough and
                // IsGoldEnough, and both currencies go through ReqPurchaseCommonGood; this method
                // shows no message when those checks fail.
                if (itemData.coinType == CoinEnum.钻石)
                {
                    if (User.Me.IsDiamondEnough(itemData.price))
                    {
                        CS2GSHandler.ReqPurchaseCommonGood(itemData);
                    }
                    return;
                }
                // Each shop currency is compared directly with price; when the balance is short, a
                // localized short message naming the currency is shown and no request is sent.
                // Example: AltarCoin 40 with price 50 shows Local_CS_JG_74.
                if (itemData.coinType == CoinEnum.祭坛币)
                {
                    if (User.Me.AltarCoin < itemData.price)
                    {
                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_74", HUSingleton<GoodDataManager>.Instance.GetItemInfo(5).LocalName));
                        return;
                    }
                    CS2GSHandler.ReqPurchaseAltarGood(itemData);
                    return;
                }
                if (itemData.coinType == CoinEnum.竞技场币)
                {
                    if (User.Me.ArenaCoin < itemData.price)
                    {
                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_74", HUSingleton<GoodDataManager>.Instance.GetItemInfo(8).LocalName));
                        return;
                    }
                    CS2GSHandler.ReqPurchaseArenaGood(itemData);
                    return;
                }
                if (itemData.coinType == CoinEnum.许愿币)
                {
                    if (User.Me.WishEssence < itemData.price)
                    {
                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_79", HUSingleton<GoodDataManager>.Instance.GetItemInfo(15).LocalName));
                        return;
                    }
                    CS2GSHandler.ReqPurchaseWishGood(itemData);
                    return;
                }
                if (itemData.coinType == CoinEnum.金币)
                {
                    if (User.Me.IsGoldEnough(itemData.price))
                    {
                        CS2GSHandler.ReqPurchaseCommonGood(itemData);
                    }
                }
                else if (itemData.coinType == CoinEnum.公会币)
                {
                    // The guild message is formatted without a currency name argument, unlike the
                    // other shop currencies.
                    if (User.Me.GuildCoin < itemData.price)
                    {
                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_82"));
                        return;
                    }
                    CS2GSHandler.ReqPurchaseGuildGood(itemData);
                }
            }
        }

        /// <summary>
        /// 所有逻辑到UI的消息响应部分
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            // Handles server responses by message id. Message 33 replaces the whole window data;
            // messages 34 to 38 replace one shop's items, refresh cost and countdown from shared
            // blackboard keys; message 39 applies one purchase; messages 7 and 48 only redraw.
            int msgId = eventArgs.MsgId;
            switch (msgId)
            {
                // Redraw only; _windowData is not changed.
                case 7:
                    RefreshWindowUI();
                    DoRefresh();
                    break;
                //请求商店数据返回
                case 33:
                    // Replaces the reference entirely, so edits made to the old object, including
                    // currentPage, are not carried over.
                    _windowData = GS2CSHandler.BlackBoard.GetInfo<ShopWindowData>("RefreshShopData");
                    RefreshWindowUI();
                    DoRefresh();
                    break;
                case 34:
                    // Message 34 carries the 普通商店 list; the countdown arrives as a long and is
                    // cast to int.
                    _windowData.commonShopData.itemData = GS2CSHandler.BlackBoard.GetInfo<List<ShopItemData>>("ShopItemList");
                    _windowData.commonShopData.refreshCost = GS2CSHandler.BlackBoard.GetInfo<int>("ShopNewRefreshCost");
                    _windowData.commonShopData.nextRefreshSec = (int)GS2CSHandler.BlackBoard.GetInfo<long>("ShopNextRefreshSec");
                    // A CommonShopDiscount of -1 leaves each item's Discount as received; any
                    // other value is written onto every item in the new list.
                    int discount = GS2CSHandler.BlackBoard.GetInt("CommonShopDiscount");
                    if (discount != -1)
                    {
                        foreach (ShopItemData sid in _windowData.commonShopData.itemData)
                        {
                            sid.Discount = discount;
                        }
                    }

                    // Relights tags for the current page, which may differ from the shop whose
                    // data just arrived.
                    foreach (ShopTagItemUI shopTag in shopTags)
                    {
                        if (shopTag.page == _windowData.currentPage)
                        {
                            shopTag.SetTagActive(true);
                        }
                        else
                        {
                            shopTag.SetTagActive(false);
                        }
                    }
                    // Unlike messages 35 to 38, the currency balances are not re-read here.
                    RefreshWindowUI();
                    DoLightRefresh();
                    break;
                case 35:
                    // Messages 35 (许愿商店), 37 (祭坛商店), 36 (竞技商店) and 38 (公会商店) share one pattern:
                    // copy the three blackboard values into that shop's block, relight the tags,
                    // then UpdateCoinLabel, which re-reads the four balances and calls
                    // RefreshWindowUI, and finally DoLightRefresh.
                    _windowData.wishShopData.itemData = GS2CSHandler.BlackBoard.GetInfo<List<ShopItemData>>("ShopItemList");
                    _windowData.wishShopData.refreshCost = GS2CSHandler.BlackBoard.GetInfo<int>("ShopNewRefreshCost");
                    _windowData.wishShopData.nextRefreshSec = (int)GS2CSHandler.BlackBoard.GetInfo<long>("ShopNextRefreshSec");

                    foreach (ShopTagItemUI shopTag in shopTags)
                    {
                        if (shopTag.page == _windowData.currentPage)
                        {
                            shopTag.SetTagActive(true);
                        }
                        else
                        {
                            shopTag.SetTagActive(false);
                        }
                    }
                    UpdateCoinLabel();
                    DoLightRefresh();
                    break;
                case 37:
                    {
                        _windowData.altarShopData.itemData = GS2CSHandler.BlackBoard.GetInfo< List<ShopItemData>>("ShopItemList");
                        _windowData.altarShopData.refreshCost = GS2CSHandler.BlackBoard.GetInfo<int>("ShopNewRefreshCost");
                        _windowData.altarShopData.nextRefreshSec =(int) GS2CSHandler.BlackBoard.GetInfo<long>("ShopNextRefreshSec");

                        // UpdateCoinLabel below writes this same value again.
                        _windowData.altarShopData.currentCoin = User.Me.AltarCoin;
                        foreach (ShopTagItemUI shopTag in shopTags)
                        {
                            if (shopTag.page == _windowData.currentPage)
                            {
                                shopTag.SetTagActive(true);
                            }
                            else
                            {
                                shopTag.SetTagActive(false);
                            }
                        }
                        UpdateCoinLabel();
                        DoLightRefresh();
                        break;
                    }
                case 36:
                    _windowData.arenaShopData.itemData = GS2CSHandler.BlackBoard.GetInfo<List<ShopItemData>>("ShopItemList");
                    _windowData.arenaShopData.refreshCost = GS2CSHandler.BlackBoard.GetInfo<int>("ShopNewRefreshCost");
                    _windowData.arenaShopData.nextRefreshSec = (int)GS2CSHandler.BlackBoard.GetInfo<long>("ShopNextRefreshSec");

                    _windowData.arenaShopData.currentCoin = User.Me.ArenaCoin;
                    foreach (ShopTagItemUI shopTag in shopTags)
                    {
                        if (shopTag.page == _windowData.currentPage)
                        {
                            shopTag.SetTagActive(true);
                        }
                        else
                        {
                            shopTag.SetTagActive(false);
                        }
                    }
                    UpdateCoinLabel();
                    DoLightRefresh();
                    break;
                case 38:
                    _windowData.guildShopData.itemData = GS2CSHandler.BlackBoard.GetInfo<List<ShopItemData>>("ShopItemList");
                    _windowData.guildShopData.refreshCost = GS2CSHandler.BlackBoard.GetInfo<int>("ShopNewRefreshCost");
                    _windowData.guildShopData.nextRefreshSec = (int)GS2CSHandler.BlackBoard.GetInfo<long>("ShopNextRefreshSec");

                    _windowData.guildShopData.currentCoin = User.Me.GuildCoin;
                    foreach (ShopTagItemUI shopTag in shopTags)
                    {
                        if (shopTag.page == _windowData.currentPage)
                        {
                            shopTag.SetTagActive(true);
                        }
                        else
                        {
                            shopTag.SetTagActive(false);
                        }
                    }
                    UpdateCoinLabel();
                    DoLightRefresh();
                    break;
                //购买回包;购买一个商品
                case 39:
                    {
                        // The purchased item is matched by PostionID within the shop named by its
                        // belongPage; the stored item is removed, the server's copy added, the
                        // list resorted and that page's currentCoin re-read from User.Me. If no
                        // stored item has that PostionID the list is left alone, but the redraw
                        // and reward popup still run.
                        ShopItemData commonShop2 = GS2CSHandler.BlackBoard.GetInfo<ShopItemData>("ShopItem");
                        if (commonShop2.belongPage == ShopPageEnum.普通商店)
                        {
                            ShopItemData shopItem = _windowData.commonShopData.itemData.FindInternal((ShopItemData t) => t.PostionID == commonShop2.PostionID);
                            if (shopItem != null)
                            {
                                // Only the 普通商店 page carries a count forward: the new copy gets
                                // the stored refreshLimitNum minus 1, so 3 before the purchase
                                // becomes 2. The other pages keep whatever the server sent.
                                commonShop2.refreshLimitNum = shopItem.refreshLimitNum - 1;
                                _windowData.commonShopData.itemData.Remove(shopItem);
                                _windowData.commonShopData.itemData.Add(commonShop2);
                                _windowData.commonShopData.itemData.Sort(new ShopItemDataComparer());
                                // On this page the stored balance is the diamond count.
                                _windowData.commonShopData.currentCoin = User.Me.Diamond;
                            }
                        }
                        if (commonShop2.belongPage == ShopPageEnum.祭坛商店)
                        {
                            ShopItemData shopItem = _windowData.altarShopData.itemData.FindInternal((ShopItemData t) => t.PostionID == commonShop2.PostionID);
                            if (shopItem != null)
                            {
                                _windowData.altarShopData.itemData.Remove(shopItem);
                                _windowData.altarShopData.itemData.Add(commonShop2);
                                _windowData.altarShopData.itemData.Sort(new ShopItemDataComparer());
                                _windowData.altarShopData.currentCoin = User.Me.AltarCoin;
                            }
                        }
                        if (commonShop2.belongPage == ShopPageEnum.竞技商店)
                        {
                            ShopItemData shopItem = _windowData.arenaShopData.itemData.FindInternal((ShopItemData t) => t.PostionID == commonShop2.PostionID);
                            if (shopItem != null)
                            {
                                _windowData.arenaShopData.itemData.Remove(shopItem);
                                _windowData.arenaShopData.itemData.Add(commonShop2);
                                _windowData.arenaShopData.itemData.Sort(new ShopItemDataComparer());
                                _windowData.arenaShopData.currentCoin = User.Me.ArenaCoin;
                            }
                        }
                        if (commonShop2.belongPage == ShopPageEnum.许愿商店)
                        {
                            ShopItemData shopItem = _windowData.wishShopData.itemData.FindInternal((ShopItemData t) => t.PostionID == commonShop2.PostionID);
                            if (shopItem != null)
                            {
                                _windowData.wishShopData.itemData.Remove(shopItem);
                                _windowData.wishShopData.itemData.Add(commonShop2);
                                _windowData.wishShopData.itemData.Sort(new ShopItemDataComparer());
                                _windowData.wishShopData.currentCoin = User.Me.WishEssence;
                            }
                        }
                        if (commonShop2.belongPage == ShopPageEnum.公会商店)
                        {
                            ShopItemData shopItem = _windowData.guildShopData.itemData.FindInternal((ShopItemData t) => t.PostionID == commonShop2.PostionID);
                            if (shopItem != null)
                            {
                                _windowData.guildShopData.itemData.Remove(shopItem);
                                _windowData.guildShopData.itemData.Add(commonShop2);
                                _windowData.guildShopData.itemData.Sort(new ShopItemDataComparer());
                                _windowData.guildShopData.currentCoin = User.Me.GuildCoin;
                            }
                        }
                        // Redraws whichever page is current, which need not be the page of the
                        // purchased item.
                        RefreshWindowUI();
                        DoRefresh();
                        // Shows the item's reward in a popup of type 青灰获取物品弹窗 titled with
                        // Local_CS_JG_21; RewardList is cleared first so only this reward is
                        // listed.
                        MessageBoxPopupData messageBoxPopupData = new MessageBoxPopupData();
                        messageBoxPopupData.MessageType = MessageBoxType.青灰获取物品弹窗;
                        messageBoxPopupData.Title = LocalizationHelper.FormatString("Local_CS_JG_21");
                        messageBoxPopupData.RewardList.Clear();
                        messageBoxPopupData.RewardList.Add(commonShop2.reward);
                        DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(messageBoxPopupData);
                        break;
                    }
                case 48:
                    // Balance change only: re-read the four shop currencies and redraw.
                    UpdateCoinLabel();
                    break;
            }
        }

        /// <summary>
        /// Copies the four shop currency balances from User.Me into the shared data and redraws;
        /// commonShopData.currentCoin is not touched here and is only set after a 普通商店 purchase.
        /// </summary>
        private void UpdateCoinLabel()
        {
            _windowData.altarShopData.currentCoin = User.Me.AltarCoin;
            _windowData.arenaShopData.currentCoin = User.Me.ArenaCoin;
            _windowData.guildShopData.currentCoin = User.Me.GuildCoin;
            _windowData.wishShopData.currentCoin = User.Me.WishEssence;
            RefreshWindowUI();
        }

        /// <summary>
        /// Returns to the page recorded in _windowData.source after the window closes: some sources
        /// open a window directly, others only send a request through CS2GSHandler. A source not
        /// listed in the switch leads nowhere.
        /// </summary>
        private void DealBackAction()
        {
            MMLogger.Log("前一个页面是  " + _windowData.source);
            switch (_windowData.source)
            {
                case SourcePageEnum.城堡:
                    DQWindowManager.Instance.OpenWindow<UICastleWindow>();
                    break;
                case SourcePageEnum.祭坛:
                    // The altar window opens on its hero page with star filter 0, every hero of
                    // the user, and only the equipment whose HeroOwner is null.
                    AltarWindowData adata = new AltarWindowData();
                    adata.CurrentStarFilterID = 0;
                    adata.HeroDatas = User.Me.GetHeroes();
                    adata.isInHeroPage = true;
                    adata.EquipDatas = User.Me.GetEquips().FindAllInternal((EquipInfo t) => t.HeroOwner == null);
                    DQWindowManager.Instance.OpenWindow<UIAltarWindow>(adata);
                    break;
                case SourcePageEnum.竞技场:
                    CS2GSHandler.ReqGetArenaMainPageData();
                    break;
                case SourcePageEnum.许愿:
                    CS2GSHandler.ReqGetWishPoolData(WishPoolType.Normal);
                    break;
                case SourcePageEnum.公会:
                    // Without guild data the guild list is requested with an empty string
                    // argument; with it, the guild main page data is requested.
                    if (User.Me.MyGuildData == null)
                    {
                        CS2GSHandler.ReqGetGuildList("");
                    }
                    else
                    {
                        CS2GSHandler.ReqGetGuildMainPageData();
                    }
                    break;
                case SourcePageEnum.任务:
                    TaskDataHelper.ReturnToTaskPopup();
                    break;
            }
        }
    }
}
