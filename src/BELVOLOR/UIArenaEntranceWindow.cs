/*
 * Shows an entry screen with four arena-mode buttons and a back button. Open either takes the
 * unlock stages it is given or reads them from CommonConfig, and then RefreshUI draws the lock
 * overlays, lock labels, new-dot markers and the on or off state of the senior arena button. Each
 * mode click compares the user's current stage with that mode's unlock stage. A locked mode shows
 * a short message, and an unlocked one sends a server request rather than opening a window
 * directly. Back closes this window and opens UICastleWindow.
 */
using UnityEngine;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;
using UnityEngine.EventSystems;

namespace BELVOLOR
{
    /// <summary>
    /// Holds the stage IDs at which each mode unlocks. Open builds one from CommonConfig when it is
    /// passed null.
    /// </summary>
    public class UIArenaEntranceWindowData : UIBaseData
    {
        public int ArenaUnlockStage;
        public int WarriorUnlockStage;
        public int AutoArenaUnlockStage;
        public int SeniorArenaUnlockStage;
    }

    [UIWindow("AutoArenaWindow/ArenaEntranceWindow", UIWindowType.Normal, 0, false)]
    public class UIArenaEntranceWindow : UIBaseWindow
    {
        GameObject _ArenaButton;
        Image _arenaLock;
        Text _arenaLockLabel;
        GameObject _WarriorButton;
        Image _warriorLock;
        Text _warriorLockLabel;
        GameObject _AutoArenaButton;
        Image _autoArenaLock;
        Text _autoArenaLabel;
        GameObject _SeniorArenaButton;
        Image _seniorArenaLock;
        Text _seniorArenaLabel;
        GameObject _backButton;

        /// <summary>
        /// These markers are attached to the button objects themselves through SetComponent.
        /// </summary>
        NewDotHelper _arenaNewDot;
        NewDotHelper _warriorNewDot;
        NewDotHelper _autoArenaNewDot;
        NewDotHelper _seniorArenaNewDot;

        /// <summary>
        /// This is set only in Open. The click handlers and RefreshUI read it, so they rely on Open
        /// having run.
        /// </summary>
        UIArenaEntranceWindowData _windowData;

        /// <summary>
        /// Each lock image and label is a child of its button. The senior arena code in RefreshUI
        /// toggles all of that button's children, so it switches the lock along with the rest.
        /// </summary>
        protected override void LoadContent()
        {
            _ArenaButton = UIUtil.FindComponent<Transform>(transform, "content/bar/ArenaButton").gameObject;
            _arenaLock = UIUtil.FindComponent<Image>(transform, "content/bar/ArenaButton/lock");
            _arenaLockLabel = UIUtil.FindComponent<Text>(transform, "content/bar/ArenaButton/lock/label");

            _WarriorButton = UIUtil.FindComponent<Transform>(transform, "content/bar/WarriorButton").gameObject;
            _warriorLock = UIUtil.FindComponent<Image>(transform, "content/bar/WarriorButton/lock");
            _warriorLockLabel = UIUtil.FindComponent<Text>(transform, "content/bar/WarriorButton/lock/label");

            _AutoArenaButton = UIUtil.FindComponent<Transform>(transform, "content/bar/AutoArenaButton").gameObject;
            _autoArenaLock = UIUtil.FindComponent<Image>(transform, "content/bar/AutoArenaButton/lock");
            _autoArenaLabel = UIUtil.FindComponent<Text>(transform, "content/bar/AutoArenaButton/lock/label");

            _backButton = UIUtil.FindComponent<Transform>(transform, "content/buttonBar/backButton").gameObject;

            _SeniorArenaButton = UIUtil.FindComponent<Transform>(transform, "content/bar/SeniorArenaButton").gameObject;
            _seniorArenaLock = UIUtil.FindComponent<Image>(transform, "content/bar/SeniorArenaButton/lock");
            _seniorArenaLabel = UIUtil.FindComponent<Text>(transform, "content/bar/SeniorArenaButton/lock/label");

            _arenaNewDot = UIUtil.SetComponent<NewDotHelper>(transform, "content/bar/ArenaButton");
            _warriorNewDot = UIUtil.SetComponent<NewDotHelper>(transform, "content/bar/WarriorButton");
            _autoArenaNewDot = UIUtil.SetComponent<NewDotHelper>(transform, "content/bar/AutoArenaButton");
            _seniorArenaNewDot = UIUtil.SetComponent<NewDotHelper>(transform, "content/bar/SeniorArenaButton");
        }

        protected override void Init()
        {
            base.Init();

            // The handlers are assigned with '=', which replaces any earlier handler on these
            // objects.
            UIEventListener.Get(_ArenaButton.gameObject).OnClick = On_ArenaButton_Click;
            UIEventListener.Get(_WarriorButton.gameObject).OnClick = On_WarriorButton_Click;
            UIEventListener.Get(_AutoArenaButton.gameObject).OnClick = On_AutoArenaButton_Click;
            UIEventListener.Get(_SeniorArenaButton.gameObject).OnClick = On_SeniorArenaButton_Click;
            UIEventListener.Get(_backButton.gameObject).OnClick = On_backButton_Click;
        }

        /// <summary>
        /// This must stay paired with RemoveEventListener: removal uses the same method and channel
        /// name, and a mismatch would leave the listener registered.
        /// </summary>
        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
        }

        /// <summary>
        /// A mode counts as locked only when the current stage is strictly below its unlock stage.
        /// For example, with an unlock stage of 10, stage 9 shows the message and stage 10 sends
        /// the request.
        /// </summary>
        private void On_ArenaButton_Click(GameObject obj, PointerEventData eventData)
        {
            if (User.Me.CurStageId < _windowData.ArenaUnlockStage)
            {
                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_179"));
                return;
            }
            CS2GSHandler.ReqGetArenaMainPageData();
        }

        private void On_WarriorButton_Click(GameObject obj, PointerEventData eventData)
        {
            if (User.Me.CurStageId < _windowData.WarriorUnlockStage)
            {
                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_179"));
                return;
            }
            CS2GSHandler.ReqWarriorArenaMainPageData();
        }

        private void On_AutoArenaButton_Click(GameObject obj, PointerEventData eventData)
        {
            if (User.Me.CurStageId < _windowData.AutoArenaUnlockStage)
            {
                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_179"));
                return;
            }
            CS2GSHandler.ReqGetAutoArenaMainPageData();
        }

        private void On_SeniorArenaButton_Click(GameObject obj, PointerEventData eventData)
        {
            if (User.Me.CurStageId < _windowData.SeniorArenaUnlockStage)
            {
                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_179"));
                return;
            }
            CS2GSHandler.ReqGetSeniorArenaWindowData();
        }

        /// <summary>
        /// The window is closed first, and then the castle window is opened with no data.
        /// </summary>
        private void On_backButton_Click(GameObject obj, PointerEventData eventData)
        {
            DQWindowManager.Instance.CloseWindow<UIArenaEntranceWindow>();
            DQWindowManager.Instance.OpenWindow<UICastleWindow>(null);
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);

            // With null data, each unlock stage is looked up from CommonConfig under its
            // ModuleUnlockType. Any other data must be a UIArenaEntranceWindowData, because the
            // 'as' cast yields null for other types.
            if (baseData == null)
            {
                _windowData = new UIArenaEntranceWindowData();
                _windowData.ArenaUnlockStage = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.竞技场);
                _windowData.WarriorUnlockStage = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.勇士赛);
                _windowData.AutoArenaUnlockStage = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.大逃杀);
                _windowData.SeniorArenaUnlockStage = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.进阶竞技场);
            }
            else
            {
                _windowData = baseData as UIArenaEntranceWindowData;
            }

            // RefreshUI is called only after _windowData is set, since every line of it reads that
            // field.
            RefreshUI();
        }

        private void RefreshUI()
        {
            // All four lock labels are filled, even for unlocked modes, by putting the unlock
            // stage's LocalName into Local_CS_ZYY_28. Each label sits under its lock, which may be
            // hidden.
            _arenaLockLabel.text = LocalizationHelper.FormatString("Local_CS_ZYY_28", HUSingleton<StageManager>.Instance.GetStageInfoById(_windowData.ArenaUnlockStage).LocalName);
            _warriorLockLabel.text = LocalizationHelper.FormatString("Local_CS_ZYY_28", HUSingleton<StageManager>.Instance.GetStageInfoById(_windowData.WarriorUnlockStage).LocalName);
            _autoArenaLabel.text = LocalizationHelper.FormatString("Local_CS_ZYY_28", HUSingleton<StageManager>.Instance.GetStageInfoById(_windowData.AutoArenaUnlockStage).LocalName);
            _seniorArenaLabel.text = LocalizationHelper.FormatString("Local_CS_ZYY_28", HUSingleton<StageManager>.Instance.GetStageInfoById(_windowData.SeniorArenaUnlockStage).LocalName);

            // The arena and warrior dots come from NewLogicManager flags. The auto-arena dot comes
            // from the blackboard count: 0 shows no dot and 2 shows one. The senior arena dot is
            // always cleared further down.
            _arenaNewDot.SetNewDot(HUSingleton<NewLogicManager>.Instance.NewArenaBattleChance);
            _warriorNewDot.SetNewDot(HUSingleton<NewLogicManager>.Instance.NewWarriorArenaChance);
            _autoArenaNewDot.SetNewDot(GS2CSHandler.BlackBoard.GetInt("unReceivedAutoArenaBattle") > 0);

            // The lock overlays use the same strict less-than test as the click handlers, so what
            // is shown matches what a click does.
            if (User.Me.CurStageId < _windowData.ArenaUnlockStage)
            {
                _arenaLock.gameObject.SetActive(true);
            }
            else
            {
                _arenaLock.gameObject.SetActive(false);
            }
            if (User.Me.CurStageId < _windowData.WarriorUnlockStage)
            {
                _warriorLock.gameObject.SetActive(true);
            }
            else
            {
                _warriorLock.gameObject.SetActive(false);
            }
            if (User.Me.CurStageId < _windowData.AutoArenaUnlockStage)
            {
                _autoArenaLock.gameObject.SetActive(true);
            }
            else
            {
                _autoArenaLock.gameObject.SetActive(false);
            }
            // When Enable_SeniorArena is false, the button's Image stops catching pointer
            // raycasts, switches to the other sprite and hides every child, lock included. When it
            // is true, all of that is restored and the lock is then set by stage.
            if (GameConfig.VersionConfig.Enable_SeniorArena)
            {
                _SeniorArenaButton.GetComponent<Image>().raycastTarget = true;
                _SeniorArenaButton.GetComponent<Image>().sprite = UISpriteManager.Instance.GetSprite("Arena", "1_sysb_1_1");
                for (int i = 0; i < _SeniorArenaButton.transform.childCount; i++)
                {
                    _SeniorArenaButton.transform.GetChild(i).gameObject.SetActive(true);
                }

                if (User.Me.CurStageId < _windowData.SeniorArenaUnlockStage)
                {
                    _seniorArenaLock.gameObject.SetActive(true);
                }
                else
                {
                    _seniorArenaLock.gameObject.SetActive(false);
                }
            }
            else
            {
                _SeniorArenaButton.GetComponent<Image>().raycastTarget = false;
                _SeniorArenaButton.GetComponent<Image>().sprite = UISpriteManager.Instance.GetSprite("Arena", "1_sysb_1_2");
                for (int i = 0; i < _SeniorArenaButton.transform.childCount; i++)
                {
                    _SeniorArenaButton.transform.GetChild(i).gameObject.SetActive(false);
                }
            }

            _seniorArenaNewDot.SetNewDot(false);
        }


        #region event listener
        private void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
        {
            int msgId = e.MsgId;
        }

        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            int msgId = e.MsgId;
        }

        #endregion
    }
}
