/*
 * Entrance screen with three module buttons (pet, mine, goddess) and a back button. LoadContent
 * caches the child components, Init wires the clicks, and Open fills _windowData with the stage
 * each module unlocks at before RefreshUI shows or hides each lock overlay. Every click compares
 * User.Me.CurStageId against the same _windowData limits, so the lock that is shown and the click
 * gate always agree. An unlocked pet click opens the pet window, while mine and goddess clicks
 * only send a page request; back swaps this window for the castle window.
 */
using UnityEngine;
using MMLib.UI;
using MMLib;
using UnityEngine.UI;
using UnityEngine.EventSystems;


namespace BELVOLOR
{
    [UIWindow("PetWindow/HomelandEntranceWindow", UIWindowType.Normal)]
    public class UIHomelandEntranceWindow : UIBaseWindow
    {
        private GameObject _PetButton;
        private Image _petLock;
        private Text _petLockLabel;
        private GameObject _mineButton;
        private Image _mineLock;
        private Text _mineLockLabel;
        private GameObject _goddessButton;
        private Image _goddessLock;
        private Text _goddessLabel;
        private GameObject _backButton;
        private NewDotHelper _petNewDot;

        //New Dot
        private NewDotHelper _mineNewDot;
        private NewDotHelper _goddessNewDot;

        /// <summary>
        /// Unlock stage ids for the three buttons. It is assigned only in Open, so the click
        /// handlers and RefreshUI depend on Open having run first.
        /// </summary>
        private UIHomelandEntranceWindowData _windowData;

        /// <summary>
        /// Looks up each child by a fixed path under content/, so the paths must match the window
        /// prefab's hierarchy. The three NewDotHelper components are taken through SetComponent on
        /// the button objects themselves.
        /// </summary>
        protected override void LoadContent()
        {          
            _PetButton = UIUtil.FindComponent<Transform>(transform, "content/bar/PetButton").gameObject;
            _petLock = UIUtil.FindComponent<Image>(transform, "content/bar/PetButton/lock");
            _petLockLabel = UIUtil.FindComponent<Text>(transform, "content/bar/PetButton/lock/label");
            _mineButton = UIUtil.FindComponent<Transform>(transform, "content/bar/mineButton").gameObject;
            _mineLock = UIUtil.FindComponent<Image>(transform, "content/bar/mineButton/lock");
            _mineLockLabel = UIUtil.FindComponent<Text>(transform, "content/bar/mineButton/lock/label");
            _goddessButton = UIUtil.FindComponent<Transform>(transform, "content/bar/goddessBtn").gameObject;
            _goddessLock = UIUtil.FindComponent<Image>(transform, "content/bar/goddessBtn/lock");
            _goddessLabel = UIUtil.FindComponent<Text>(transform, "content/bar/goddessBtn/lock/label");
            _backButton = UIUtil.FindComponent<Transform>(transform, "content/buttonBar/backButton").gameObject;
            _petNewDot = UIUtil.SetComponent<NewDotHelper>(transform, "content/bar/PetButton");
            _mineNewDot = UIUtil.SetComponent<NewDotHelper>(transform, "content/bar/mineButton");
            _goddessNewDot = UIUtil.SetComponent<NewDotHelper>(transform, "content/bar/goddessBtn");
        }

        /// <summary>
        /// Registers click handlers on the objects found in LoadContent, so it needs those fields
        /// to be filled already.
        /// </summary>
        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(_PetButton.gameObject).OnClick = On_PetButton_Click;
            UIEventListener.Get(_mineButton).OnClick = On_MineButton_Click;
            UIEventListener.Get(_goddessButton).OnClick = On_GoddessButton_Click;
            UIEventListener.Get(_backButton.gameObject).OnClick = On_backButton_Click;
        }

        /// <summary>
        /// Subscribes to the UI2UI and Logic2UI channels; RemoveEventListener removes the same
        /// handler and channel pairs, so each add has a matching removal.
        /// </summary>
        protected override void InitEventListener()
        {
            MMMessageSystem.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
            MMMessageSystem.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
        }

        protected override void RemoveEventListener()
        {
            MMMessageSystem.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
            MMMessageSystem.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
        }

        #region 按钮点击事件

        void On_PetButton_Click(GameObject obj, PointerEventData eventData)
        {
            // A stage id below the unlock stage blocks the click. With PetUnlockLevel 30,
            // CurStageId 29 shows the short localized message and returns, while 30 opens the pet
            // window with fresh data.
            if (User.Me.CurStageId < _windowData.PetUnlockLevel)
            {
                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_179"));
                return;
            }
            DQWindowManager.Instance.OpenWindow<UIPetWindow>(new UIPetWindowData());
        }
        void On_MineButton_Click(GameObject obj, PointerEventData eventData)
        {
            if (User.Me.CurStageId < _windowData.MineUnlockLevel)
            {
                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_179"));
                return;
            }
            // Only a page-data request is sent here; this handler opens no window itself.
            CS2GSHandler_Mine.ReqMinePageData();
        }

        void On_GoddessButton_Click(GameObject obj, PointerEventData eventData)
        {
            // Same gate as the pet button, checked against GoddessUnlockLevel; on success only the
            // main page request is sent.
            if (User.Me.CurStageId < _windowData.GoddessUnlockLevel)
            {
                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_179"));
                return;
            }
            CS2GSHandler_Goddess.ReqGoddessMainPage();
        }

        void On_AutoArenaButton_Click(GameObject obj, PointerEventData eventData)
        {
           
        }

        void On_backButton_Click(GameObject obj, PointerEventData eventData)
        {
            // Closes this window before opening the castle window, which receives null data.
            DQWindowManager.Instance.CloseWindow<UIHomelandEntranceWindow>();
            DQWindowManager.Instance.OpenWindow<UICastleWindow>(null);
        }
        #endregion

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // With no data, the three unlock stages are read from CommonConfig by module type;
            // given data is used as is, so a caller can supply its own limits.
            if (baseData == null)
            {
                _windowData = new UIHomelandEntranceWindowData();
                _windowData.PetUnlockLevel = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.宠物);
                _windowData.MineUnlockLevel = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.矿洞);
                _windowData.GoddessUnlockLevel = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.女神圣殿);
            }
            else
            {
                // `as` yields null for any other UIBaseData type, and RefreshUI then reads a null
                // _windowData, so callers pass either null or this data type.
                _windowData = baseData as UIHomelandEntranceWindowData;
            }
            
            RefreshUI();
        }

        private void RefreshUI()
        {
            // The label gets the unlock stage's LocalName even when the module is open; it is a
            // child of the lock image, so it is only seen while the lock is active.
            _petLockLabel.text = LocalizationHelper.FormatString("Local_CS_ZYY_28", HUSingleton<StageManager>.Instance.GetStageInfoById(_windowData.PetUnlockLevel).LocalName); //(30)通关第{0}关开启;
            // The lock shows while CurStageId is below the unlock stage: with PetUnlockLevel 30,
            // stage 29 shows it and stage 30 hides it.
            if (User.Me.CurStageId < _windowData.PetUnlockLevel)
            {
                _petLock.gameObject.SetActive(true);
            }
            else
            {
                _petLock.gameObject.SetActive(false);
            }
            // The pet dot follows NewLogicManager.NewTamerChance; the mine and goddess dots are
            // always cleared.
            _petNewDot.SetNewDot(HUSingleton<NewLogicManager>.Instance.NewTamerChance);

            _mineLockLabel.text = LocalizationHelper.FormatString("Local_CS_ZYY_28", HUSingleton<StageManager>.Instance.GetStageInfoById(_windowData.MineUnlockLevel).LocalName); //(30)通关第{0}关开启;
            if (User.Me.CurStageId < _windowData.MineUnlockLevel)
            {
                _mineLock.gameObject.SetActive(true);
            }
            else
            {
                _mineLock.gameObject.SetActive(false);
            }
            _mineNewDot.SetNewDot(false);
            
            // Same label and lock rule as the pet button, against GoddessUnlockLevel.
            _goddessLabel.text = LocalizationHelper.FormatString("Local_CS_ZYY_28", HUSingleton<StageManager>.Instance.GetStageInfoById(_windowData.GoddessUnlockLevel).LocalName); //(30)通关第{0}关开启;
            if (User.Me.CurStageId < _windowData.GoddessUnlockLevel)
            {
                _goddessLock.gameObject.SetActive(true);;
            }
            else
            {
                _goddessLock.gameObject.SetActive(false);
            }
            _goddessNewDot.SetNewDot(false);
        }
        
        private void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
        {
            switch (e.MsgId)
            {
            }
        }

        void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            switch (e.MsgId)
            {
            }
        }
    }
}
