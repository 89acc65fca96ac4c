/*
 * Popup window listing privilege badges in a fixed set of item cells, with a detail panel for the
 * selected badge. Open fills the cells from all badge definitions and the user's badge records,
 * then marks the badge named in the open data as selected and shows its detail. A cell's icon
 * click comes back as a UI-to-UI message that changes the selection, and a logic-to-UI message
 * refills the cells. The open data object doubles as the store of the current selection.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;

namespace BELVOLOR
{
    [UIWindow("PrivilegeBadgePopup/PrivilegeBadgePopup", UIWindowType.Popup, -900, false)]
    public class UIPrivilegeBadgePopup : UIBaseWindow
    {
        private GameObject _closeBtn;
        private GameObject _helpBtn;
        private UIPrivilegeBadgeItemPrefab[] _pbItemArray;
        private UIPrivilegeBadgeItemDetail _pbDetail;

        private UIPrivilegeBadgePoupupData _uiData;
        /// <summary>
        /// Handlers use _closeBtn and _helpBtn, which LoadContent looks up, so LoadContent has to
        /// have run before this.
        /// </summary>
        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(_closeBtn).OnClick = (obj, arg2) =>
            {
                DQWindowManager.Instance.CloseWindow<UIPrivilegeBadgePopup>();
            };
            UIEventListener.Get(_helpBtn).OnClick = (obj, arg2) =>
            {
                var msgData = new MessageBoxPopupData()
                {
                    MessageType = MessageBoxType.白框提示板适配高度,
                    Content = LocalizationHelper.FormatString("Local_CS_Hypnus_94"),
                };
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(msgData);
            };
        }

        protected override void LoadContent()
        {
            _closeBtn = UIUtil.FindComponent<Transform>(transform, "bg/closeBtn").gameObject;
            _helpBtn = UIUtil.FindComponent<Transform>(transform, "bg/helpBtn").gameObject;
            // One cell component per child under the content background; the number of cells caps
            // how many badges can show.
            _pbItemArray = UIUtil.SetComponentsInChildren<UIPrivilegeBadgeItemPrefab>(transform,"bg/pbContentBg");
            _pbDetail = UIUtil.SetComponent<UIPrivilegeBadgeItemDetail>(transform, "bg/pbDetailBg");
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData = baseData as UIPrivilegeBadgePoupupData;
            RefreshPbList();
            // Expects UIPrivilegeBadgePoupupData with a badge set, since the detail lookup reads
            // that badge's id.
            CheckPrivilegeBadge(_uiData.CheckPbInfo);
            GetComponent<UITweenAnimationController>().PlayTweenAnimation(1);
        }

        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessages, EnumMessageSystemTarget.UI2UI);
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessages, EnumMessageSystemTarget.Logic2UI);
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessages, EnumMessageSystemTarget.UI2UI);
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessages, EnumMessageSystemTarget.Logic2UI);
        }

        #region UI生成

        private void RefreshPbList()
        {
            var allPbInfo = HUSingleton<PrivilegeCenter>.Instance.GetAllPbInfos();
            var userPbInfo = User.Me.UserPrivilegeBadgeData;
            // Stops at the shorter of cells and badge definitions; a badge the user has no record
            // for leaves its cell unrefreshed.
            for (int i = 0; i < _pbItemArray.Length && i < allPbInfo.Count; i++)
            {
                var pbInfo = allPbInfo[i];
                var userData = userPbInfo.Find(t => t.PbId == pbInfo.PbId);
                if (userData != null)
                {
                    _pbItemArray[i].RefreshPbUI(allPbInfo[i], userData.PbLevel, userData.PbExpValue);
                }
            }
        }

        private void RefreshPbDetail(PrivilegeBadgeInfo pbInfo)
        {
            var userPbInfo = User.Me.UserPrivilegeBadgeData.Find(t => t.PbId == pbInfo.PbId);
            // Detail opens on the last reached item: level 3 gives index 2, while level 0 gives
            // index 0.
            var selectIndex = userPbInfo.PbLevel == 0 ? 0 : userPbInfo.PbLevel - 1;
            _pbDetail.RefreshPbDetail(pbInfo, userPbInfo.PbLevel, selectIndex);
        }
        #endregion

        #region Message

        private void HandleUI2UIMessages(object sender, MMMessageEventArgs e)
        {
            switch (e.MsgId)
            {
                case (int)EventType.UIPrivilegeBadgePoupupData:
                    var pbInfo = (e as CheckPbItemEventArgs).CheckPbInfo;
                    // Clicking the badge already selected does nothing; a new one is stored in the
                    // open data so later clicks compare against it.
                    if (pbInfo != _uiData.CheckPbInfo)
                    {
                        _uiData.CheckPbInfo = pbInfo;
                        CheckPrivilegeBadge(pbInfo);
                    }
                    break;
                default:
                    break;
            }
        }

        private void HandleLogic2UIMessages(object sender, MMMessageEventArgs e)
        {
            switch (e.MsgId)
            {
                case (int)EventType.UpdatePrivilegeBadgePopupList:
                    RefreshPbList();
                    break;
            }
        }

        private void CheckPrivilegeBadge(PrivilegeBadgeInfo pbInfo)
        {
            // Every cell is told the new selection so only the matching cell gets the selected
            // background.
            for (int i = 0; i < _pbItemArray.Length; i++)
            {
                _pbItemArray[i].RefreshSelectionStatus(pbInfo);
            }
            RefreshPbDetail(pbInfo);
        }

        #endregion
    }
}
