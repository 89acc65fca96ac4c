/*
 * Drives the main mine window. Open stores UIMinerWindowData, and RefreshUI then shows either a
 * waiting panel while the mine is closed or the full view. The full view shows levy, inspire and
 * employ counts as remaining/total, the level-up item count, the sign button state, and one
 * UIMineItem per mine entry. Buttons send requests through CS2GSHandler_Mine. The replies arrive
 * as "Logic2UI" messages, and HandleLogic2UIMessage reads their results from the GS2CSHandler
 * blackboard by key. It then updates both _uiData and only the widgets affected. _uiData is shared
 * between the opening data and these message updates, so the handlers assume Open has already run.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    /// <summary>
    /// Remaining and total uses for levy, inspire and employ, each shown as "remaining/total".
    /// </summary>
    public class MineUserTimesInfo
    {
        public int levyRemain;
        public int levyAllTimes;
        public int inspireRemain;
        public int inspireAllTimes;
        public int employRemain;
        public int employAllTimes;
    }

    //矿场数据
    public class UIMinerWindowData : UIBaseData
    {
        public MineUserTimesInfo mineUserInfo;
        public List<UIMineItemData> mineListData;
        public SignStatus signStatus;
        /// <summary>
        /// Shown on the waiting panel when mineIsOpen is false. A value of zero or less reopens the
        /// mine when a full mine data reply arrives.
        /// </summary>
        public int backTimeRemain;
        public int compSignCost;
        public string employerUserId;
        /// <summary>
        /// Copied into every mine entry before it is drawn.
        /// </summary>
        public int allWorkTime;
        public bool mineIsOpen;
    }

    //矿场界面
    [UIWindow("MinerWindow/MinerWindow", UIWindowType.Normal)]
    public class UIMinerWindow : UIBaseWindow
    {
        private GameObject _tipBtn;
        private GameObject _returnBtn;
        private GameObject _exitBtn;
        private Text _remianItem;
        private GameObject _eventBtn;
        private Image _signBtn;//签到补签 状态不一样 图片和文字
        private Text _signBtnText;
        private GameObject _compSignCostObj;//补签消耗
        private Text _compSignCost;
        private GameObject _employerBtn;//代表已雇用状态
        private Text _levyRemain;
        private Text _inspireRemain;
        private Text _emplyRemain;
        private Transform _mineListTrans;
        /// <summary>
        /// Index i of this array draws entry i of mineListData.
        /// </summary>
        private UIMineItem[] _mineArray; // 矿洞列表
        private UIMineWaitingBackPanel _mineWaitingBackPanel;

        private UIMinerWindowData _uiData;
        /// <summary>
        /// Loaded on first use by GetGrayMat and cached afterwards.
        /// </summary>
        private Material _grayMat;//灰色材质

        protected override void Init()
        {
            base.Init();

            // Collects the UIMineItem components under the mine list transform that LoadContent
            // assigns.
            _mineArray = UIUtil.SetComponentsInChildren<UIMineItem>(_mineListTrans);

            UIEventListener.Get(_tipBtn).OnClick = (go, eventdata) =>
                {
                    //打开提示继续
                    MessageBoxPopupData data = new MessageBoxPopupData();
                    data.MessageType = MessageBoxType.白框提示板适配高度;
                    data.Content = LocalizationHelper.FormatString("Local_CS_ZYY_199");
                    DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(data);
                };

            UIEventListener.Get(_returnBtn).OnClick = (go, eventdata) =>
                {
                    DQWindowManager.Instance.CloseWindow<UIMinerWindow>();
                    // Returning closes this window first and then opens the castle window with no
                    // data.
                    DQWindowManager.Instance.OpenWindow<UICastleWindow>(null);
                };

            UIEventListener.Get(_exitBtn).OnClick = (go, eventdata) =>
                {
                    MessageBoxPopupData data = new MessageBoxPopupData();
                    data.MessageType = MessageBoxType.白框双选适配高度;
                    data.Content = LocalizationHelper.FormatString("Local_CS_ZYY_211");
                    // The exit request, with argument 1, is sent only if the player confirms the
                    // message box.
                    data.OnConfirm = () =>
                        {
                            MMLogger.Log("确定隐退 请求");
                            CS2GSHandler_Mine.ReqMineExit(1);
                        };
                    DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(data);
                };

            UIEventListener.Get(_eventBtn).OnClick = (go, eventdata) =>
                {
                    MMLogger.Log("前往事件页面");
                    CS2GSHandler_Mine.ReqMineLog();
                };

            UIEventListener.Get(_employerBtn).OnClick = (go, eventdata) =>
                {
                    CS2GSHandler_Mine.ReqMineEmployer();
                };

            UIEventListener.Get(_signBtn.gameObject).OnClick = (go, eventdata) =>
                {
                    MMLogger.Log("签到/补签");
                    // A request is sent only for statuses greater than 已签到, passing the status as
                    // an int. In the 已签到 state the button also has raycastTarget turned off.
                    if (_uiData.signStatus > SignStatus.已签到)
                    {
                        CS2GSHandler_Mine.ReqMineSign((int)_uiData.signStatus);
                    }
                };
        }

        protected override void LoadContent()
        {
            _tipBtn = UIUtil.FindComponent<Transform>(transform, "content/tipButton").gameObject;
            _returnBtn = UIUtil.FindComponent<Transform>(transform, "bottom/returnButton").gameObject;
            _exitBtn = UIUtil.FindComponent<Transform>(transform, "content/userDataPanel/exitButton").gameObject;
            _remianItem = UIUtil.FindComponent<Text>(transform, "bottom/showItem/itemNum/value");
            _eventBtn = UIUtil.FindComponent<Transform>(transform, "content/userDataPanel/eventButton").gameObject;
            _employerBtn = UIUtil.FindComponent<Transform>(transform, "content/userDataPanel/employerButton").gameObject;
            _signBtn = UIUtil.FindComponent<Image>(transform, "content/userDataPanel/signButton");
            _signBtnText = UIUtil.FindComponent<Text>(transform, "content/userDataPanel/signButton/Text");
            _compSignCostObj = UIUtil.FindComponent<Transform>(transform, "content/userDataPanel/signCost").gameObject;
            _compSignCost = UIUtil.FindComponent<Text>(transform, "content/userDataPanel/signCost/value");
            _levyRemain = UIUtil.FindComponent<Text>(transform, "content/userDataPanel/levyTimesRemain/value");
            _inspireRemain = UIUtil.FindComponent<Text>(transform, "content/userDataPanel/inspireTimesRemain/value");
            _emplyRemain = UIUtil.FindComponent<Text>(transform, "content/userDataPanel/employTimesRemain/value");
            _mineListTrans = UIUtil.FindComponent<Transform>(transform, "content/mineList");
            _mineWaitingBackPanel = UIUtil.SetComponent<UIMineWaitingBackPanel>(transform, "WaitingBackPanel");
        }

        private void RefreshUI()
        {
            // While the mine is closed, only the waiting panel is updated, and the early return
            // leaves the other widgets as they were.
            if (!_uiData.mineIsOpen)
            {
                _mineWaitingBackPanel.gameObject.SetActive(true);
                _mineWaitingBackPanel.RefreshUI(_uiData.backTimeRemain);
                return;
            }

            _mineWaitingBackPanel.gameObject.SetActive(false);
            MineUserTimesInfo info = _uiData.mineUserInfo;
            _levyRemain.text = string.Format("{0}/{1}", info.levyRemain, info.levyAllTimes);
            _inspireRemain.text = string.Format("{0}/{1}", info.inspireRemain, info.inspireAllTimes);
            _emplyRemain.text = string.Format("{0}/{1}", info.employRemain, info.employAllTimes);
            _remianItem.text = User.Me.MineLevelUpItem.ToString();

            SetSignBtnUI();
            // Entries beyond the number of UIMineItem views are skipped, and views beyond the
            // number of entries are not refreshed. For example, 5 entries with 4 views leaves the
            // fifth entry undrawn.
            for (int i = 0; i < _uiData.mineListData.Count; i++)
            {
                if (i < _mineArray.Length)
                {
                    _uiData.mineListData[i].allWorkTime = _uiData.allWorkTime;
                    _mineArray[i].RefreshUI(_uiData.mineListData[i]);
                }
            }

            // Any value other than the empty string, including null, shows the employer button.
            _employerBtn.SetActive(_uiData.employerUserId != "");
        }

        private void SetSignBtnUI()
        {
            // Hidden first so that only the 补签 case shows it again.
            _compSignCostObj.SetActive(false);//隐藏补签代价UI
            switch (_uiData.signStatus)
            {
                case SignStatus.已签到:
                    {
                        _signBtn.raycastTarget = false;
                        // The gray material together with raycastTarget set to false greys out the
                        // button and stops it from receiving clicks.
                        _signBtn.material = GetGrayMat();
                        _signBtnText.text = LocalizationHelper.FormatString("Local_CS_ZYY_216");
                    }
                    break;
                case SignStatus.未签到:
                    {
                        _signBtn.raycastTarget = true;
                        _signBtn.material = null;//主界面按钮没有材质列表
                        _signBtnText.text = LocalizationHelper.FormatString("Local_CS_ZYY_214");
                    }
                    break;
                case SignStatus.补签:
                    {
                        _signBtn.raycastTarget = true;
                        _signBtn.material = null;
                        _signBtnText.text = LocalizationHelper.FormatString("Local_CS_ZYY_215");//"补签"
                        _compSignCostObj.SetActive(true);
                        _compSignCost.text = _uiData.compSignCost.ToString();
                    }
                    break;
                // Any other status leaves the button unchanged, apart from hiding the cost.
                default: 
                    break;
            }
        }

        /// <summary>
        /// Replaces the first entry with the same mine id with the new object and redraws the view
        /// at that index. If there is no match, only the item count is updated.
        /// </summary>
        private void RefreshLevelUpItemUI(UIMineItemData itemData)//相同矿洞ID刷新矿洞状态
        {
            for (int i = 0; i < _uiData.mineListData.Count; i++)
            {
                if (_uiData.mineListData[i].mineBaseInfo.mineId == itemData.mineBaseInfo.mineId)
                {
                    _uiData.mineListData[i] = itemData;
                    _mineArray[i].RefreshUI(_uiData.mineListData[i]);
                    break;
                }
            }
            _remianItem.text = User.Me.MineLevelUpItem.ToString();
        }

        private Material GetGrayMat()
        {
            if (_grayMat == null)
            {
                // Loaded as a static resource, and the cached field prevents reloading on later
                // calls.
                _grayMat = ResourceManager.Instance.Load<Material>("Assets/Contents/Mat/MatGrayImage.mat", EUnloadResType.Static);
            }
            return _grayMat;
        }

        protected override void InitEventListener()
        {
            // Paired with RemoveEventListener on the same handler and channel, so both must change
            // together.
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
        }

        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            switch (e.MsgId)
            {
                case (int)Message.VMsgId_MiningLevelUpRsp:
                    {
                        MMLogger.Log("收到消息喵~~~");
                        //解锁矿洞成功刷新矿洞状态
                        UIMineItemData data = GS2CSHandler.BlackBoard.GetInfo<UIMineItemData>("LevelUpMineItem", null);
                        RefreshLevelUpItemUI(data);
                    }
                break;

                case (int)Message.VMsgId_MineSignRsp:
                    {
                        MMLogger.Log("签到 logic2UI");
                        // Falls back to 已签到 if the key is missing, which greys out the button.
                        _uiData.signStatus = GS2CSHandler.BlackBoard.GetInfo<SignStatus>("MineSignStatus", SignStatus.已签到);
                        _uiData.compSignCost = GS2CSHandler.BlackBoard.GetInt("MineCompSignCost");
                        SetSignBtnUI();
                        _remianItem.text = User.Me.MineLevelUpItem.ToString();
                    }
                break;

                case (int)Message.VMsgId_GetAllMineDataRsp:
                    {
                        // A remaining time above zero keeps the mine closed. At zero or below the
                        // mine opens and its list is reloaded. For example, 30 shows the waiting
                        // panel with 30, while 0 loads "MineReturnMineListData".
                        _uiData.backTimeRemain = GS2CSHandler.BlackBoard.GetInt("MineBackTimeRemain");
                        _uiData.mineIsOpen = false;
                        if (_uiData.backTimeRemain <= 0)
                        {
                            _uiData.mineIsOpen = true;
                            _uiData.mineListData = GS2CSHandler.BlackBoard.GetInfo<List<UIMineItemData>>("MineReturnMineListData", null);
                        }
                        RefreshUI();
                    }
                break;

                case (int)Message.VMsgId_LevyRsp:
                    {
                        MMLogger.Log("征收 logic2UI");
                        // Only the remaining count changes, and the total stays as it was when the
                        // window opened.
                        _uiData.mineUserInfo.levyRemain = GS2CSHandler.BlackBoard.GetInt("LevyTimeRemain");
                        _levyRemain.text = string.Format("{0}/{1}", _uiData.mineUserInfo.levyRemain, _uiData.mineUserInfo.levyAllTimes);
                    }
                break;

                case (int)Message.VMsgId_InspireRsp:
                    {
                        MMLogger.Log("激励 logic2UI");
                        _uiData.mineUserInfo.inspireRemain = GS2CSHandler.BlackBoard.GetInt("InspireTimeRemain");
                        _inspireRemain.text = string.Format("{0}/{1}", _uiData.mineUserInfo.inspireRemain, _uiData.mineUserInfo.inspireAllTimes);
                    }
                break;

                case (int)Message.VMsgId_ReleaseRsp:
                    {
                        int mineId = GS2CSHandler.BlackBoard.GetInt("ReleaseMineId");
                        // The loop does not break, so every entry with the released mine id is
                        // cleared, set to Free and given the new product rate.
                        for (int i = 0; i < _uiData.mineListData.Count; i++)
                        {
                            if (_uiData.mineListData[i].mineBaseInfo.mineId == mineId)
                            {
                                _uiData.mineListData[i].minerName = "";
                                _uiData.mineListData[i].mineStatus = MineStatus.Free;
                                _uiData.mineListData[i].mineBaseInfo.mineRatePercent = GS2CSHandler.BlackBoard.GetInt("MineProductRate");
                                //收矿后刷新
                                _mineArray[i].RefreshUI(_uiData.mineListData[i]);
                            }
                        }
                    }
                break;

                case (int)Message.VMsgId_GetProductDataRsp:
                    {
                        int mineId = GS2CSHandler.BlackBoard.GetInt("GetProductDataMineId");
                        for (int i = 0; i < _uiData.mineListData.Count; i++)
                        {
                            if (_uiData.mineListData[i].mineBaseInfo.mineId == mineId)
                            {
                                // Collecting the product resets the working time of each matching
                                // mine to zero before it is redrawn.
                                _uiData.mineListData[i].workingTime = 0;
                                _mineArray[i].RefreshUI(_uiData.mineListData[i]);
                            }
                        }
                    }
                break;
            }
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // Must be set before RefreshUI, and the message handler also reads and writes this
            // same object afterwards.
            _uiData = baseData as UIMinerWindowData;

            RefreshUI();
        }
    }
}
