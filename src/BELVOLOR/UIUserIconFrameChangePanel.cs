/*
 * Builds and drives a scrollable list of head frames for the user to pick from, next to the user
 * info panel. RefreshUI runs Init once, which finds the child objects, subscribes to the "UI2UI"
 * channel and wires the close and change buttons. RefreshUI then rebuilds one row per configured
 * frame, flags each row by whether the user owns it, sorts the rows, selects the first one and
 * fills the loop scroll rect. A message with id 83 on that channel carries a row's data, and the
 * panel then moves the selection flag and redraws the cells and the description. The change button
 * sends the selected frame to the server only when the user owns it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    public class UIUserIconFrameChangePanel : DecorateMono
    {
        private GameObject _closeBtn;
        private GameObject _changeBtn;

        private LoopVerticalScrollRect _userIconScrollRect;
        private Transform _content;
        private Text _selectedFrameDes;
        private GameObject _UserInfoPanel;//UIUserInfoPopWindow的UserInfoPanel

        /// <summary>
        /// Row data handed to the scroll rect; positions in this list match the iconFrameIndex
        /// values set in CreatUserFrame, and RefreshUserIconScrollRect indexes it by those values.
        /// </summary>
        public List<UIUserHeadFrameItemLoopData> _userIconFrameLoopData = new List<UIUserHeadFrameItemLoopData> ();
        /// <summary>
        /// Per-frame data rebuilt by RefreshUI and then sorted in place by CreatUserFrame.
        /// </summary>
        private List<UIUserHeadFrameItemData> _headDataList = new List<UIUserHeadFrameItemData> ();
        /// <summary>
        /// Current selection; starts as an empty placeholder and is replaced by the first sorted
        /// row in CreatUserFrame, so its iconFrameIndex always points at the row to deselect next.
        /// </summary>
        private UIUserHeadFrameItemData _selectedFHeadFrameData = new UIUserHeadFrameItemData ();
        /// <summary>
        /// Guards Init so the listener and click handlers are attached only once, however many
        /// times RefreshUI is called.
        /// </summary>
        private bool _isInit = false;

        private void Init()
        {
            // LoadContent must run first because the click wiring below needs _closeBtn and
            // _changeBtn.
            LoadContent();

            MMMessageSystem messageSys = HUSingleton<MMMessageSystem>.Instance;
            //监听UI2UI消息
            messageSys.AddListener(HandleUI2UIMessage, "UI2UI");
            UIEventListener.Get(_closeBtn).OnClick = delegate
            {
                // Closing swaps back to the info panel instead of closing the whole window.
                this.gameObject.SetActive(false);
                _UserInfoPanel.SetActive(true);
            };

            UIEventListener.Get(_changeBtn).OnClick = delegate
            {
                // Frames the user does not own only show a localized short message; no request is
                // sent.
                if(_selectedFHeadFrameData.isUserFrame == true)
                {
                    // Head icon and badge values are resent from the current display data, so only
                    // HeadFrameId differs from what the user already has.
                    CS2GSHandler.ReqGetSetUserIcon(new PersonalDisplayData()
                    {
                        HeadIconId = User.Me.MyPDData.HeadIconId, 
                        HeadFrameId = _selectedFHeadFrameData.iconFrameId,
                        PrivilegeBadgeId = User.Me.MyPDData.PrivilegeBadgeId,
                        PrivilegeBadgeLevel = User.Me.MyPDData.PrivilegeBadgeLevel,
                    });
                }
                else
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_173"));
                }
            };

            _isInit = true;
        }

        /// <summary>
        /// Finds children by fixed paths; _UserInfoPanel is looked up under the parent transform,
        /// so this panel must sit beside UserInfoPanel in the hierarchy.
        /// </summary>
        private void LoadContent() {
            _closeBtn = UIUtil.FindComponent<Transform>(transform, "closeButton").gameObject;
            _changeBtn = UIUtil.FindComponent<Transform>(transform, "changeButton").gameObject;
            _userIconScrollRect = UIUtil.FindComponent<LoopVerticalScrollRect>(transform, "contentBg/userIconScrollRect");
            _content = UIUtil.FindComponent<Transform>(transform, "contentBg/userIconScrollRect/Viewport/Content");
            _selectedFrameDes = UIUtil.FindComponent<Text> (transform, "contentBg/selectedFrameDes");
            _UserInfoPanel = UIUtil.FindComponent<Transform>(this.transform.parent.transform, "UserInfoPanel").gameObject;

            // Sets the item prefab the loop scroll rect instantiates and how many instances it
            // pools.
            _userIconScrollRect.prefabSource = new LoopScrollPrefabSource
            {
                prefabName = "Assets/Contents/Prefab/UIWindowPrefab/UserInfoPopup/frameItem.prefab",
                poolSize = 30
            };

        }


        /// <summary>
        /// 刷新界面(需要解析表格数据)
        /// </summary>
        public void RefreshUI()
        {
            if(_isInit == false)
            {
                Init();
            }
            // A frame counts as owned when its id is in the user's available list; every
            // configured frame gets a row, owned or not.
            List<int> iconIdList = User.Me.AvailableFrameIds;
            List<int> allIconList = HUSingleton<CommonConfig>.Instance.GetAllHeadFrameIdList();
            _headDataList.Clear();
            for (int i = 0;  i < allIconList.Count; ++i)
            {
                UIUserHeadFrameItemData data = new UIUserHeadFrameItemData();
                data.iconFrameId = allIconList[i];
                data.isUserFrame = iconIdList.Contains(allIconList[i]);
                // All rows start unselected here; CreatUserFrame marks the first sorted row.
                data.userSelectStatu = false;
                _headDataList.Add(data);
            }

            // CreatUserFrame must run before RefreshFrameDes, because it sets the selection whose
            // description is then shown.
            CreatUserFrame();
            RefreshFrameDes();

        }

        /// <summary>
        /// 去掉监听
        /// </summary>
        public void RemoveEventListener()
        {
            MMMessageSystem messageSys = HUSingleton<MMMessageSystem>.Instance;
            //移除UI2UI消息监听
            messageSys.RemoveListener(HandleUI2UIMessage, "UI2UI");
        }

        /// <summary>
        /// 接受UI消息
        /// </summary>
        void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
        {
            int msgID = e.MsgId;
            switch (msgID)
            {
                // Only id 83 is handled, and the args must be a UserIconFrameEventArgs for the
                // cast to yield data.
                case 83:{
                
                    UIUserHeadFrameItemData data = (e as UserIconFrameEventArgs).iconData;
                    // Uses the index stored in the row data, which CreatUserFrame set to the row's
                    // position in the sorted list.
                    RefreshUserIconScrollRect(data.iconFrameIndex);
                    RefreshFrameDes();
                    break;
                }

                default:
                    break;
            }
        }

        /// <summary>
        /// 刷新UserIconScrollRect
        /// </summary>
        /// <param name="index"></param>
        private void RefreshUserIconScrollRect(int index)
        {
            //先去除上个选择状颜色
            _userIconFrameLoopData[_selectedFHeadFrameData.iconFrameIndex].iconData.userSelectStatu = false; 
            //再给当前选择状添加状
            _userIconFrameLoopData[index].iconData.userSelectStatu = true;
            // Example: selection at row 0, message for row 5: row 0 flag goes false, row 5 flag
            // goes true, and row 5's data becomes the selection.
            _selectedFHeadFrameData = _userIconFrameLoopData[index].iconData;
            _userIconScrollRect.RefreshCells(); 
        }


        /// <summary>
        /// 刷新头像框描述
        /// </summary>
        private void RefreshFrameDes()
        {
            // Shows the configured LocalGainPath text of the selected frame id.
            _selectedFrameDes.text =  HUSingleton<CommonConfig>.Instance.GetHeadFrameInfo(_selectedFHeadFrameData.iconFrameId).LocalGainPath;
        }


        /// <summary>
        /// 生成头像
        /// </summary>
        private void CreatUserFrame()
        {
            // Both the cells and the loop data are cleared, so repeated RefreshUI calls don't pile
            // up rows.
            _userIconScrollRect.ClearCells();
            _userIconFrameLoopData.Clear();

            //按照玩家的拥有于没拥有的情况以及IconID来进行排序
            _headDataList.Sort(new HeadFrameCompare());


            int index = 0;
            foreach (var iconData in _headDataList)
            {
                //记录图标所在的Index
                iconData.iconFrameIndex = index;
                UIUserHeadFrameItemLoopData loopData = new UIUserHeadFrameItemLoopData(iconData);
                // The first sorted row is preselected: its flag is set, a new loop data object is
                // built from it and it becomes the current selection.
                if (index == 0)
                {
                    iconData.userSelectStatu = true;
                    loopData = new UIUserHeadFrameItemLoopData(iconData);
                    _selectedFHeadFrameData = iconData;
                }
                index++;
                _userIconFrameLoopData.Add(loopData);
            }
            // The data goes to the scroll rect as an array, then the handler is set and the cells
            // are refilled from the first row.
            _userIconScrollRect.PrepareData(_userIconFrameLoopData.ToArray());
            _userIconScrollRect.SetDataHandler(DataHandler);
            _userIconScrollRect.RefillCells(0);
            // Vertical scrolling is on only above 20 rows: 20 frames stay fixed, 21 scroll.
            _userIconScrollRect.vertical = _userIconFrameLoopData.Count > 20;
        }

        /// <summary>
        /// 数据处理
        /// </summary>
        /// <param name="trans">循环列表Item游戏物件的Transform</param>
        /// <param name="data">当前循环物件的数据</param>
        /// <param name="index">当前循环物件的列表序号</param>
        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            // One shared item instance is rebound to each cell's transform before its buttons and
            // visuals are set, so these three calls must keep this order.
            UIUserHeadFrameItem.Intance.ReloadContent(trans);
            UIUserHeadFrameItem.Intance.InitButtonEvents(data, index);
            UIUserHeadFrameItem.Intance.Refresh(data[index]);
        }

    }


}
