/*
 * Draws one mine card in the mine list: the product icon, name and level, work progress, a collect
 * button, a status icon, the miner name and the output rate, chosen by UIMineItemData.mineStatus.
 * The first RefreshUI call runs Init, which looks up the child widgets and attaches the card and
 * collect click handlers; later calls only repaint. SetStatus paints a default look for every
 * state, then its switch overrides parts of it for Unlock and Working. Clicking the card opens the
 * unlock popup for a locked mine and requests detail data otherwise.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    /// <summary>
    /// Also used by the detail popup. mineRatePercent scales the configured output rate in
    /// SetStatus, and mineLevel selects the level config.
    /// </summary>
    public class MineBaseInfo
    {
        public int mineId;
        public string productPath;
        public string mineName;
        public int mineLevel;
        public int mineRatePercent;
    }

    public class UIMineItemData
    {
        public MineStatus mineStatus;  //矿场状态

        /// <summary>
        /// SetStatus treats both times as seconds and uses their ratio as the progress fill.
        /// </summary>
        public int workingTime;   //工作时长
        public int allWorkTime;   //满工时长

        public MineBaseInfo mineBaseInfo;   //挂机矿场基本信息

        public string minerName;     //挖矿的矿工名字
    }
    public class UIMineItem : DecorateMono
    {
        private Image _mineProductIcon;
        private Text _mineName;
        private Text _mineLevel;

        //挖矿进度
        private GameObject _mineProgressSlider;
        private Image _mineProgress;
        private Text _mineProgressValue;
        private Image _collectBtn;

        //矿场状态
        private Image _mineStatusShow;


        //矿场闲置状态 或解锁状态
        private Image _mineBg;

        //矿工名字状态&工作效率状态
        private GameObject _minerNameObj;
        private Text _minerName;
        private Text _workRatePercent;
        private Image _workRateIcon;
        private GameObject _workRateObj;
        private Text _workRateValue;
        //加载材质球
        private Material _grayMat;

        /// <summary>
        /// Guards Init so widget lookup and handler attachment happen only once per card, however
        /// often RefreshUI is called.
        /// </summary>
        private bool _isInit;
        private UIMineItemData _itemData;

        

        /// <summary>
        /// Looks up the widgets before attaching handlers, since both handlers are bound to
        /// looked-up images. The handlers read _itemData when clicked, so they follow later
        /// refreshes.
        /// </summary>
        private void Init()
        {
            LoadContent();

            UIEventListener.Get(_mineBg.gameObject).OnClick = delegate (GameObject go, UnityEngine.EventSystems.PointerEventData eventData)
             {
                 MineStatus mineStatus = _itemData.mineStatus;
                 switch (mineStatus)
                 {
                     case MineStatus.Unlock:
                        MMLogger.Log("未解锁哈 ");
                         UIMineUnlockPopupData unlockData = new UIMineUnlockPopupData();
                         unlockData.mineInfo = _itemData;
                         // The unlock popup gets the level 0 config for this mine along with the
                         // card data.
                         unlockData.mineLevelUpInfo = HUSingleton<MineManager>.Instance.GetMineLevelUpInfo(0, _itemData.mineBaseInfo.mineId);
                         DQWindowManager.Instance.OpenWindow<UIMineUnlockPopup>(unlockData);
                         break;
                     // Working and Free share the same branch and both send a detail data request
                     // for the mine.
                     case MineStatus.Working:
                     case MineStatus.Free:
                         //如果 为工作中 请求mineData
                         CS2GSHandler_Mine.ReqMineDetailData(_itemData.mineBaseInfo.mineId);
                         break;
                 }
             };

            UIEventListener.Get(_collectBtn.gameObject).OnClick = delegate (GameObject go, UnityEngine.EventSystems.PointerEventData eventData)
             {
                 MMLogger.Log("领取请求");
                 // The mine id is written to the same blackboard key the detail popup's collect
                 // path uses, then the pre-check request is sent.
                 GS2CSHandler.BlackBoard.WriteInt("GetProductMineId", _itemData.mineBaseInfo.mineId);
                 //请求前置 是否可以领取
                 CS2GSHandler_Mine.ReqGetMineProductPre(_itemData.mineBaseInfo.mineId);
             };

            _isInit = true;

        }

        private void LoadContent()
        {
            _mineProductIcon = UIUtil.FindComponent<Image>(transform, "productIcon");
            _mineName = UIUtil.FindComponent<Text>(transform, "mineName");
            _mineLevel = UIUtil.FindComponent<Text>(transform, "mineLevel");

            _mineProgressSlider = UIUtil.FindComponent<Transform>(transform, "progressSlider").gameObject;
            _mineProgress = UIUtil.FindComponent<Image>(transform, "progressSlider/progressBar/progress");
            _mineProgressValue = UIUtil.FindComponent<Text>(transform, "progressSlider/progressBar/progressLabel");

            _collectBtn = UIUtil.FindComponent<Image>(transform, "progressSlider/collectButton");

            _mineStatusShow = UIUtil.FindComponent<Image>(transform, "mineStatusIcon");

            _mineBg = UIUtil.FindComponent<Image>(transform, "");

            _minerNameObj = UIUtil.FindComponent<Transform>(transform, "minerName").gameObject;
            _minerName = UIUtil.FindComponent<Text>(transform, "minerName/name");

            _workRatePercent = UIUtil.FindComponent<Text>(transform, "mineProducePercent");

            _workRateObj = UIUtil.FindComponent<Transform>(transform, "mineProduceRate").gameObject;
            _workRateIcon = UIUtil.FindComponent<Image>(transform, "mineProduceRate/icon");
            _workRateValue = UIUtil.FindComponent<Text>(transform, "mineProduceRate/value");
        }

        //刷新界面
        public void RefreshUI(UIMineItemData itemData)
        {
            // Lazy init means a card can be refreshed straight after creation without a separate
            // setup call.
            if (!_isInit)
            {
                Init();
            }
            _itemData = itemData;

            _mineProductIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_itemData.mineBaseInfo.productPath);
            _mineName.text = _itemData.mineBaseInfo.mineName;
            _mineLevel.text = LocalizationHelper.FormatString("Local_CS_ZYY_204", _itemData.mineBaseInfo.mineLevel);

            SetStatus();
        }

        private void SetStatus()
        {
            // Defaults for every state: the status icon shown, the plain background and the
            // progress bar visible. The switch below changes only what differs per state.
            _mineStatusShow.gameObject.SetActive(true);
            _mineStatusShow.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_11_12");
            _mineBg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Fortress", "3.22_1");
            _mineProgressSlider.SetActive(true);

            MMLogger.Log("workingTime    " + _itemData.workingTime);
            MMLogger.Log("allWorkTime    " + _itemData.allWorkTime);

            // For example, workingTime 5400 with allWorkTime 28800 gives a fill of 0.1875.
            _mineProgress.fillAmount = (_itemData.workingTime * 1f / _itemData.allWorkTime);

            // Hours and leftover minutes from seconds: 5400 shows as "1h30m".
            _mineProgressValue.text = string.Format("{0}h{1}m", _itemData.workingTime / 3600, (_itemData.workingTime / 60) % 60);

            // Collecting is enabled only once some work time has accrued.
            SetButton(_itemData.workingTime > 0);

            _minerNameObj.gameObject.SetActive(false);

            MineBaseInfo mineInfo = _itemData.mineBaseInfo;
            _workRatePercent.text = LocalizationHelper.FormatString("Local_CS_ZYY_205", mineInfo.mineRatePercent);
            _workRateObj.SetActive(true);
            _workRateIcon.sprite = _mineProductIcon.sprite;

            //自己的level配置
            MineLevelUpInfo mineLevelUpInfo = HUSingleton<MineManager>.Instance.GetMineLevelUpInfo(mineInfo.mineLevel, mineInfo.mineId);

            // With no config for this level, the rate label keeps whatever text it already had.
            if (mineLevelUpInfo != null)
            {
                string rateStr = "";
                // The rate is OutputRate divided by 10000, times mineRatePercent, divided by 100.
                // An integer path prints whole results: OutputRate 20000 at 50% gives 2*50=100,
                // which prints "1". Other results print with two decimals: 30000 at 50% gives 150,
                // not a multiple of 100, so "1.50"; 25000 at 100% takes the float path and also
                // gives "2.50".
                if (mineLevelUpInfo.OutputRate % 10000 == 0)
                {
                    if (((mineLevelUpInfo.OutputRate / 10000) * mineInfo.mineRatePercent) % 100 == 0)
                    {
                        rateStr = (((mineLevelUpInfo.OutputRate / 10000) * mineInfo.mineRatePercent) / 100).ToString();
                    }
                    else
                    {
                        rateStr = ((mineLevelUpInfo.OutputRate * 1f / 10000) * mineInfo.mineRatePercent / 100).ToString("0.00");
                    }
                }
                else
                {
                    rateStr = ((mineLevelUpInfo.OutputRate * 1f / 10000) * mineInfo.mineRatePercent / 100).ToString("0.00");
                }
                _workRateValue.text = string.Format("{0}/h", rateStr);
            }

            //针对当前状态
            switch (_itemData.mineStatus)
            {
                // A locked mine hides the progress bar and the rate row and replaces the percent
                // text with a fixed localized string.
                case MineStatus.Unlock:
                    _mineStatusShow.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_11_13");
                    _mineProgressSlider.SetActive(false);
                    _workRatePercent.text = LocalizationHelper.FormatString("Local_CS_ZYY_206");
                    _workRateObj.SetActive(false);
                    break;
                // A working mine hides the status icon, switches the background and shows the
                // miner's name.
                case MineStatus.Working:
                    _mineStatusShow.gameObject.SetActive(false);
                    _mineBg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Fortress", "3.22_2");
                    _minerNameObj.SetActive(true);
                    _minerName.text = _itemData.minerName;
                    break;
                // A free mine keeps the defaults painted above.
                case MineStatus.Free:
                    break;
            }
        }

        /// <summary>
        /// Uses the same grey material and raycast switch as the detail popup, so a disabled
        /// collect button neither looks active nor takes clicks.
        /// </summary>
        private void SetButton(bool isCanCollect)
        {
            if (isCanCollect)
            {
                _collectBtn.material = null;
                _collectBtn.raycastTarget = true;
            }
            else
            {
                _collectBtn.material = GetGrayMat();
                _collectBtn.raycastTarget = false;
            }
        }


        #region 材质球
        /// <summary>
        /// Each card keeps its own cached copy of the shared grey material, loaded on first
        /// grey-out.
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
    }
}
