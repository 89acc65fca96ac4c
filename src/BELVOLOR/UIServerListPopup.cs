/*
 * Shows the server list popup, highlights the server the player is currently on, and offers a
 * confirm panel when another server is picked. Open takes the caller's UIServerListPopupData, and
 * RefreshUI hides the confirm panel, sorts the entries, renumbers them and fills a looping scroll
 * view. Row clicks come back as UI2UI message 75 carrying the row index and serverId; the handler
 * moves the highlight and either reports that the server is already in use or shows the confirm
 * panel for the chosen id.
 */
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class ServerInfoEventArgs : MMMessageEventArgs
    {
        public int selectedIndex;
        public int serverId;

        /// <summary>
        /// Always sent on the "UI2UI" channel that UIServerListPopup listens on.
        /// </summary>
        public ServerInfoEventArgs(int msgId, int selectedIndex,int serverId)
            : base(msgId, "UI2UI")
        {
            this.selectedIndex = selectedIndex;
            this.serverId = serverId;
        }
    }
    public class UIServerListPopupData : UIBaseData
    {
        public List<UIServerInfoItemData>   serverInfoList;

        /// <summary>
        /// Rebuilt from serverInfoList on every refresh, one wrapper per entry in the same order.
        /// </summary>
        public List<UIServerInfoItemLoopData> serverInfoListLoopData = new List<UIServerInfoItemLoopData>();
    }
    [UIWindowAttribute("UserInfoPopup/ServerListPopup", UIWindowType.Popup)]
    public class UIServerListPopup : UIBaseWindow
    {
        private GameObject _closeBtn;

        private LoopVerticalScrollRect _serverListScrollView;
        private UIUserServerConfirmPanel _serverChangeConfirmPanel;

        private UIServerListPopupData _serverListData;
        /// <summary>
        /// _selectedIndex follows the highlighted row while _curServerIdIndex keeps the row of the
        /// server currently logged into; both index the sorted list.
        /// </summary>
        private int _selectedIndex;

        private int _curServerId;
        private int _curServerIdIndex;
        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(_closeBtn).OnClick = (go, eventData) =>
            {
                DQWindowManager.Instance.CloseWindow<UIServerListPopup>();
            };
        }
        protected override void LoadContent()
        {
            _closeBtn = UIUtil.FindComponent<Transform>(transform, "ServerListPanel/closeButton").gameObject;

            _serverListScrollView = UIUtil.FindComponent<LoopVerticalScrollRect>(transform, "ServerListPanel/content/serverListScrollRect");
            _serverListScrollView.prefabSource = new LoopScrollPrefabSource() { poolSize = 10, prefabName = "Assets/Contents/Prefab/UIWindowPrefab/UserInfoPopup/serverInfoItem.prefab" };
            _serverChangeConfirmPanel = UIUtil.SetComponent<UIUserServerConfirmPanel>(transform, "ServerChangePanel");

        }

        private void RefreshUI()
        {
            _serverChangeConfirmPanel.gameObject.SetActive(false);
            CreateServerInfoList();
        }

        private void CreateServerInfoList()
        {
            _serverListScrollView.ClearCells();
            _serverListData.serverInfoListLoopData.Clear();
            // Sorting comes before numbering, so each entry's index is its position in the sorted
            // list; the click message relies on that to look the entry up again.
            _serverListData.serverInfoList.Sort(new UIServerInfoItemComparer());

            for (int i = 0; i < _serverListData.serverInfoList.Count; i++)
            {
                _serverListData.serverInfoList[i].index = i;
                // The current server id comes from the login blackboard's "DistrictInfo" entry and
                // is compared with each row.
                _curServerId = LS2CSHandler.BlackBoard.GetInfo<Login.ResLoginDistrict>("DistrictInfo").DistrictID;
                if (_curServerId == _serverListData.serverInfoList[i].serverId)
                {
                    _selectedIndex = i;
                    _curServerIdIndex = i;

                    _serverListData.serverInfoList[i].isSelected = true;
                }
                _serverListData.serverInfoListLoopData.Add(new UIServerInfoItemLoopData(_serverListData.serverInfoList[i]));
            }


            _serverListScrollView.PrepareData(_serverListData.serverInfoListLoopData.ToArray());
            _serverListScrollView.SetDataHandler(DataHandler);
            _serverListScrollView.RefillCells();
            // Scrolling is enabled only when there are more than seven rows.
            _serverListScrollView.vertical = _serverListData.serverInfoListLoopData.Count > 7;

        }

        void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            UIServerInfoItem.Instance.ReloadContent(trans);
            UIServerInfoItem.Instance.InitButtonEvents(data, index);
            UIServerInfoItem.Instance.Refresh(data[index]);
        }

        //刷新服务器列表
        private void RefreshServerInfoList(int index)
        {
            // Clears the old highlight, sets the new one and redraws visible cells from the shared
            // entries.
            _serverListData.serverInfoList[_selectedIndex].isSelected = false;
            _serverListData.serverInfoList[index].isSelected = true;
            _selectedIndex = index;
            _serverListScrollView.RefreshCells();
        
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
                case 75:
                    var infoArgs = eventArgs as ServerInfoEventArgs;
                    // The highlight moves even when the pick turns out to be the current server.
                    RefreshServerInfoList(infoArgs.selectedIndex);
                    if(_curServerIdIndex == infoArgs.selectedIndex)
                    {
                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_113"));
                        return;
                    }
                    _serverChangeConfirmPanel.gameObject.SetActive(true);
                    // The index from the message is the sorted position, so it looks up the same
                    // entry the row showed.
                    _serverChangeConfirmPanel.RefreshUI(_serverListData.serverInfoList[infoArgs.selectedIndex].serverId);
                    break;
            }

        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // The caller must pass UIServerListPopupData with serverInfoList set;
            // CreateServerInfoList sorts and renumbers that list in place.
            _serverListData = baseData as UIServerListPopupData;
            RefreshUI();
        }
    }
}
