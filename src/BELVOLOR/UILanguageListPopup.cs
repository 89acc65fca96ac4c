/*
 * Shows a popup listing the selectable languages and lets the player switch to one. Open builds a
 * fresh list of entries, marks the one matching the current language, and hands them to a looping
 * scroll view whose cells are filled through a shared item binder. A click on a cell arrives as a
 * UI2UI message with id 87, which moves the highlight and, for a different language, asks for
 * confirmation before changing the language and resetting the game. The listener is added and
 * removed through the window's event hooks.
 */
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    [UIWindowAttribute("UserInfoPopup/LanguageListPopup", UIWindowType.Popup)]
    public class UILanguageListPopup : UIBaseWindow
    {
        private GameObject _closeBtn;

        private LoopVerticalScrollRect _languageListScrollView;

        private UILanguageListPopupData _uiData;
        /// <summary>
        /// Position of the highlighted entry in languageInfoList; it keeps its previous value, 0 at
        /// first, when no entry matches the current language.
        /// </summary>
        private int _selectedIndex;
        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(_closeBtn).OnClick = (go, eventData) =>
            {
                DQWindowManager.Instance.CloseWindow<UILanguageListPopup>();
            };
        }
        protected override void LoadContent()
        {
            _closeBtn = UIUtil.FindComponent<Transform>(transform, "LanguageListPanel/closeButton").gameObject;

            _languageListScrollView = UIUtil.FindComponent<LoopVerticalScrollRect>(transform, "LanguageListPanel/content/languageListScrollRect");
            _languageListScrollView.prefabSource = new LoopScrollPrefabSource() { poolSize = 10, prefabName = "Assets/Contents/Prefab/UIWindowPrefab/UserInfoPopup/LanguageInfoItem.prefab" };
        }

        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
        }
        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
        }
        private void HandleUI2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            int ntype = eventArgs.MsgId;
            switch (ntype)
            {
                case 87:
                    var infoArgs = eventArgs as LanguageInfoEventArgs;
                    RefreshLanguageInfoList(infoArgs.selectedIndex);
                    // Picking the language already in use only shows a short message; the
                    // highlight has already moved above.
                    if (MMSingleton<LocalizationHelper>.Instance.CurLanguage == infoArgs.language)
                    {
                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_146"));
                        return;
                    }
                    MessageBoxPopupData uidata = new MessageBoxPopupData();
                    uidata.MessageType = MessageBoxType.白框双选适配高度;
                    uidata.Content = LocalizationHelper.FormatString("Local_CS_ZYY_147");
                    // Runs only when the player confirms; the language is changed first and then
                    // the game is reset.
                    uidata.OnConfirm = () =>
                    {
                        MMSingleton<LocalizationHelper>.Instance.ChangeLanguage(infoArgs.language);
                        GameMainUnity.Instance.ResetGame(true);
                    };
                    DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(uidata);
                    break;

            }
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData = new UILanguageListPopupData();
            _uiData.languageInfoList = GetLanguageListData();
            RefreshUI();
        }
        private void RefreshUI()
        {
            CreateLanguageInfoList();
        }

        private void CreateLanguageInfoList()
        {
            // Clears both the scroll cells and the wrapper list so a rebuild never appends to an
            // earlier one.
            _languageListScrollView.ClearCells();
            _uiData.languageInfoListLoopData.Clear();

            for (int i = 0; i < _uiData.languageInfoList.Count; i++)
            {
                if (MMSingleton<LocalizationHelper>.Instance.CurLanguage == _uiData.languageInfoList[i].language)
                {
                    _selectedIndex = i;
                    _uiData.languageInfoList[i].isSelected = true;

                }
                _uiData.languageInfoList[i].index = i;
                _uiData.languageInfoListLoopData.Add(new UILanguageItemLoopData(_uiData.languageInfoList[i]));
            }

            _languageListScrollView.PrepareData(_uiData.languageInfoListLoopData.ToArray());
            _languageListScrollView.SetDataHandler(DataHandler);
            _languageListScrollView.RefillCells();
            // Scrolling turns on only past five rows; with the two entries built here it stays
            // off.
            _languageListScrollView.vertical = _uiData.languageInfoListLoopData.Count > 5;

        }

        void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            // One shared binder is re-pointed at each cell: ReloadContent binds its fields to the
            // cell, then events and display are set from that cell's data.
            UILanguageItem.Instance.ReloadContent(trans);
            UILanguageItem.Instance.InitButtonEvents(data,index);
            UILanguageItem.Instance.Refresh(data[index]);
        }

        //刷新语言列表
        private void RefreshLanguageInfoList(int index)
        {
            // Clears the old highlight before setting the new one, then redraws visible cells from
            // the updated entries.
            _uiData.languageInfoList[_selectedIndex].isSelected = false;
            _uiData.languageInfoList[index].isSelected = true;
            _selectedIndex = index;
            _languageListScrollView.RefreshCells();

        }


        private List<UILanguageItemData> GetLanguageListData()
        {
            // Only CN and TW are offered, in that order, so their indices are 0 and 1.
            List<UILanguageItemData> listData = new List<UILanguageItemData>();
            UILanguageItemData CNData = new UILanguageItemData();
            CNData.language = Language.CN;
            UILanguageItemData TWData = new UILanguageItemData();
            TWData.language = Language.TW;
            listData.Add(CNData);
            listData.Add(TWData);
            return listData;
        }
    }
}
