/*
 * Lets the player pick a target equipment suit for a hero in a popup, with a detail panel for the
 * highlighted suit and a scrolling list of choices. LoadContent caches the child objects. Init
 * wires the two buttons and builds the list once from EquipManager, with a leading "no suit"
 * entry. Open stores the UISetTargetSuitData and draws both the detail panel and the selection
 * flags. RefreshSuitSelections reads the _loopData array that Init builds, so Init has to run
 * before Open. A UI2UI message with id 102 changes _uiData.CurSelectedId, where 0 means no suit,
 * and redraws both parts the same way Open does.
 */
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine;
using MMLib.UI;
using MMLib;

namespace BELVOLOR
{
    [UIWindow("HeroDetailWindow/SetHeroTargetSuitPopup", UIWindowType.Popup)]
    public class UISetTargetSuitPopup : UIBaseWindow
    {
        private Text _suitName;
        private Text _twoPieceTitle;
        private Text _twoPieceAttriValue;
        private Text _fourPieceTitle;
        private Text _fourPieceAttriValue;
        private Text _sixPieceAttri;
        private Transform _suitPanel;
        private GameObject _noSuit;

        private GameObject _closeBtn;
        private GameObject _chooseBtn;

        private LoopVerticalScrollRect _suitScroll;

        /// <summary>
        /// Backing array for the scroll list. Index 0 holds a null SuitInfo standing for "no suit",
        /// and one entry per suit follows it. The array is built once in CreateSuitSelections, and
        /// each refresh rewrites only its IsSelect flags.
        /// </summary>
        private UITargetSuitItemLoopData[] _loopData;
        /// <summary>
        /// Set in Open by an as-cast of the base data. Its CurSelectedId is the working selection
        /// that the list messages change.
        /// </summary>
        private UISetTargetSuitData _uiData;

        protected override void LoadContent()
        {
            _noSuit = UIUtil.FindComponent<Transform>(transform, "bg/normalShow/bg/noSuit").gameObject;
            _suitPanel = UIUtil.FindComponent<Transform>(transform, "bg/normalShow/bg/suitPlus");
            _suitName = UIUtil.FindComponent<Text>(_suitPanel, "suitName");
            _twoPieceTitle = UIUtil.FindComponent<Text>(_suitPanel, "twoPieceSuit/title");
            _twoPieceAttriValue = UIUtil.FindComponent<Text>(_suitPanel, "twoPieceSuit/value");
            _fourPieceTitle = UIUtil.FindComponent<Text>(_suitPanel, "fourPieceSuit/title");
            _fourPieceAttriValue = UIUtil.FindComponent<Text>(_suitPanel, "fourPieceSuit/value");
            _sixPieceAttri = UIUtil.FindComponent<Text>(_suitPanel, "sixPieceSuit/attri");

            _suitScroll = UIUtil.FindComponent<LoopVerticalScrollRect>(transform, "bg/suitShow/suitRectScroll");

            _closeBtn = UIUtil.FindComponent<Transform>(transform, "bg/closeButton").gameObject;
            _chooseBtn = UIUtil.FindComponent<Transform>(transform, "bg/chooseButton").gameObject;
        }

        protected override void Init()
        {
            base.Init();

            UIEventListener.Get(_closeBtn).OnClick = (GameObject arg0, PointerEventData arg1) =>
            {
                DQWindowManager.Instance.CloseWindow<UISetTargetSuitPopup>();
            };

            UIEventListener.Get(_chooseBtn).OnClick = (GameObject arg0, PointerEventData arg1) =>
            {
                // Sends a change request only when the selection differs from the hero's stored
                // target suit. If the selection is unchanged, nothing is sent and the popup just
                // closes. The request branch does not close the window here.
                if (_uiData.RefHeroInfo.UserData.TargetSuitId != _uiData.CurSelectedId)
                {
                    CS2GSHandler.ReqChangeTargetSuitId(_uiData.RefHeroInfo.UserHeroId, _uiData.CurSelectedId);
                }
                else
                {
                    DQWindowManager.Instance.CloseWindow<UISetTargetSuitPopup>();
                }
                
            };

            CreateSuitSelections();
        }

        protected override void InitEventListener()
        {
            // Subscribes to the UI2UI channel. RemoveEventListener unsubscribes the same handler.
            MMMessageSystem.Instance.AddListener(HandleUI2UIMessages, "UI2UI");
        }

        protected override void RemoveEventListener()
        {
            MMMessageSystem.Instance.RemoveListener(HandleUI2UIMessages, "UI2UI");
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);

            _uiData = baseData as UISetTargetSuitData;
            RefreshUI();
            RefreshSuitSelections();
        }

        private void HandleUI2UIMessages(object sender, MMMessageEventArgs e)
        {
            switch (e.MsgId)
            {
                case 102:
                    SelectNewTargetSuitEventArgs selectArgs = e as SelectNewTargetSuitEventArgs;
                    // A null SuitInfo comes from the leading list entry and maps to id 0.
                    // RefreshSuitSelections treats that same value as selecting that entry.
                    _uiData.CurSelectedId = selectArgs.SuitInfo != null ? selectArgs.SuitInfo.SuitId : 0;

                    RefreshUI();
                    RefreshSuitSelections();
                    break;
            }
        }

        private void RefreshUI()
        {
            // When GetSuit returns null for the selected id, the detail panel is hidden and the
            // no-suit object is shown instead.
            EquipSuitInfo suitInfo = EquipManager.Instance.GetSuit(_uiData.CurSelectedId);

            if (suitInfo != null)
            {
                _suitPanel.gameObject.SetActive(true);
                _noSuit.gameObject.SetActive(false);

                _suitName.text = suitInfo.LocalName;
                // The two-piece and four-piece rows each show an attribute name in a localized
                // title and a formatted bonus value. The six-piece row shows only localized
                // description text.
                _twoPieceTitle.text = LocalizationHelper.FormatString("Local_CS_ZYY_151", UITransUtil.GetAttriNameByBonusAttriType(suitInfo.TwoSuitAttriType));
                _twoPieceAttriValue.text = UIUtil.GetBonusAttriDisplay(suitInfo.TwoSuitAttriType, suitInfo.TwoSuitAttriValue);
                _fourPieceTitle.text = LocalizationHelper.FormatString("Local_CS_ZYY_152", UITransUtil.GetAttriNameByBonusAttriType(suitInfo.FourSuitAttriType));
                _fourPieceAttriValue.text = UIUtil.GetBonusAttriDisplay(suitInfo.FourSuitAttriType, suitInfo.FourSuitAttriValue);
                _sixPieceAttri.text = LocalizationHelper.FormatString("Local_CS_ZYY_135", suitInfo.SixSuitLocalDes);
            }
            else
            {
                _suitPanel.gameObject.SetActive(false);
                _noSuit.gameObject.SetActive(true);
            }
        }

        private void CreateSuitSelections()
        {
            Dictionary<int, EquipSuitInfo> allSuits = EquipManager.Instance.GetAllSuit();
            // Reserves one extra slot for the no-suit entry. For example, 10 suits give an array
            // of 11: index 0 is empty and indices 1 to 10 follow the dictionary's enumeration
            // order.
            _loopData = new UITargetSuitItemLoopData[allSuits.Count + 1];

            _loopData[0] = new UITargetSuitItemLoopData(null, false);

            int i = 1;
            foreach (EquipSuitInfo suitInfo in allSuits.Values)
            {
                _loopData[i] = new UITargetSuitItemLoopData(suitInfo, false);
                i++;
            }

            // Vertical scrolling is enabled only above 12 entries. For example, 11 suits make 12
            // entries, so the list stays fixed.
            _suitScroll.vertical = _loopData.Length > 12;
            _suitScroll.PrepareData(_loopData);
            _suitScroll.SetDataHandler(DataHandler);
            _suitScroll.RefillCells();
        }

        /// <summary>
        /// Marks every entry whose SuitId equals CurSelectedId, and marks the null entry only when
        /// the id is 0. It then redraws the existing cells without rebuilding the list.
        /// </summary>
        private void RefreshSuitSelections()
        {
            for (int i = 0; i < _loopData.Length; i++)
            {
                if (_loopData[i].SuitInfo != null)
                {
                    _loopData[i].IsSelect = _loopData[i].SuitInfo.SuitId == _uiData.CurSelectedId;
                }
                else
                {
                    _loopData[i].IsSelect = _uiData.CurSelectedId == 0;
                }
            }

            _suitScroll.RefreshCells();
        }

        /// <summary>
        /// The scroll calls this for each visible cell. A single shared UITargetSuitItem instance
        /// is pointed at the cell's transform and given the whole array plus the index for its
        /// buttons. It is then refreshed with that entry.
        /// </summary>
        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            UITargetSuitItem.Instance.ReloadContent(trans);
            UITargetSuitItem.Instance.InitButtonEvents(data, index);
            UITargetSuitItem.Instance.Refresh(data[index]);
        }
    }
}
