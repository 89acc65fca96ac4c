/*
 * Runs the popup for swapping the equipment in one slot of a hero. Open stores the window data and
 * draws three things: the worn equipment, the equipment picked for comparison, and a loop list of
 * available equipment. After the open tween it casts message 0 on the "Tutorial" channel. UI2UI
 * message 3 sets the picked equipment and shows it. Logic2UI message 7 refetches the worn and
 * available equipment and closes the window, while message 8 refetches them and redraws while
 * staying open. Both handlers change the window data in place.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    [UIWindow(path = "EquipReplaceWindow/EquipReplaceWindow", type = UIWindowType.Popup, isResident = false)]
    public class UIEquipReplaceWindow : UIBaseWindow
    {
        //UI references
        private Transform _equipScrollView;
        private Image _noEquip;
        private Image _closeButton;

        private EquipInfoItemPrefabUI _currentEquip;
        private EquipInfoItemPrefabUI _newEquip;

        /// <summary>
        /// Changed in place by the message handlers and returned by TutoGetWindowData, so its
        /// holders see the updates.
        /// </summary>
        private UIEquipReplaceWindowData _windowData;

        protected override void LoadContent()
        {
            _equipScrollView = UIUtil.FindComponent<Transform>(transform, "bg/scrollBg/equipScrollView");
            _noEquip = UIUtil.FindComponent<Image>(transform, "bg/scrollBg/noEquip");
            _closeButton = UIUtil.FindComponent<Image>(transform, "bg/closeButton");

            _currentEquip = UIUtil.SetComponent<EquipInfoItemPrefabUI>(transform, "bg/originEquip");
            _newEquip = UIUtil.SetComponent<EquipInfoItemPrefabUI>(transform, "bg/selectedEquip");
        }

        protected override void Init()
        {
            base.Init();

            RegisterButtonEvents();
        }

        private void RegisterButtonEvents()
        {
            // Closing goes through DQWindowManager rather than only hiding the object.
            UIEventListener.Get(_closeButton.gameObject).OnClick = (go, eventdata) =>
            {
                DQWindowManager.Instance.CloseWindow<UIEquipReplaceWindow>();
            };
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _windowData = baseData as UIEquipReplaceWindowData;
            RefreshWindowUI();
            // The callback runs after the open tween finishes and then raises message 0 on the
            // "Tutorial" channel.
            this.gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, delegate
            {
                MMMessageSystem.Instance.CastEvent(0, "Tutorial");
            });
        }

        private void RefreshWindowUI()
        {
            _noEquip.gameObject.SetActive(false);
            // Only toggles the empty image; the scroll is still prepared with zero items.
            if (_windowData.AvailableEquipList.Count == 0)
            {
                _noEquip.gameObject.SetActive(true);
            }

            // The origin slot is hidden when the hero wears nothing of this type.
            if (_windowData.OriginEquip != null)
            {
                _currentEquip.gameObject.SetActive(true);
                _currentEquip.RefreshUI(_windowData.OriginEquip, _windowData.HeroOwner);
            }
            else
            {
                _currentEquip.gameObject.SetActive(false);
            }

            if (_windowData.ChosenEquip == null)
            {
                _newEquip.gameObject.SetActive(false);
            }
            else
            {
                _newEquip.gameObject.SetActive(true);
                _newEquip.RefreshUI(_windowData.ChosenEquip, _windowData.HeroOwner);
            }
            RefreshEquipScroll();
        }

        private void RefreshEquipScroll()
        {
            // One loop entry per available equipment, in list order.
            EquipReplaceItemLoopData[] array = new EquipReplaceItemLoopData[_windowData.AvailableEquipList.Count];
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = new EquipReplaceItemLoopData(_windowData.AvailableEquipList[i]);
            }
            _equipScrollView.GetComponent<LoopVerticalScrollRect>().PrepareData(array);
            _equipScrollView.GetComponent<LoopVerticalScrollRect>().SetDataHandler(DataHandler);
            _equipScrollView.GetComponent<LoopVerticalScrollRect>().RefillCells();
        }

        /// <summary>
        /// Called by the scroll for each cell it fills; the shared item instance is rebound to that
        /// cell first.
        /// </summary>
        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            EquipReplaceItemPrefabUI.Instance.ReloadContent(trans);
            EquipReplaceItemPrefabUI.Instance.InitButtonEvents(data, index);
            EquipReplaceItemPrefabUI.Instance.Refresh(data[index]);
        }

        protected override void InitEventListener()
        {
            MMMessageSystem.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
            MMMessageSystem.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
        }

        /// <summary>
        /// Uses the same delegates and channels as InitEventListener, so both handlers are detached
        /// together.
        /// </summary>
        protected override void RemoveEventListener()
        {
            MMMessageSystem.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
            MMMessageSystem.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
        }

        private void HandleUI2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            int msgId = eventArgs.MsgId;
            if (msgId == 3)
            {
                // Message 3 is treated as a ShowEquipReplaceTipEventArgs carrying the equipment
                // picked in the list.
                ShowEquipReplaceTipEventArgs showEquipReplaceTipEventArgs = (eventArgs as ShowEquipReplaceTipEventArgs);
                _windowData.ChosenEquip = showEquipReplaceTipEventArgs.EquipData;
                OpenTipPart();
            }
        }

        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            int msgId = eventArgs.MsgId;
            if (msgId == 7)
            {
                // The message can arrive while no window data is set, so it is dropped.
                if (_windowData == null)
                {
                    return;
                }
                // The previously worn item becomes ChosenEquip, the worn item is read again from
                // the hero, and available means equipment of this type with no owner.
                _windowData.ChosenEquip = _windowData.OriginEquip;
                _windowData.OriginEquip = _windowData.HeroOwner.GetWearedEquip(_windowData.EType);
                _windowData.AvailableEquipList = User.Me.GetEquips().FindAllInternal((EquipInfo t) => t.EquipTemplate.EquipType == _windowData.EType && t.HeroOwner == null);
                DQWindowManager.Instance.CloseWindow<UIEquipReplaceWindow>();
            }
            else if (msgId == 8)
            {
                if (_windowData == null)
                {
                    return;
                }
                // Same refetch as message 7, but the window stays open and redraws.
                _windowData.OriginEquip = _windowData.HeroOwner.GetWearedEquip(_windowData.EType);
                _windowData.AvailableEquipList = User.Me.GetEquips().FindAllInternal((EquipInfo t) => t.EquipTemplate.EquipType == _windowData.EType && t.HeroOwner == null);
                RefreshWindowUI();
            }
        }

        private void OpenTipPart()
        {
            // Both branches show the picked equipment; only when nothing of this type is worn does
            // it also cast Tutorial message 0.
            if (_windowData.OriginEquip == null)
            {
                _newEquip.gameObject.SetActive(true);
                _newEquip.RefreshUI(_windowData.ChosenEquip, _windowData.HeroOwner);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(0, "Tutorial");
            }
            else
            {
                _newEquip.gameObject.SetActive(true);
                _newEquip.RefreshUI(_windowData.ChosenEquip, _windowData.HeroOwner);
            }
        }

        /// <summary>
        /// Returns the live data object, so changes made through it affect this window.
        /// </summary>
        public UIEquipReplaceWindowData TutoGetWindowData()
        {
            return _windowData;
        }
    }
}
