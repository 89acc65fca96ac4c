/*
 * Shows a popup for the event on one adventure grid and sends the matching server request when the
 * player confirms. The caller opens it with a UIAdvEventData. Open stores that data and RefreshUI
 * fills the button label and description from the event looked up by the grid's EventId.
 * HandleEventConfirm picks a CS2GSHandler request from the grid type and passes GridIndex.
 * MoveGridEventArgs is a separate message type that carries a grid and its index on the "UI2UI"
 * channel.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// Argument for Open. GridInfo must be non-null, because RefreshUI and HandleEventConfirm read
    /// its EventId, Type and GridUId without a check.
    /// </summary>
    public class UIAdvEventData : UIBaseData
    {
        public int FloorGroupId;
        public int GridIndex;
        public AdvGridInfo GridInfo;
    }

    [UIWindow("AdventureWindow/AdvEventPopup")]
    public class UIAdvEventPopup : UIBaseWindow
    {
        GameObject _closeBtn;
        GameObject _cancelBtn;
        GameObject _openBtn;
        Text _openBtnText;
        Text _eventDes;

        UIAdvEventData _uiData;

        protected override void Init()
        {
            // Init uses the button fields that LoadContent fills, so LoadContent must already have
            // run. The close and cancel buttons do the same thing: they close this window and send
            // nothing.
            base.Init();

            UIEventListener.Get(_closeBtn).OnClick = (GameObject a, PointerEventData b) =>
            {
                DQWindowManager.Instance.CloseWindow<UIAdvEventPopup>();
            };

            UIEventListener.Get(_cancelBtn).OnClick = (GameObject a, PointerEventData b) =>
            {
                DQWindowManager.Instance.CloseWindow<UIAdvEventPopup>();
            };

            // Confirming only sends a request. The window stays open, so closing it is left to
            // whatever handles the reply.
            UIEventListener.Get(_openBtn).OnClick = HandleEventConfirm;

        }



        protected override void LoadContent()
        {
            _closeBtn = UIUtil.FindComponent<Transform>(this.transform, "Bg/closeButton").gameObject;
            _openBtn = UIUtil.FindComponent<Transform>(this.transform, "Bg/comfirmButton").gameObject;
            _openBtnText = UIUtil.FindComponent<Text>(this.transform, "Bg/comfirmButton/buttonText");
            _cancelBtn = UIUtil.FindComponent<Transform>(this.transform, "Bg/cancelButton").gameObject;
            _eventDes = UIUtil.FindComponent<Text>(this.transform, "Bg/content/des");
        }

        protected override void InitEventListener()
        {
            // Subscribes to the "Logic2UI" channel. RemoveEventListener unregisters the same
            // handler on the same channel, so the two calls must stay paired.
            HUSingleton<MMMessageSystem>.Instance.AddListener(this.HandleLogic2UIMessage, "Logic2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(this.HandleLogic2UIMessage, "Logic2UI");
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // The 'as' cast gives null for any other data type, and RefreshUI would then throw on
            // _uiData.GridInfo. Callers must pass a UIAdvEventData.
            _uiData = baseData as UIAdvEventData;
            RefreshUI();
        }

        private void RefreshUI()
        {
            AdvEventInfo advEvent = HUSingleton<AdventureDataManager>.Instance.GetAdvEvent(_uiData.GridInfo.EventId);
            // If no event is found, both texts keep whatever they showed before.
            if (advEvent != null)
            {
                _openBtnText.text = advEvent.LocalConBtnText;
                if (_uiData.GridInfo.Type == AdvGridType.消耗金币获得奖励)
                {
                    // Only this grid type puts a cost into the text. The cost comes from the
                    // reward map entry for this floor group and grid UId and replaces {0} in
                    // LocalMainText. For example, a cost of 50 turns "{0}" into "50".
                    int cost = HUSingleton<AdventureDataManager>.Instance.GetAdvRewardMapInfo(_uiData.FloorGroupId, _uiData.GridInfo.GridUId).Cost;
                    _eventDes.text = string.Format(advEvent.LocalMainText, cost);
                }
                else
                {
                    _eventDes.text = advEvent.LocalMainText;
                }
            }
           
        }

        void HandleEventConfirm(GameObject obj, PointerEventData eventData)
        {
            // The four common reward types share one confirm request. Each of the other handled
            // types has its own request. Every request is keyed by GridIndex, not by the grid's
            // UId.
            switch (_uiData.GridInfo.Type)
            {
                case AdvGridType.回复一定体力类:
                case AdvGridType.无条件获得奖励类:
                case AdvGridType.风险获得奖励:
                case AdvGridType.消耗金币获得奖励:
                    {
                        CS2GSHandler.ReqConfirmCommonEvent(_uiData.GridIndex);
                        break;
                    }
                    case AdvGridType.回复全部体力:
                    {
                        CS2GSHandler.ReqAdventureRestoreOpen(_uiData.GridIndex);
                        break;
                    }
                case AdvGridType.消灭整层怪物:
                    {
                        CS2GSHandler.ReqAdventureMonsterClearOpen(_uiData.GridIndex);
                        break;
                    }
                case AdvGridType.向下的传送门:
                    {
                        CS2GSHandler.ReqGotoNextAdvMap(_uiData.GridIndex);
                        break;
                    }
                case AdvGridType.显示向下的传送门:
                    {
                        CS2GSHandler.ReqAdventureCompassOpen(_uiData.GridIndex);
                        break;
                    }
                // Any other grid type sends nothing when confirmed.
                default:
                    break;
            }
        }

        void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            int id = e.MsgId;

        }
    }

    public class MoveGridEventArgs : MMMessageEventArgs
    {
        public AdvGridInfo GridInfo;
        public int GridIndex;

        /// <summary>
        /// Sent with message id 53 on "UI2UI", so listeners on that channel tell it apart by MsgId
        /// and then cast the args to this type.
        /// </summary>
        public MoveGridEventArgs(AdvGridInfo gInfo, int gridIndex) : base(53, "UI2UI")
        {
            GridIndex = gridIndex;
            GridInfo = gInfo;
        }
    }
}
