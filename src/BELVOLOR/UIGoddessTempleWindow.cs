/*
 * The main goddess temple screen: it shows either the goddess level panel or a row of teacher hero
 * models, a capacity counter, a scrolling list of boxes and, in one state, the activation panel.
 * Open stores the window data and RefreshUI draws everything from it. Afterwards, server results
 * arrive as Logic2UI messages that edit the stored data in place and redraw only the affected
 * parts. UI2UI messages from box items open the unlock, hero-select or clear-cooldown popups.
 * OnUpdate counts box timers down once per second on the same data.
 */
using System.Collections.Generic;
using UnityEngine;
using MMLib.UI;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Gamelogic;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// Window state read and changed by every handler here; bagLoopList wraps the bagList entries
    /// for the scroll view, and it is the list that later messages and the timer modify.
    /// </summary>
    public class UIGoddessTempleWindowData :UIBaseData
    {
        public int goddessLevel;
        public int allBagCount;
        public int vaildBagCap;
        public int unlockBoxDiamondCost;
        public int unlockBoxItemCost;
        public int clearCdCost;

        public List<HeroInfo> topHeroList;
        public List<HeroInfo> selectHeroList;
        public List<UIGoddessBagItemData> bagList;
        public List<UIGoddessBagItemLoopData> bagLoopList = new List<UIGoddessBagItemLoopData>();
        public int heroResultLevel;
        public int curHeroLevel;
    }

    [UIWindow("GoddessTempleWindow/GoddessTempleWindow",UIWindowType.Normal, -900)]
    public class UIGoddessTempleWindow:UIBaseWindow
    {
        
        GameObject _tipBtn;
        
        GameObject _returnBtn;

        GameObject _addCapacityBtn;

        Text _capacityValue;

        GameObject _teacherPanel;

        UIGoddessHeroModel[] _teacherArray;

        UIGoddessLevelUpPanel _goddessPanel;

        LoopVerticalScrollRect _contentScroll;

        UIGoddessActivePanel _activePanel;

        UIGoddessTempleWindowData _uiData;

        /// <summary>
        /// True when goddessLevel is above 0; it decides which of the goddess and teacher panels is
        /// visible.
        /// </summary>
        bool _isTopLevel;

        protected override void Init()
        {
            base.Init();
            // Teacher models are collected from the panel's children at init, so their number caps
            // how many top heroes can be shown.
            _teacherArray = UIUtil.SetComponentsInChildren<UIGoddessHeroModel>(_teacherPanel.transform);
            UIEventListener.Get(_tipBtn).OnClick = (go, evt) =>
            {
                var data = new MessageBoxPopupData();
                data.MessageType = MessageBoxType.白框提示板适配高度;
                data.Content = LocalizationHelper.FormatString("Local_CS_ZYY_236");
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(data);
            };

            UIEventListener.Get(_returnBtn).OnClick = (go, evt) =>
             {
                 DQWindowManager.Instance.OpenWindow<UICastleWindow>();
             };

            UIEventListener.Get(_addCapacityBtn).OnClick = (go, evt) =>
              {
                  // Unlocking is offered only while valid boxes are fewer than all boxes, e.g. 3
                  // of 6; at 6 of 6 a short message is shown instead.
                  if (_uiData.vaildBagCap < _uiData.allBagCount)
                  {
                      var data = new UIGoddessUnlockBoxPopupData();
                      data.diamondCost = _uiData.unlockBoxDiamondCost;
                      data.itemCost = _uiData.unlockBoxItemCost;
                      DQWindowManager.Instance.OpenWindow<UIGoddessUnlockBoxPopup>(data);
                  }else
                  {
                      MMLogger.Log("格子已经满了");
                      UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_239"));
                  }
              };
        }

        protected override void LoadContent()
        {
            _tipBtn = UIUtil.FindComponent<Transform>(transform, "content/tip").gameObject;
            _returnBtn = UIUtil.FindComponent<Transform>(transform, "bottom/returnButton").gameObject;
            _addCapacityBtn = UIUtil.FindComponent<Transform>(transform, "content/capacity/addButton").gameObject;
            _capacityValue = UIUtil.FindComponent<Text>(transform, "content/capacity/value");
            _teacherPanel = UIUtil.FindComponent<Transform>(transform, "content/teacherPanel").gameObject;
            _goddessPanel = UIUtil.SetComponent<UIGoddessLevelUpPanel>(transform, "content/goddessPanel");
            _contentScroll = UIUtil.FindComponent<LoopVerticalScrollRect>(transform, "content/studentPanel/bagScrollView");
            _contentScroll.prefabSource = new LoopScrollPrefabSource() { prefabName = "Assets/Contents/Prefab/UIWindowPrefab/GoddessTempleWindow/goddessBagItem.prefab", poolSize = 10 };
            _activePanel = UIUtil.SetComponent<UIGoddessActivePanel>(transform, "goddessActivePanel");
        }

        void RefreshUI()
        {
            _isTopLevel = _uiData.goddessLevel > 0 ? true : false;
            _goddessPanel.gameObject.SetActive(_isTopLevel);
            _teacherPanel.SetActive(!_isTopLevel);
            if (_isTopLevel)
            {
                // Inside this branch _isTopLevel is true, so heroResultLevel is the value passed.
                _goddessPanel.RefreshUI(_uiData.goddessLevel,_isTopLevel? _uiData.heroResultLevel:_uiData.curHeroLevel);
            }
            else
            {
                SetTeacherUI();
            }
            SetCapacityUI();
            CreateBagItems();
            SetActiveUI();
        }

        void SetActiveUI()
        {
            // The activation panel shows only while the goddess level is 0 or below and the
            // current and result hero levels are equal; any other combination hides it.
            if (_uiData.goddessLevel <=0 && _uiData.curHeroLevel== _uiData.heroResultLevel)
            {
                _activePanel.gameObject.SetActive(true);
                _activePanel.RefreshUI("", LocalizationHelper.FormatString("Local_CS_ZYY_244"));
            }
            else
            {
                _activePanel.gameObject.SetActive(false);
            }
        }

        void SetCapacityUI()
        {
            // Rich text colours only the valid count; e.g. 3 valid of 6 renders as
            // <color=#ff9224>3</color>/6.
            _capacityValue.text=string.Format("<color=#ff9224>{0}</color>/{1}", _uiData.vaildBagCap,_uiData.allBagCount);
        }

        /// <summary>
        /// Fills teacher models pairwise in order; heroes beyond the model count are skipped, and
        /// models beyond the hero count keep whatever they showed before.
        /// </summary>
        void SetTeacherUI()
        {
            var tempCount = _uiData.topHeroList.Count;
            for (int i = 0; i < tempCount; i++)
            {
                if (i < _teacherArray.Length)
                {
                    var temp = _uiData.topHeroList[i];
                    _teacherArray[i].RefreshUI(temp.BaseConfig.ModelPath, temp.Level);
                }
            }
        }

        /// <summary>
        /// Rebuilds the wrappers from bagList after clearing the old cells; scrolling is enabled
        /// only above 10 boxes.
        /// </summary>
        void CreateBagItems()
        {
            _contentScroll.ClearCells();
            _uiData.bagLoopList.Clear();
            for (int i = 0; i < _uiData.bagList.Count; i++)
            {
                _uiData.bagLoopList.Add(new UIGoddessBagItemLoopData(_uiData.bagList[i]));
            }
            _contentScroll.PrepareData(_uiData.bagLoopList.ToArray());
            _contentScroll.SetDataHandler(DataHandler);
            _contentScroll.RefillCells(0);
            _contentScroll.vertical = _uiData.bagLoopList.Count > 10 ? true : false;
        }

        /// <summary>
        /// Redraws the visible cells from the current bagLoopList without rebuilding it, so it
        /// suits edits made in place.
        /// </summary>
        void RefreshBagItemsUI()
        {
            _contentScroll.RefreshCells();
        }

        /// <summary>
        /// One shared UIGoddessBagItem instance is re-bound to whichever pooled cell is passed, so
        /// its content is reloaded before buttons and data are applied.
        /// </summary>
        void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            UIGoddessBagItem.Instance.ReloadContent(trans);
            UIGoddessBagItem.Instance.InitButtonEvents(data, index);
            UIGoddessBagItem.Instance.Refresh(data[index]);
        }

        #region Event Handling
        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
        }

        /// <summary>
        /// Server results; the values are read from the GS2CSHandler blackboard, not from the event
        /// args.
        /// </summary>
        void HandleLogic2UIMessage(object sender,MMMessageEventArgs e)
        {
            var messageId = e.MsgId;
            switch (messageId)
            {
                // Unlock result: the box at the old valid count is unlocked, then the count takes
                // the blackboard value. Example: with 3 valid of 6, box 3 is unlocked; if the new
                // value is 4, box 4 is marked as unlockable next. Once the new value reaches
                // allBagCount, no further box is marked.
                case 240:
                    MMLogger.Log("解锁结果~~~");
                    var temp = GS2CSHandler.BlackBoard.GetInt("GoddessValidBox");
                    _uiData.bagLoopList[_uiData.vaildBagCap].itemInfo.isLock = false;
                    _uiData.vaildBagCap = temp;
                    if (temp < _uiData.allBagCount)
                    {
                        _uiData.bagLoopList[temp].itemInfo.isCanUnlock = true;
                    }
                    SetCapacityUI();
                    RefreshBagItemsUI();
                    break;
                // Placement result for one box: the hero and its remaining time are written into
                // that box. When the lookup yields a hero, a confirmation popup opens; the cells
                // are redrawn either way.
                case 241:
                    var boxIndex = GS2CSHandler.BlackBoard.GetInt("ResonanceBoxIndex");
                    var tempHero = User.Me.GetHeroById(GS2CSHandler.BlackBoard.GetInt("ResonanceBoxHeroId"));
                    _uiData.bagLoopList[boxIndex].itemInfo.heroInfo = tempHero;
                    _uiData.bagLoopList[boxIndex].itemInfo.timeRemain = GS2CSHandler.BlackBoard.GetInt("ResonanceBoxTimeRemian");
                    if (tempHero != null)
                    {
                        var tempPopData = new UIGoddessAddHeroPopupData();
                        tempPopData.heroInfo = tempHero;
                        DQWindowManager.Instance.OpenWindow<UIGoddessAddHeroPopup>(tempPopData);                    
                    }
                    RefreshBagItemsUI();
                    break;
                // Level result: stores the new result hero level and goddess level, switches to
                // the goddess panel, hides the teacher panel, then re-checks the activation panel.
                // The goddess panel gets heroResultLevel when the goddess level is above 0,
                // otherwise curHeroLevel.
                case 242:
                    _uiData.heroResultLevel = GS2CSHandler.BlackBoard.GetInt("ResonancedHeroLevel");
                    _uiData.goddessLevel = GS2CSHandler.BlackBoard.GetInt("GoddessLevel");
                    MMLogger.Log("当前的女神等级是" + _uiData.goddessLevel);

                    if (!_goddessPanel.gameObject.activeSelf)
                        _goddessPanel.gameObject.SetActive(true);
                    _goddessPanel.RefreshUI(_uiData.goddessLevel, _uiData.goddessLevel > 0 ? _uiData.heroResultLevel : _uiData.curHeroLevel);

                    if (_teacherPanel.activeSelf)
                        _teacherPanel.SetActive(false);
                    SetActiveUI();
                    RefreshBagItemsUI();
                    break;
                case 243:
                    var index = GS2CSHandler.BlackBoard.GetInt("GoddessBoxClear");
                    // -1 puts the box outside the OnUpdate countdown, which only touches positive
                    // values.
                    _uiData.bagLoopList[index].itemInfo.timeRemain = -1;
                    RefreshBagItemsUI();
                    break;
            }
        }

        /// <summary>
        /// Requests from box items to open popups, filled with the costs held in _uiData.
        /// </summary>
        void HandleUI2UIMessage(object sender,MMMessageEventArgs e)
        {
            var messageId = e.MsgId;
            switch (messageId)
            {
                case 119:
                    var data = new UIGoddessUnlockBoxPopupData();
                    data.diamondCost = _uiData.unlockBoxDiamondCost;
                    data.itemCost = _uiData.unlockBoxItemCost;
                    DQWindowManager.Instance.OpenWindow<UIGoddessUnlockBoxPopup>(data);
                    break;
                case 120:
                    var temp = e as UIGoddessOpneSelectHeroPopupEventArgs;
                    var tempData = new UIGoddessSelectHeroPopupData();
                    tempData.boxIndex = temp.boxIndex;
                    // Only heroes whose UserData.IsResonance is false are offered for the chosen
                    // box.
                    tempData.heroList = _uiData.selectHeroList.FindAllInternal(hero => hero.UserData.IsResonance == false);
                    DQWindowManager.Instance.OpenWindow<UIGoddessSelectHeroPopup>(tempData);
                    break;
                case 121:
                    var tempBoxInfo = e as UIGoddessSelectBoxEventArgs;
                    var tempClearCdData = new UIGoddessBoxClearCdPopupData();
                    // The clear-cooldown popup gets the clicked box index and the single
                    // clearCdCost value.
                    tempClearCdData.boxId = tempBoxInfo.boxIndex;
                    tempClearCdData.diamondCost = _uiData.clearCdCost;
                    DQWindowManager.Instance.OpenWindow<UIGoddessBoxClearCdPopup>(tempClearCdData);
                    break;
            }
        }
        #endregion

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // The data must be stored before RefreshUI, which reads every field from it.
            _uiData = baseData as UIGoddessTempleWindowData;
            RefreshUI();
        }

        /// <summary>
        /// Seconds gathered since the last countdown tick.
        /// </summary>
        float timeCount = 0;

        public override void OnUpdate()
        {
            timeCount += Time.deltaTime;
            // A tick fires once more than a second has built up, and the counter is then reset to
            // 0 rather than reduced by 1, so leftover fractions are dropped. Example: at 1.02 s
            // each positive timeRemain loses 1 and the 0.02 s is discarded.
            if (_uiData.bagLoopList.Count > 0 && timeCount > 1f)
            {
                int RemainNum = 0;
                for (int i = 0; i < _uiData.bagLoopList.Count; i++)
                {
                    if (_uiData.bagLoopList[i].itemInfo.timeRemain > 0)
                    {
                        _uiData.bagLoopList[i].itemInfo.timeRemain--;
                        RemainNum++;
                    }
                }
                // Cells are redrawn only when at least one timer moved, so boxes at 0 or -1 cause
                // no refresh.
                if (RemainNum > 0)
                {
                    RefreshBagItemsUI();
                }
                timeCount = 0;
            }
        }
    }
}
