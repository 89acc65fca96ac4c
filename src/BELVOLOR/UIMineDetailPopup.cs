/*
 * Shows the detail popup for one mine. It covers the player's remaining levy, inspire and employ
 * counts, and the miner working the mine, or a single employ/collect button when there is none. It
 * also shows the mine's level and its upgrade preview. Open stores the passed
 * UIMineDetailPopupData, and RefreshUI paints every section from it. The click handlers only send
 * requests through CS2GSHandler_Mine; levy and inspire first ask for confirmation in a two-choice
 * message box. Results come back as Logic2UI messages: HandleLogic2UIMessage reads the new values
 * from the GS2CSHandler blackboard, writes them into _uiData and repaints only the widgets they
 * affect.
 */
using UnityEngine;
using MMLib.UI;
using MMLib;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;

namespace BELVOLOR
{
    /// <summary>
    /// The attribute registers the window as a popup under this name, and the window manager opens
    /// and closes it by type, as the close handler does.
    /// </summary>
    [UIWindow("MinerWindow/MineDetailPopup", UIWindowType.Popup)]
    public class UIMineDetailPopup : UIBaseWindow
    {
        private GameObject _closeBtn;

        /// <summary>
        /// Filled with the mine name from mineBaseInfo on every full refresh.
        /// </summary>
        private Text _title;

        //次数
        private Text _levyTimesRemian;
        /// <summary>
        /// Each of the three count labels is written as "remaining/total", for example "2/5".
        /// </summary>
        private Text _inspireTimesRemain;
        private Text _employTimesRemain;

        //矿工
        private GameObject _minerPanel;
        /// <summary>
        /// Kept as an Image rather than a GameObject so its material and raycastTarget can be
        /// switched, which greys the button out and stops it taking clicks once the miner has no
        /// levies left.
        /// </summary>
        private Image _levyMinerBtn;
        private Text _minerLevyRemian;
        private Image _inspireMinerBtn;
        private Text _minerInspiredRemain;
        private GameObject _releaseMinerBtn;
        /// <summary>
        /// The miner card shown inside _minerPanel, repainted from _uiData.minerInfo.
        /// </summary>
        private UIMineUserSimpleItem _minerSimpleItem;

        /// <summary>
        /// Shown instead of _minerPanel when no miner is assigned; after SetMinerInfoUI exactly one
        /// of the two panels is active.
        /// </summary>
        private GameObject _minerEmptyPanel;
        private GameObject _gotoEmployBtn;

        //矿场
        private Image _productIcon;
        private Text _mineName;

        /// <summary>
        /// _maxLevelShow and _levelUpShow are mutually exclusive and are toggled by RefreshMineUI
        /// from the current level's cost.
        /// </summary>
        private GameObject _maxLevelShow;
        private GameObject _levelUpShow;

        private Text _mineCurLevel;
        private Text _mineNextLevel;
        private Text _mineCurRate;
        private Text _mineNextRate;
        private GameObject _levelUpBtn;
        private Text _levelUpConsumeLabel;

        //加载材质球
        private Material _grayMat;
        /// <summary>
        /// Set in Open and then mutated in place by HandleLogic2UIMessage, so the handlers always
        /// read the latest counts, miner and mine level.
        /// </summary>
        private UIMineDetailPopupData _uiData;
        /// <summary>
        /// Attaches the click handlers to the widgets found by LoadContent; every handler reads
        /// _uiData at click time, not at attach time.
        /// </summary>
        protected override void Init()
        {
            base.Init();

            UIEventListener.Get(_closeBtn).OnClick = delegate (GameObject go, PointerEventData eventData)
            {
                DQWindowManager.Instance.CloseWindow<UIMineDetailPopup>();
            };

            //征收 
            UIEventListener.Get(_levyMinerBtn.gameObject).OnClick = delegate (GameObject go, PointerEventData eventData)
            {
                // Gated on the player's own remaining levy count; the miner's remaining count is
                // enforced separately by disabling the button's raycast. When the player has none
                // left, only a short message is shown and no dialog opens.
                if (_uiData.mineUserTimesInfo.levyRemain > 0)
                {
                    MMLogger.Log("征收");
                    MessageBoxPopupData messageBoxPopupData = new MessageBoxPopupData();
                    messageBoxPopupData.MessageType = MessageBoxType.白框双选适配高度;
                    messageBoxPopupData.Content = LocalizationHelper.FormatString("Local_CS_ZYY_209");
                    // The request is sent only if the player confirms, and the mine id is read
                    // from _uiData at that moment.
                    messageBoxPopupData.OnConfirm = delegate ()
                    {
                        MMLogger.Log("确定征收 请求");
                        CS2GSHandler_Mine.ReqLevyMiner(_uiData.mineBaseInfo.mineId);
                    };
                    DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(messageBoxPopupData);
                }
                else
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_221"));
                }
            };

            //激励 
            UIEventListener.Get(_inspireMinerBtn.gameObject).OnClick = delegate (GameObject go, PointerEventData eventData)
            {
                if (_uiData.mineUserTimesInfo.inspireRemain > 0)
                {
                    MMLogger.Log("激励   双选  弹窗");
                    MessageBoxPopupData messageBoxPopupData = new MessageBoxPopupData();
                    messageBoxPopupData.MessageType = MessageBoxType.白框双选适配高度;
                    // The inspire cost from _uiData is passed into the localized confirmation
                    // text.
                    messageBoxPopupData.Content = LocalizationHelper.FormatString("Local_CS_ZYY_210",_uiData.inspireCost);
                    messageBoxPopupData.OnConfirm = delegate ()
                    {
                        MMLogger.Log("确定激励 请求");
                        CS2GSHandler_Mine.ReqInspireMiner(_uiData.mineBaseInfo.mineId);
                    };
                    DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(messageBoxPopupData);
                }
                else
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_222"));
                }

            };

            //释放
            UIEventListener.Get(_releaseMinerBtn).OnClick = delegate (GameObject go, PointerEventData eventData)
            {
                MMLogger.Log("释放");
                // Release is sent without a confirmation dialog; the panel switches to the empty
                // state only when E_UpdateReleaseMine arrives.
                CS2GSHandler_Mine.ReqReleaseMiner(_uiData.mineBaseInfo.mineId);
            };

            //升级
            UIEventListener.Get(_levelUpBtn).OnClick = delegate (GameObject go, PointerEventData eventData)
            {
                MMLogger.Log("升级");
                // The config for the current level carries the item and amount needed to reach the
                // next level; RefreshMineUI shows the same CostAmount on this button.
                MineLevelUpInfo mineLevelUpInfo = HUSingleton<MineManager>.Instance.GetMineLevelUpInfo(_uiData.mineBaseInfo.mineLevel, _uiData.mineBaseInfo.mineId);
                // When the player lacks the items, the click does nothing and sends nothing.
                if (User.Me.IsItemEnough(mineLevelUpInfo.CostItemId, mineLevelUpInfo.CostAmount))
                {
                    CS2GSHandler_Mine.ReqMineLevelUp(_uiData.mineBaseInfo.mineId);
                }
            };

            //雇佣
            UIEventListener.Get(_gotoEmployBtn).OnClick = delegate (GameObject go, PointerEventData eventData)
            {
                //请求 前往雇佣数据
                if (_uiData.isSlaveLeft)
                {
                    // If the previous miner has left, the button runs the collect flow instead. It
                    // writes the mine id under the same blackboard key the mine card's collect
                    // button uses, then sends the pre-check request.
                    GS2CSHandler.BlackBoard.WriteInt("GetProductMineId", _uiData.mineBaseInfo.mineId);
                    CS2GSHandler_Mine.ReqGetMineProductPre(_uiData.mineBaseInfo.mineId);
                }
                else
                {
                    MMLogger.Log("前往雇佣");

                    // Otherwise the remaining employ count and the mine id are written to the
                    // blackboard before the miner list request goes out.
                    GS2CSHandler.BlackBoard.WriteInt("EmployTimesRemain", _uiData.mineUserTimesInfo.employRemain);
                    GS2CSHandler.BlackBoard.WriteInt("EmployMineId", _uiData.mineBaseInfo.mineId);


                    CS2GSHandler_Mine.ReqGetMinerListData();

                }
            };
        }

        /// <summary>
        /// Binds every widget by its fixed child path under "Bg", so renaming or moving a node in
        /// the window prefab means changing the matching string here.
        /// </summary>
        protected override void LoadContent()
        {
            _closeBtn = UIUtil.FindComponent<Transform>(transform, "Bg/closeButton").gameObject;
            _title = UIUtil.FindComponent<Text>(transform, "Bg/title");

            _levyTimesRemian = UIUtil.FindComponent<Text>(transform, "Bg/levyTimesRemain/value");
            _inspireTimesRemain = UIUtil.FindComponent<Text>(transform, "Bg/inspireTimesRemain/value");
            _employTimesRemain = UIUtil.FindComponent<Text>(transform, "Bg/employTimesRemain/value");

            _minerPanel = UIUtil.FindComponent<Transform>(transform, "Bg/minerDetail").gameObject;
            _levyMinerBtn = UIUtil.FindComponent<Image>(transform, "Bg/minerDetail/levyButton");
            _minerLevyRemian = UIUtil.FindComponent<Text>(transform, "Bg/minerDetail/levyTimesRemain");

            _inspireMinerBtn = UIUtil.FindComponent<Image>(transform, "Bg/minerDetail/inspireButton");
            _minerInspiredRemain = UIUtil.FindComponent<Text>(transform, "Bg/minerDetail/inspireTimesRemain");

            _releaseMinerBtn = UIUtil.FindComponent<Transform>(transform, "Bg/minerDetail/releaseButton").gameObject;
            _minerSimpleItem = UIUtil.SetComponent<UIMineUserSimpleItem>(transform, "Bg/minerDetail/minerItem");

            _minerEmptyPanel = UIUtil.FindComponent<Transform>(transform, "Bg/minerEmpty").gameObject;
            _gotoEmployBtn = UIUtil.FindComponent<Transform>(transform, "Bg/minerEmpty/employButton").gameObject;


            _productIcon = UIUtil.FindComponent<Image>(transform, "Bg/mineDetail/mineItem/productIcon");
            _mineName = UIUtil.FindComponent<Text>(transform, "Bg/mineDetail/mineItem/mineName");

            _maxLevelShow = UIUtil.FindComponent<Transform>(transform, "Bg/mineDetail/leveMaxShow").gameObject;
            _levelUpShow = UIUtil.FindComponent<Transform>(transform, "Bg/mineDetail/levelUpShow").gameObject;

            _mineCurLevel = UIUtil.FindComponent<Text>(transform, "Bg/mineDetail/levelUpShow/levelUpItem/curValue");
            _mineNextLevel = UIUtil.FindComponent<Text>(transform, "Bg/mineDetail/levelUpShow/levelUpItem/nextValue");

            _mineCurRate = UIUtil.FindComponent<Text>(transform, "Bg/mineDetail/levelUpShow/rateUpItem/curValue");
            _mineNextRate = UIUtil.FindComponent<Text>(transform, "Bg/mineDetail/levelUpShow/rateUpItem/nextValue");

            _levelUpBtn = UIUtil.FindComponent<Transform>(transform, "Bg/mineDetail/levelUpShow/levelUpButton").gameObject;
            _levelUpConsumeLabel = UIUtil.FindComponent<Text>(transform, "Bg/mineDetail/levelUpShow/levelUpButton/costShow/value");

        }

        /// <summary>
        /// Full repaint: the title and the three count labels first, then the miner section and the
        /// mine section.
        /// </summary>
        private void RefreshUI()
        {
            _title.text = _uiData.mineBaseInfo.mineName;
            MineUserTimesInfo mineUserTimesInfo = _uiData.mineUserTimesInfo;
            _levyTimesRemian.text = string.Format("{0}/{1}", mineUserTimesInfo.levyRemain, mineUserTimesInfo.levyAllTimes);
            _inspireTimesRemain.text = string.Format("{0}/{1}", mineUserTimesInfo.inspireRemain, mineUserTimesInfo.inspireAllTimes);
            _employTimesRemain.text = string.Format("{0}/{1}", mineUserTimesInfo.employRemain, mineUserTimesInfo.employAllTimes);

            SetMinerInfoUI();
            RefreshMineUI();
        }

        /// <summary>
        /// With no minerInfo, it shows the empty panel and returns before touching any miner
        /// widget. Otherwise it shows the miner's remaining levy and inspire counts and greys out
        /// whichever is exhausted.
        /// </summary>
        private void SetMinerInfoUI()
        {
            if (_uiData.minerInfo == null)
            {
                _minerPanel.SetActive(false);
                _minerEmptyPanel.SetActive(true);
                return;
            }
            _minerEmptyPanel.SetActive(false);
            _minerPanel.SetActive(true);

            _minerLevyRemian.text = LocalizationHelper.FormatString("Local_CS_ZYY_223", _uiData.minerLevyRemain);
            _minerInspiredRemain.text = LocalizationHelper.FormatString("Local_CS_ZYY_223", _uiData.minerInspiredRemian);

            //矿工征收物恢复 灰色
            _levyMinerBtn.material = _uiData.minerLevyRemain == 0 ? GetGrayMat() : null;
            // A count of zero sets the grey material and turns raycastTarget off so the image
            // receives no clicks; any other count restores the default material with null and
            // re-enables clicks.
            _levyMinerBtn.raycastTarget = _uiData.minerLevyRemain == 0 ? false : true;

            //矿工激励物恢复 灰色
            _inspireMinerBtn.material = _uiData.minerInspiredRemian == 0 ? GetGrayMat() : null;
            _inspireMinerBtn.raycastTarget = _uiData.minerInspiredRemian == 0 ? false : true;

            // The miner card is refreshed last, only on the branch where minerInfo is non-null.
            _minerSimpleItem.RefreshUI(_uiData.minerInfo);

        }

        #region 窗口打开

        /// <summary>
        /// Expects a UIMineDetailPopupData; because of the "as" cast, any other type leaves _uiData
        /// null, and RefreshUI then dereferences it.
        /// </summary>
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData = baseData as UIMineDetailPopupData;
            RefreshUI();
        }

        /// <summary>
        /// Repaints only the mine section. The level-up handler, E_UpdateMine and the full refresh
        /// all use it.
        /// </summary>
        private void RefreshMineUI()
        {
            MineBaseInfo mineBaseInfo = _uiData.mineBaseInfo;
            _productIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(mineBaseInfo.productPath);
            _mineName.text = mineBaseInfo.mineName + " " + LocalizationHelper.FormatString("Local_CS_ZYY_204", mineBaseInfo.mineLevel);

            MineLevelUpInfo curLevelInfo = HUSingleton<MineManager>.Instance.GetMineLevelUpInfo(mineBaseInfo.mineLevel, mineBaseInfo.mineId);
            // The next level's config is read only for its output rate and is used only in the
            // non-max branch.
            MineLevelUpInfo nextLevelInfo = HUSingleton<MineManager>.Instance.GetMineLevelUpInfo(mineBaseInfo.mineLevel + 1, mineBaseInfo.mineId);

            // A negative cost on the current level marks the mine as max level, so only the
            // max-level panel shows and the upgrade preview stays hidden.
            if (curLevelInfo.CostAmount < 0)
            {
                //满级的state
                _maxLevelShow.SetActive(true);
                _levelUpShow.SetActive(false);
            }
            else
            {
                _maxLevelShow.SetActive(false);
                _levelUpShow.SetActive(true);
                _mineCurLevel.text = LocalizationHelper.FormatString("Local_CS_ZYY_204", mineBaseInfo.mineLevel);
                _mineNextLevel.text = LocalizationHelper.FormatString("Local_CS_ZYY_204", mineBaseInfo.mineLevel + 1);

                // OutputRate is stored multiplied by 10000. A multiple prints as an integer, so
                // 30000 becomes "3/h"; anything else prints as a float, so 25000 becomes "2.5/h".
                _mineCurRate.text = string.Format("{0}/h", curLevelInfo.OutputRate % 10000 == 0 ? (curLevelInfo.OutputRate / 10000).ToString() : (curLevelInfo.OutputRate * 1f / 10000).ToString());
                _mineNextRate.text = string.Format("{0}/h", nextLevelInfo.OutputRate % 10000 == 0 ? (nextLevelInfo.OutputRate / 10000).ToString() : (nextLevelInfo.OutputRate * 1f / 10000).ToString());

                // Shows the current level's cost, which is the amount the level-up handler checks
                // against the player's items.
                _levelUpConsumeLabel.text = curLevelInfo.CostAmount.ToString();
            }
        }


        #endregion

        #region 材质球
        /// <summary>
        /// Loads the grey material on first use and caches it in _grayMat, so every later grey-out
        /// reuses the same instance.
        /// </summary>
        private Material GetGrayMat()
        {
            if (_grayMat == null)
            {
                _grayMat = MMSingleton<ResourceManager>.Instance.Load<Material>("Assets/Contents/Mat/MatGrayImage.mat", EUnloadResType.Permanent, 300f);
            }
            return _grayMat;
        }
        #endregion

        /// <summary>
        /// Add and remove use the same method group and channel name, so the remove in
        /// RemoveEventListener matches this registration.
        /// </summary>
        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
        }
        /// <summary>
        /// Each case copies the server-side result from the blackboard into _uiData and repaints
        /// only the widgets that case affects.
        /// </summary>
        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            switch (e.MsgId)
            {
                case Logic2UIEvent.E_UpdateMine:
                    //升级领取后 刷新界面
                    MMLogger.Log("收到消息喵~~~");
                    // Only mineBaseInfo is replaced from the "LevelUpMineItem" entry, and only the
                    // mine section is repainted; the counts and the miner section keep their
                    // current values.
                    UIMineItemData mineItem = GS2CSHandler.BlackBoard.GetInfo<UIMineItemData>("LevelUpMineItem");
                    _uiData.mineBaseInfo = mineItem.mineBaseInfo;
                    RefreshMineUI();
                    break;
                case Logic2UIEvent.E_UpdateLevyTime:
                    {
                        MMLogger.Log("征收 logic2UI detail");
                        //剩余征收次数
                        _uiData.mineUserTimesInfo.levyRemain = GS2CSHandler.BlackBoard.GetInt("LevyTimeRemain");
                        //剩余被征收次数
                        _uiData.minerLevyRemain = GS2CSHandler.BlackBoard.GetInt("MinerLevyRemain");

                        // The repaint follows the same remaining/total format and grey-out rule as
                        // RefreshUI and SetMinerInfoUI, applied to the levy widgets only.
                        _levyTimesRemian.text = string.Format("{0}/{1}", _uiData.mineUserTimesInfo.levyRemain, _uiData.mineUserTimesInfo.levyAllTimes);
                        _minerLevyRemian.text = LocalizationHelper.FormatString("Local_CS_ZYY_223", _uiData.minerLevyRemain);

                        _levyMinerBtn.material = _uiData.minerLevyRemain == 0 ? GetGrayMat() : null;
                        _levyMinerBtn.raycastTarget = _uiData.minerLevyRemain == 0 ? false : true;
                        break;
                    }
                case Logic2UIEvent.E_UpdateInspireTime:
                    {
                        MMLogger.Log("激励 logic2UI detail");
                        //剩余激励次数       
                        _uiData.mineUserTimesInfo.inspireRemain = GS2CSHandler.BlackBoard.GetInt("InspireTimeRemain");
                        //剩余被激励次数
                        _uiData.minerInspiredRemian = GS2CSHandler.BlackBoard.GetInt("MinerInspireRemain");

                        // The inspire counterpart of the levy case: the same format and grey-out
                        // rule, applied to the inspire widgets.
                        _inspireTimesRemain.text = string.Format("{0}/{1}", _uiData.mineUserTimesInfo.inspireRemain, _uiData.mineUserTimesInfo.inspireAllTimes);
                        _minerInspiredRemain.text = LocalizationHelper.FormatString("Local_CS_ZYY_223", _uiData.minerInspiredRemian);

                        _inspireMinerBtn.material = _uiData.minerInspiredRemian == 0 ? GetGrayMat() : null;
                        _inspireMinerBtn.raycastTarget = _uiData.minerInspiredRemian == 0 ? false : true;

                        break;
                    }
                case Logic2UIEvent.E_UpdateReleaseMine:
                    //释放后 移除小卡片 
                    _uiData.minerInfo = null;
                    // Clearing minerInfo makes SetMinerInfoUI show the empty panel. The
                    // left-status flag read here decides whether that panel's button collects or
                    // employs.
                    _uiData.isSlaveLeft = GS2CSHandler.BlackBoard.GetInfo<bool>("ReleaseSlaveLeftStatus");
                    MMLogger.Log("释放后 逃脱状态  " + _uiData.isSlaveLeft);
                    SetMinerInfoUI();
                    break;
                case Logic2UIEvent.E_UpdateMineProduct:
                    // Only the flag changes and nothing is repainted, because the empty panel's
                    // button reads isSlaveLeft when it is clicked.
                    _uiData.isSlaveLeft = GS2CSHandler.BlackBoard.GetInfo<bool>("GetProductDataMineSlaveLeftStatus");
                    MMLogger.Log("领取后  逃脱状态  " + _uiData.isSlaveLeft);
                    break;
            }

        }
    }
}
