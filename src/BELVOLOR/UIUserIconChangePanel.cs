/*
 * Runs the panel where the player picks a new head icon from the icons User.Me lists and sends the
 * choice to the game server. RefreshIconChangeUI performs one-time setup on its first call, then
 * rebuilds the icon grid with the first icon preselected. Icon clicks arrive as UI2UI message 26
 * carrying a grid index and icon id; the panel moves the highlight and remembers the id, which the
 * change button sends along with the player's current frame and badge values. The close button
 * swaps back to the sibling UserInfoPanel.
 */
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UserIconEventArgs : MMMessageEventArgs
    {
        public int iconId;
        public int iconIndex;
        /// <summary>
        /// Argument order is index then id, the reverse of the field declarations.
        /// </summary>
        public UserIconEventArgs(int msgId, int index,int id)
            : base(msgId, "UI2UI")
        {
         iconId = id;
         iconIndex = index;
        }
    }
    public class UIUserIconChangePanel : DecorateMono
    {
        private GameObject _closeBtn;
        private GameObject _changeBtn;
        private Transform _content;
        private LoopVerticalScrollRect _userIconScrollRect;
        private GameObject _UserInfoPanel;

        public List<UIUserIconLoopData> _userIconLoopData = new List<UIUserIconLoopData>();
        private Dictionary<int, string> _usericonPathDic = new Dictionary<int, string>();

        private bool _isInit;

        /// <summary>
        /// Grid position of the highlighted icon and the id the change button will send; both are
        /// set to the first icon on each rebuild that has any icons.
        /// </summary>
        int _iconIndex;
        int _iconId;
        /// <summary>
        /// Runs once, guarded by _isInit; it adds the message listener, which only
        /// RemoveEventListener takes away.
        /// </summary>
        private void Init()
        {
            LoadContent();
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
            UIEventListener.Get(_closeBtn).OnClick = (go, eventData) =>
            {
                _UserInfoPanel.SetActive(true);
                gameObject.SetActive(false);
            };
            UIEventListener.Get(_changeBtn).OnClick = (go, eventData) =>
            {
                // Only the head icon changes; frame and badge fields are copied from the player's
                // current display data.
                PersonalDisplayData data = new PersonalDisplayData();
                data.HeadIconId = _iconId;
                data.HeadFrameId = User.Me.MyPDData.HeadFrameId;
                data.PrivilegeBadgeId = User.Me.MyPDData.PrivilegeBadgeId;
                data.PrivilegeBadgeLevel = User.Me.MyPDData.PrivilegeBadgeLevel;
                CS2GSHandler.ReqGetSetUserIcon(data);
            };
            _isInit = true;
        }
        private void LoadContent()
        {
            _closeBtn = UIUtil.FindComponent<Transform>(transform, "closeButton").gameObject;
            _changeBtn = UIUtil.FindComponent<Transform>(transform, "changeButton").gameObject;
            _userIconScrollRect = UIUtil.FindComponent<LoopVerticalScrollRect>(transform, "contentBg/userIconScrollRect");
            _content = UIUtil.FindComponent<Transform>(transform, "contentBg/userIconScrollRect/Viewport/Content");
            // UserInfoPanel is looked up under this panel's parent, so the panel must sit beside
            // it.
            _UserInfoPanel = UIUtil.FindComponent<Transform>(transform.parent.transform, "UserInfoPanel").gameObject;

            _userIconScrollRect.prefabSource = new LoopScrollPrefabSource() { prefabName = "Assets/Contents/Prefab/UIWindowPrefab/UserInfoPopup/userIcon.prefab", poolSize = 30};
        }

        public void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
        }

        private void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
        {
            int ntype = e.MsgId;
            switch (ntype)
            {
                case 26:
                    var infoArgs = e as UserIconEventArgs;
                    RefreshUserIconScrollRect(infoArgs.iconIndex);
                    _iconId = infoArgs.iconId;
                    break;
            }
        }

        public void RefreshIconChangeUI()
        {
            if (!_isInit)
            {
                Init();
            }
            // The icon list is fetched anew on every refresh, so the grid reflects the latest set.
            _usericonPathDic = User.Me.GetIconPathDic();
            CreatUserIcon();
        }
        private void RefreshUserIconScrollRect(int index)
        {
            // Clears the previous highlight before marking the new one, then redraws visible
            // cells.
            _userIconLoopData[_iconIndex].iconData.userSelectStatu = false;
            _userIconLoopData[index].iconData.userSelectStatu = true;

            _iconIndex = index;
            _userIconScrollRect.RefreshCells();
        }
        private void CreatUserIcon()
        {
            _userIconScrollRect.ClearCells();
            _userIconLoopData.Clear();
            int index = 0;
            foreach (var item in _usericonPathDic)
            {
                // Indices count the entries in the dictionary's enumeration order; the first one
                // enumerated is built as selected and becomes the default choice.
                UIUserIconLoopData data = new UIUserIconLoopData(item.Value, false, item.Key, index);
                if(index==0)
                {
                   data = new UIUserIconLoopData(item.Value, true, item.Key, index);
                   _iconIndex = index;
                   _iconId = item.Key ;
                }
                index++;
                _userIconLoopData.Add(data);
            }

            _userIconScrollRect.PrepareData(_userIconLoopData.ToArray());
            _userIconScrollRect.SetDataHandler(DataHandler);
            _userIconScrollRect.RefillCells();
            // Scrolling is enabled only with more than 25 icons.
            _userIconScrollRect.vertical = _userIconLoopData.Count > 25;

        }

        void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            UIUserIconItem.Intance.ReloadContent(trans);
            UIUserIconItem.Intance.InitButtonEvents(data, index);
            UIUserIconItem.Intance.Refresh(data[index]);
        }
    }
}
