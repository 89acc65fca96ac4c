/*
 * Popup that shows a ranking list for one of four ranking types, with the player's own rank row
 * pinned under _myParent. Open stores the RankingListPopupData. RefreshWindowUI then hides every
 * own-rank row, loads the row prefab for the type on first use, and creates or reuses the player's
 * row. It next points the loop scroll's prefab source at the matching prefab path and rebuilds the
 * list through refreshScroll. Each visible list cell is filled by the shared
 * CommonRankingListLinePrefabUI instance through DataHandler.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
namespace BELVOLOR
{
    [UIWindow("RankingListPopup/RankingListPopup", UIWindowType.Popup, 0)]
    public class UIRankingListPopup : UIBaseWindow
    {
        private Text             _title;
        private Button           _closeButton;
        private Transform        _chamScroll;
        private Transform        _myParent;
        private GameObject       _myRank;
        /// <summary>
        /// The two arena types share arenaListPrefab. This field and the tower and warrior prefab
        /// fields are loaded the first time their case runs and are kept after that.
        /// </summary>
        private GameObject       arenaListPrefab;
        private GameObject       towerListPrefab;
        private GameObject       fairArenaListPrefab;
        private RankingListPopupData _pageData;
        /// <summary>
        /// myPrefab is the own-rank row built from the common line prefab, and myWarriorPrefab is
        /// the row built from the warrior prefab. Once made, each stays under _myParent.
        /// </summary>
        private CommonRankingListLinePrefabUIDeco myPrefab;
        private CommonRankingListLinePrefabUIDeco myWarriorPrefab;

        protected override void LoadContent()
        {
            _title        = UIUtil.FindComponent<Text>(transform, "bg/topIcon/title");
            _closeButton  = UIUtil.FindComponent<Button>(transform, "bg/closeButton");
            _chamScroll   = UIUtil.FindComponent<Transform>(transform, "bg/content/chamScroll");
            _myParent     = UIUtil.FindComponent<Transform>(transform, "bg/content/myParent");
        }

        protected override void Init()
        {
            base.Init();
            RegisterButtonEvents();
        }

        protected override void InitEventListener()
        {
            // Both listeners are removed in RemoveEventListener with the same handlers and channel
            // names, so each add has a matching remove.
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage   , "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage   , "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
        }

        private void RegisterButtonEvents()
        {
            UIEventListener.Get(_closeButton.gameObject).OnClick = (go , data) =>
            {
                DQWindowManager.Instance.CloseWindow<UIRankingListPopup>();
            };
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _pageData = baseData as RankingListPopupData;
            RefreshWindowUI();
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, null);
        }

        private void RefreshWindowUI()
        {
            // Hiding every child first means that, when the window is reopened with a different
            // type, only the row that the chosen case reactivates or creates is shown.
            for (int i = 0; i < _myParent.childCount; i++)
            {
                _myParent.GetChild(i).gameObject.SetActive(false);
            }
            // A type not listed here leaves all own-rank rows hidden and does not touch the
            // scroll.
            switch(_pageData.RankType)
            {
                case RankingListType.异步竞技场:
                {
                    if (arenaListPrefab == null)
                    {
                        arenaListPrefab = MMSingleton<ResourceManager>.Instance.Load<GameObject>("Assets/Contents/Prefab/UIWindowPrefab/RankingListPopup/CommonRankingListLinePrefab.prefab", EUnloadResType.Window, 300);
                    }
                    // myPrefab is one row shared by the ranking types that use the common line.
                    // Once set, it is reused and refreshed instead of a new row being created.
                    if (myPrefab != null)
                    {
                        myPrefab.gameObject.SetActive(true);
                        myPrefab.RefreshUI(_pageData.MyRankLine);
                    }
                    else
                    {
                        GameObject prefab = Object.Instantiate(arenaListPrefab);
                        // Assigning parent this way keeps the world position, so localPosition and
                        // localScale are reset below to put the row at the parent's origin at
                        // normal size.
                        prefab.transform.parent = _myParent;
						CommonRankingListLinePrefabUIDeco rankLine = new CommonRankingListLinePrefabUIDeco();
                        rankLine.SetTransform(prefab);
                        rankLine.RefreshUI(_pageData.MyRankLine);
                        rankLine.SetYellow();
                        // With raycastTarget off, the row's background Image no longer catches
                        // pointer events.
                        prefab.GetComponent<Image>().raycastTarget = false;
                        prefab.transform.localPosition = new Vector3(0, 0, 0);
                        prefab.transform.localScale = new Vector3(1, 1, 1);
                        myPrefab = rankLine;
                    }
                    // The prefab source is replaced on every refresh, so the scroll uses the path
                    // that matches this type, with a pool size of 10.
                    _chamScroll.GetComponent<LoopScrollRect>().prefabSource = new LoopScrollPrefabSource
                                {
                                    prefabName = "Assets/Contents/Prefab/UIWindowPrefab/RankingListPopup/CommonRankingListLinePrefab.prefab",
                                    poolSize   = 10
                                };
                    refreshScroll();
                }
                break;
                case RankingListType.试炼之塔:
                {
                    if (towerListPrefab == null)
                    {
                        // This loads the same common line prefab path as the arena cases, but into
                        // its own field.
                        towerListPrefab = MMSingleton<ResourceManager>.Instance.Load<GameObject>("Assets/Contents/Prefab/UIWindowPrefab/RankingListPopup/CommonRankingListLinePrefab.prefab", EUnloadResType.Window, 300);
                    }
                    if (myPrefab != null)
                    {
                        myPrefab.gameObject.SetActive(true);
                        myPrefab.RefreshUI(_pageData.MyRankLine);
                    }
                    else
                    {
                        GameObject prefab = Object.Instantiate(towerListPrefab);
                        prefab.transform.parent = _myParent;
						CommonRankingListLinePrefabUIDeco rankLine = new CommonRankingListLinePrefabUIDeco();
                        rankLine.SetTransform(prefab);
                        rankLine.RefreshUI(_pageData.MyRankLine);
                        rankLine.SetYellow();
                        prefab.GetComponent<Image>().raycastTarget = false;
                        prefab.transform.localPosition = new Vector3(0, 0, 0);
                        prefab.transform.localScale = new Vector3(1, 1, 1);
                    }
                    _chamScroll.GetComponent<LoopScrollRect>().prefabSource = new LoopScrollPrefabSource
                                {
                                    prefabName = "Assets/Contents/Prefab/UIWindowPrefab/RankingListPopup/CommonRankingListLinePrefab.prefab",
                                    poolSize   = 10
                                };
                    refreshScroll();
                }
                break;
                // The warrior type uses its own prefab and its own own-rank row, myWarriorPrefab,
                // which is still driven through CommonRankingListLinePrefabUIDeco.
                case RankingListType.勇士赛:
                {
                    if (fairArenaListPrefab == null)
                    {
                        fairArenaListPrefab = MMSingleton<ResourceManager>.Instance.Load<GameObject>("Assets/Contents/Prefab/UIWindowPrefab/RankingListPopup/WarriorArenaRankItem.prefab", EUnloadResType.Window, 300);
                    }
                    if (myWarriorPrefab != null)
                    {
                        myWarriorPrefab.gameObject.SetActive(true);
                        myWarriorPrefab.RefreshUI(_pageData.MyRankLine);
                    }
                    else
                    {
                        GameObject prefab = Object.Instantiate(fairArenaListPrefab);
                        prefab.transform.parent = _myParent;
						CommonRankingListLinePrefabUIDeco rankLine = new CommonRankingListLinePrefabUIDeco();
                        rankLine.SetTransform(prefab);
                        rankLine.RefreshUI(_pageData.MyRankLine);
                        rankLine.SetYellow();
                        prefab.GetComponent<Image>().raycastTarget = false;
                        prefab.transform.localPosition = new Vector3(0, 0, 0);
                        prefab.transform.localScale = new Vector3(1, 1, 1);
                        myWarriorPrefab = rankLine;
                    }
                    _chamScroll.GetComponent<LoopScrollRect>().prefabSource = new LoopScrollPrefabSource
                                {
                                    prefabName = "Assets/Contents/Prefab/UIWindowPrefab/RankingListPopup/WarriorArenaRankItem.prefab",
                                    poolSize   = 10
                                };
                    refreshScroll();
                }
                break;
                // This case shares arenaListPrefab and myPrefab with the first arena case, so
                // switching between the two reuses one row, refreshed with the new MyRankLine.
                case RankingListType.进阶竞技场:
                {
                    if (arenaListPrefab == null)
                    {
                        arenaListPrefab = MMSingleton<ResourceManager>.Instance.Load<GameObject>("Assets/Contents/Prefab/UIWindowPrefab/RankingListPopup/CommonRankingListLinePrefab.prefab", EUnloadResType.Window, 300);
                    }
                    if (myPrefab != null)
                    {
                        myPrefab.gameObject.SetActive(true);
                        myPrefab.RefreshUI(_pageData.MyRankLine);
                    }
                    else
                    {
                        GameObject prefab = Object.Instantiate(arenaListPrefab);
                        prefab.transform.parent = _myParent;
						CommonRankingListLinePrefabUIDeco rankLine = new CommonRankingListLinePrefabUIDeco();
                        rankLine.SetTransform(prefab);
                        rankLine.RefreshUI(_pageData.MyRankLine);
                        rankLine.SetYellow();
                        prefab.GetComponent<Image>().raycastTarget = false;
                        prefab.transform.localPosition = new Vector3(0, 0, 0);
                        prefab.transform.localScale = new Vector3(1, 1, 1);
                        myPrefab = rankLine;
                    }
                    _chamScroll.GetComponent<LoopScrollRect>().prefabSource = new LoopScrollPrefabSource
                                {
                                    prefabName = "Assets/Contents/Prefab/UIWindowPrefab/RankingListPopup/CommonRankingListLinePrefab.prefab",
                                    poolSize   = 10
                                };
                    refreshScroll();
                }
                break;
            }
        }

        /// <summary>
        /// Rebuilds loopData from RankDataList in order, wrapping each entry in
        /// RankingListLoopData, and hands the resulting array to the scroll.
        /// </summary>
        private void refreshScroll()
        {
            var scrollRect = _chamScroll.GetComponent<LoopScrollRect>();
            // Cells and loopData are cleared first, so entries from the previous type or the
            // previous open don't linger.
            scrollRect.ClearCells();
            _pageData.loopData.Clear();
            foreach (var item in _pageData.RankDataList)
            {
                _pageData.loopData.Add(new RankingListLoopData(item));
            }
            scrollRect.PrepareData(_pageData.loopData.ToArray());
            // The data handler is set before RefillCells, the call that repopulates the cells.
            scrollRect.SetDataHandler(DataHandler);
            scrollRect.RefillCells();
            // Scrolling is enabled only above 5 rows: a list of 5 stays fixed, while a list of 6
            // can scroll.
            scrollRect.vertical = _pageData.loopData.Count > 5;
        }

        /// <summary>
        /// Runs for each cell with the whole data array and that cell's index. ReloadContent
        /// receives this cell's transform before the other two calls receive its data.
        /// </summary>
        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            CommonRankingListLinePrefabUI.Instance.ReloadContent(trans);
            CommonRankingListLinePrefabUI.Instance.InitButtonEvents(data, index);
            CommonRankingListLinePrefabUI.Instance.Refresh(data[index]);
        }

        /// <summary>
        /// This override has no body and does not call the base version.
        /// </summary>
        public override void OnUpdate()
        {
        }

        private void HandleUI2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            int msgID = eventArgs.MsgId;
        }

        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            int msgID = eventArgs.MsgId;
        }
    }
}
