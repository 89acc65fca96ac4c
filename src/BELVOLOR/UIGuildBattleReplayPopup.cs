/*
 * Shows a popup of guild battle replays, split into a season tab and a playoff tab, each with
 * numbered page buttons. Pages are cached in the popup data's SeasonReplayDic and
 * PlayoffReplayDic. RefreshUI draws the tab layout, then either fills the list from the cache or
 * asks the server for the page. The Logic2UI reply 188 stores that page and calls RefreshUI again,
 * which now finds it cached and fills the scroll. Tab clicks and UI2UI message 77 from a page
 * button only change the page state and call RefreshUI.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    [UIWindow("GuildBattleWindow/GuildBattleReplayPopup", UIWindowType.Popup, 900, false)]
    public class UIGuildBattleReplayPopup : UIBaseWindow
    {
        private GameObject _closeButton;
        private Image _seasonTag;
        private Image _playoffTag;
        private Image _seasonDetailBar;
        private Image _playoffDetailBar;

        private Text _ourGuildName;
        private Image _ourGuildIcon;

        private Text _enemyGuildName;
        private Image _enemyGuildIcon;

        private Transform _infoBar;

        private LoopScrollRect _memberScroll;

        private Transform _contentBar;
        private Transform _noMatchIns;

        /// <summary>
        /// Page buttons under each detail bar, numbered from 1 in child order. The second argument
        /// of SetData marks season buttons (true) apart from playoff buttons (false).
        /// </summary>
        private GuildBattleReplayTagButtonUI[] seasonTagList;
        private GuildBattleReplayTagButtonUI[] playoffTagList;
        /// <summary>
        /// Set in Open. Every handler and refresh reads it.
        /// </summary>
        private GuildBattleReplayPopupData _uidata;

        protected override void LoadContent()
        {
            _closeButton = UIUtil.FindComponent<Transform>(transform, "bg/closeButton").gameObject;
            _seasonTag = UIUtil.FindComponent<Image>(transform, "bg/seasonTag");
            _playoffTag = UIUtil.FindComponent<Image>(transform, "bg/playoffTag");
            _seasonDetailBar = UIUtil.FindComponent<Image>(transform, "bg/seasonDetailBar");
            _playoffDetailBar = UIUtil.FindComponent<Image>(transform, "bg/playoffDetailBar");
            _infoBar = UIUtil.FindComponent<Transform>(transform, "bg/infoBar");
            _ourGuildName = UIUtil.FindComponent<Text>(transform, "bg/infoBar/ourGuildName");
            _ourGuildIcon = UIUtil.FindComponent<Image>(transform, "bg/infoBar/ourGuildIcon");
            _enemyGuildName = UIUtil.FindComponent<Text>(transform, "bg/infoBar/enemyGuildName");
            _enemyGuildIcon = UIUtil.FindComponent<Image>(transform, "bg/infoBar/enemyGuildIcon");
            _memberScroll = UIUtil.FindComponent<LoopScrollRect>(transform, "bg/content/memberScroll");
            _contentBar = UIUtil.FindComponent<Transform>(transform, "bg/content");
            _noMatchIns = UIUtil.FindComponent<Transform>(transform, "bg/noMatchIns");
            // Page IDs are 1-based and follow hierarchy order, so the first child is page 1.
            // RefreshUI highlights the button whose pageID equals CurrentPageID.
            seasonTagList = UIUtil.SetComponentsInChildren<GuildBattleReplayTagButtonUI>(_seasonDetailBar.transform);
            for (int i = 0; i < seasonTagList.Length; i++)
            {
                seasonTagList[i].SetData(i + 1, true);
            }
            playoffTagList = UIUtil.SetComponentsInChildren<GuildBattleReplayTagButtonUI>(_playoffDetailBar.transform);
            for (int i = 0; i < playoffTagList.Length; i++)
            {
                playoffTagList[i].SetData(i + 1, false);
            }
        }

        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(_closeButton.gameObject).OnClick = new UIEventListener.BasePointerDelegate(On_closeButton_Click);
            // Switching tab always goes back to page 1. Clicking the tab already shown returns at
            // once, with no redraw or request.
            UIEventListener.Get(_seasonTag.gameObject).OnClick = (gameobject, pd) =>
              {
                  if (_uidata.isInSeasonPage)
                  {
                      return;
                  }
                  _uidata.isInSeasonPage = true;
                  _uidata.CurrentPageID = 1;
                  RefreshUI();
              };
            UIEventListener.Get(_playoffTag.gameObject).OnClick = (gameobject, pd) =>
              {
                  if (_uidata.isInSeasonPage == false)
                  {
                      return;
                  }
                  _uidata.isInSeasonPage = false;
                  _uidata.CurrentPageID = 1;
                  RefreshUI();
              };
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // The data must be in place before RefreshUI, which reads it at once. The opening
            // tween plays after the content is drawn.
            _uidata = baseData as GuildBattleReplayPopupData;
            RefreshUI();
            this.gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, null);
        }

        public void RefreshUI()
        {
            // Each tab swaps both tab sprites to mark itself as selected. The layouts differ by
            // tab: season puts the info bar and no-match notice at y 60 with content height 510,
            // playoff at y 304 with height 750.8.
            if (_uidata.isInSeasonPage)
            {
                _seasonTag.sprite = UISpriteManager.Instance.GetSprite("Common", "1_8_5_2");
                _playoffTag.sprite = UISpriteManager.Instance.GetSprite("Common", "1_8_5_1");
                _seasonDetailBar.gameObject.SetActive(true);
                _playoffDetailBar.gameObject.SetActive(false);
                _infoBar.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2.25f, 60);
                _noMatchIns.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 60);
                _contentBar.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 510);
                foreach (var item in seasonTagList)
                {
                    if (item.pageID == _uidata.CurrentPageID)
                    {
                        item.SetBg(true);
                    }
                    else
                    {
                        item.SetBg(false);
                    }
                }
            }
            else
            {
                _seasonTag.sprite = UISpriteManager.Instance.GetSprite("Common", "1_8_5_1");
                _playoffTag.sprite = UISpriteManager.Instance.GetSprite("Common", "1_8_5_2");
                _seasonDetailBar.gameObject.SetActive(false);
                _playoffDetailBar.gameObject.SetActive(true);
                _infoBar.GetComponent<RectTransform>().anchoredPosition = new Vector2(-2.25f, 304);
                _noMatchIns.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 304);
                _contentBar.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 750.8f);
                foreach (var item in playoffTagList)
                {
                    if (item.pageID == _uidata.CurrentPageID)
                    {
                        item.SetBg(true);
                    }
                    else
                    {
                        item.SetBg(false);
                    }
                }
            }
            // Our side comes from the popup data. The enemy side is reset to icon 1 and an empty
            // name, and only RefreshScroll fills it, so a page still loading shows no opponent
            // name.
            _ourGuildIcon.sprite = UIUtil.GetGuildIconSprite(_uidata.ourGuildIconID);
            _enemyGuildIcon.sprite = UIUtil.GetGuildIconSprite(1);
            _ourGuildName.text = _uidata.ourGuildName;
            _enemyGuildName.text = "";
            // A cached page is drawn right away. The early return keeps the request below from
            // being sent for a page already held.
            if (_uidata.isInSeasonPage)
            {
                if (_uidata.SeasonReplayDic.ContainsKey(_uidata.CurrentPageID))
                {
                    RefreshScroll();
                    return;
                }
            }
            else
            {
                if (_uidata.PlayoffReplayDic.ContainsKey(_uidata.CurrentPageID))
                {
                    RefreshScroll();
                    return;
                }
            }
            // Cache miss: request the page with type 2 for the season tab and 3 for the playoff
            // tab. The reply comes back as Logic2UI message 188.
            int pagetype = 2;
            int pageID = _uidata.CurrentPageID;
            if (!_uidata.isInSeasonPage)
            {
                pagetype = 3;
            }
            CS2GSHandler.ReqGuildBattleReplayPageData(pagetype, pageID);
        }

        public void RefreshScroll()
        {
            // Both the scroll cells and the shared loopList are cleared first, so rows from the
            // previous page do not remain.
            _memberScroll.ClearCells();
            _uidata.loopList.Clear();
            // Only called after RefreshUI's ContainsKey check has passed, so TryGetValue finds the
            // page here.
            GuildBattleReplayPageData pageData = default(GuildBattleReplayPageData);
            if (_uidata.isInSeasonPage)
            {
                _uidata.SeasonReplayDic.TryGetValue(_uidata.CurrentPageID, out pageData);
            }
            else
            {
                _uidata.PlayoffReplayDic.TryGetValue(_uidata.CurrentPageID, out pageData);
            }
            // An EnemyID of -1 means the page has no opponent. The no-match notice replaces the
            // info bar and no rows are built.
            if (pageData.EnemyID == -1)
            {
                _noMatchIns.gameObject.SetActive(true);
                _infoBar.gameObject.SetActive(false);
                return;
            }
            _noMatchIns.gameObject.SetActive(false);
            _infoBar.gameObject.SetActive(true);
            _enemyGuildIcon.sprite = UIUtil.GetGuildIconSprite(pageData.EnemyIconID);
            _enemyGuildName.text = pageData.EnemyName;
            foreach (var item in pageData.ReplayList)
            {
                _uidata.loopList.Add(new GuildBattleReplayLineLoopData(item));
            }
            // The scroll receives an array of the rows, and DataHandler binds each visible cell to
            // its row by index. RefillCells(0) starts from the top.
            _memberScroll.PrepareData(_uidata.loopList.ToArray());
            _memberScroll.SetDataHandler(DataHandler);
            _memberScroll.RefillCells(0);

            // Scrolling is on only with more than four rows. For example, 3 replays leave the list
            // fixed, while 5 make it scroll.
            _memberScroll.vertical = _uidata.loopList.Count > 4;
        }

        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            // One shared line UI instance is pointed at each cell's transform in turn, then wired
            // and filled from data[index].
            GuildBattleRecordLinePrefabUI.Instance.ReloadContent(trans);
            GuildBattleRecordLinePrefabUI.Instance.InitButtonEvents(data, index);
            GuildBattleRecordLinePrefabUI.Instance.Refresh(data[index]);
        }

        protected override void InitEventListener()
        {
            // UI2UI brings page-button choices and Logic2UI brings server replies. Both are
            // removed again in RemoveEventListener.
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
        }

        private void On_closeButton_Click(GameObject obj, UnityEngine.EventSystems.PointerEventData eventData)
        {
            DQWindowManager.Instance.CloseWindow<UIGuildBattleReplayPopup>();
        }



        private void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
        {
            // Message 77 carries ChooseGuildBattleReplayPageEventArgs. It returns when pageID
            // equals CurrentPageID. Otherwise it sets page and tab from the event and redraws,
            // which may send a request.
            int msgId = e.MsgId;
            if (msgId == 77)
            {
                ChooseGuildBattleReplayPageEventArgs chooseGuildBattleReplayPageEventArgs = e as ChooseGuildBattleReplayPageEventArgs;
                int pageID = chooseGuildBattleReplayPageEventArgs.pageID;
                if (_uidata.CurrentPageID == pageID)
                {
                    return;
                }
                _uidata.CurrentPageID = pageID;
                bool isInSeasonPage = chooseGuildBattleReplayPageEventArgs.isSeasonReplay;
                _uidata.isInSeasonPage = isInSeasonPage;
                RefreshUI();
            }
        }


        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            int msgId = e.MsgId;
            if (msgId == 188)
            {
                // The reply is read from the blackboard key NewReplayData and filed under the page
                // and tab current when it arrives. Dictionary.Add throws on an existing key.
                // RefreshUI only requests pages missing from the cache.
                GuildBattleReplayPageData blackboard = GS2CSHandler.BlackBoard.GetInfo("NewReplayData", default(GuildBattleReplayPageData));
                int pageID = _uidata.CurrentPageID;
                if (_uidata.isInSeasonPage)
                {
                    _uidata.SeasonReplayDic.Add(pageID, blackboard);
                }
                else
                {
                    _uidata.PlayoffReplayDic.Add(pageID, blackboard);
                }
                RefreshUI();
            }
        }
    }
}
