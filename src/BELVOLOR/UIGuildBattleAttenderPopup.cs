/*
 * Shows a popup where guild members are picked for a guild battle, up to a cap, and the selection
 * is sent. Open takes a GuildBattleAttenderPopupData, and RefreshUI rebuilds the loop entries from
 * MemberList and fills the scroll through DataHandler. Clicking a row sends CHOOSE_BATTLE_MEMBER
 * on "UI2UI". HandleUI2UIMessage toggles that member's id in selectedID and its IsSelect flag,
 * keeping the count at or below MaxCount. The upload button sends selectedID to the server as it
 * stands.
 */
using System.Collections.Generic;
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine.EventSystems;
using UnityEngine;
using UnityEngine.UI;
using Logger = MMLib.MMLogger;

namespace BELVOLOR
{
    /// <summary>
    /// MemberList is the source, loopDataList is rebuilt from it on each refresh, selectedID holds
    /// the chosen member ids, and MaxCount caps how many may be chosen.
    /// </summary>
    public class GuildBattleAttenderPopupData : UIBaseData
    {
        public List<GuildBattleMemberData> MemberList = new List<GuildBattleMemberData>();
        public List<GuildBattleMemberLineLoopData> loopDataList = new List<GuildBattleMemberLineLoopData>();
        public List<string> selectedID = new List<string>();
        public int MaxCount;
    }

    [UIWindow("GuildBattleWindow/GuildBattleAttenderPopup", UIWindowType.Popup, 900, false)]
    public class UIGuildBattleAttenderPopup : UIBaseWindow
    {
        private GameObject _closeButton;
        private LoopScrollRect _memberScroll;
        private Text _memberCountLabel;
        private Image _checkUpButton;

        private GuildBattleAttenderPopupData _uidata;
        
        #region Logic And Message Handler

        protected override void LoadContent()
        {
            _closeButton = UIUtil.FindComponent<Transform>(transform, "bg/closeButton").gameObject;
            _memberScroll = UIUtil.FindComponent<LoopScrollRect>(transform, "bg/content/memberScroll");
            _memberCountLabel = UIUtil.FindComponent<Text>(transform, "bg/memberCountLabel");
            _checkUpButton = UIUtil.FindComponent<Image>(transform, "bg/uploadButton");
        }

        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(_closeButton.gameObject).OnClick = On_closeButton_Click;
            // The current selectedID list is what gets sent, with no check on how many ids it
            // holds.
            UIEventListener.Get(_checkUpButton.gameObject).OnClick = delegate(GameObject a, PointerEventData b)
            {
                CS2GSHandler.ReqUpdateGuildBattleMemberList(_uidata.selectedID);
            };
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // The cast gives null for any other data type, and RefreshUI would then fail on its
            // first line.
            _uidata = baseData as GuildBattleAttenderPopupData;
            RefreshUI();
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, null);
        }

        public void RefreshUI()
        {
            // The label reads chosen over cap, for example "3/5".
            _memberCountLabel.text = string.Format("{0}/{1}", _uidata.selectedID.Count, _uidata.MaxCount);
            _memberScroll.ClearCells();
            // The loop entries are cleared before rebuilding, so calling RefreshUI again does not
            // duplicate rows.
            _uidata.loopDataList.Clear();
            foreach (var item in _uidata.MemberList)
            {
                _uidata.loopDataList.Add(new GuildBattleMemberLineLoopData(item));
            }

            // The data and the handler are set before RefillCells(0) asks for rows from the first
            // index.
            _memberScroll.PrepareData(_uidata.loopDataList.ToArray());
            _memberScroll.SetDataHandler(DataHandler);
            _memberScroll.RefillCells(0);
            // Scrolling is turned on only when there are more than 6 members, for example on for 7
            // and off for 6.
            _memberScroll.vertical = _uidata.loopDataList.Count > 6;
        }
        
        void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            // ReloadContent must come first, since the shared row instance works on whichever
            // controls were bound last.
            GuildBattleMemberLinePrefabUI.Instance.ReloadContent(trans);
            GuildBattleMemberLinePrefabUI.Instance.InitButtonEvents(data, index);
            GuildBattleMemberLinePrefabUI.Instance.Refresh(data[index]);
        }
        /// <summary>
        /// The listeners are tied to the window's lifetime through these paired add and remove
        /// overrides.
        /// </summary>
        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(this.HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(this.HandleLogic2UIMessage, "Logic2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(this.HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(this.HandleLogic2UIMessage, "Logic2UI");
        }

        #endregion
        
        #region 控件事件

        private void On_closeButton_Click(GameObject obj, PointerEventData eventData)
        { 
            DQWindowManager.Instance.CloseWindow<UIGuildBattleAttenderPopup>();
        }

        #endregion

        #region 消息处理

        // 处理UI消息
        private void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
        {
            switch (e.MsgId)
            {
                case MessageID.CHOOSE_BATTLE_MEMBER:
                    var ee = e as ChooseBattleMemberEventArgs;
                    string id = ee.MemberID;
                    // The entry is looked up by member id so that its IsSelect flag can be changed
                    // to match selectedID.
                    var UIdata = _uidata.loopDataList.Find(t => t.memberData.MemberID == id);
                    // A chosen id is removed. A new id is added only while under the cap: with
                    // MaxCount 5 and 5 chosen, a sixth click returns early and leaves the label
                    // and cells unchanged.
                    if (_uidata.selectedID.Contains(id))
                    {
                        _uidata.selectedID.Remove(id);
                        UIdata.memberData.IsSelect = false;
                    }
                    else
                    {
                        if (_uidata.selectedID.Count >= _uidata.MaxCount)
                            return;
                        _uidata.selectedID.Add(id);
                        UIdata.memberData.IsSelect = true;
                    }

                    _memberCountLabel.text = string.Format("{0}/{1}", _uidata.selectedID.Count, _uidata.MaxCount);
                    // RefreshCells redraws the rows so they show the changed IsSelect flags.
                    _memberScroll.RefreshCells();
                    break;
            }
        }

        // 处理逻辑消息
        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
        { 
            switch (e.MsgId)
            {
            }
        }

        #endregion
    }
}
