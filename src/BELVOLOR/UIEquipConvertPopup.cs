/*
 * Runs the equipment conversion popup. Six type tags choose an equipment slot, a looping scroll
 * lists the convertible equipment for that slot, and an info bar shows the chosen entry with its
 * cost, suit bonus, time limit and a countdown to the next page refresh. EquipConvertPopupData is
 * the shared state. Tag clicks, row-selection messages and server messages all change it and then
 * call RefreshUI, along with RefreshScorll: a full refill when the list contents change, or a
 * plain redraw when only the selection or labels do. OnUpdate drives the countdown and asks the
 * server for a new page when it runs out.
 */
using MMLib;
using MMLib.UI;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    [UIWindow("EquipConvertPopup/EquipConvertPopup", UIWindowType.Popup)]
    public class UIEquipConvertPopup : UIBaseWindow
    {
        private GameObject _closeButton = null;
        private Text _ItemLabel = null;
        private Image _ItemIcon = null;
        private Image _helmetTag = null;
        private Image _weaponTag = null;
        private Image _armorTag = null;
        private Image _handTag = null;
        private Image _shoeTag = null;
        private Image _ringTag = null;
        private Text _CostItemLabel = null;
        private Image _CostItemIcon = null;
        private GameObject _convertButton = null;
        private Image _equipItem = null;
        private Image _frame = null;
        private Image _stars = null;
        private UISuitPanel _suitPlus = null;
        private Text _timeLimitLabel = null;
        private Text _nextRefreshTime = null;
        private LoopScrollRect _equipSroll = null;
        /// <summary>
        /// Built in LoadContent in the order helmet, weapon, armor, hand, shoe, ring.
        /// SetTagChosenState indexes it by the EquipType value minus one.
        /// </summary>
        List<Image> tagList = new List<Image>();
        private GameObject equipInfoBar = null;
        private GameObject currentItemBar = null;
        private GameObject costItemBar = null;
        private EquipConvertPopupData _windowData = null;
        /// <summary>
        /// Seconds accumulated since the last countdown tick in OnUpdate.
        /// </summary>
        float timeCount = 0;
        protected override void LoadContent()
        {
            _closeButton = UIUtil.FindComponent<Transform>(transform, "bg/closeButton").gameObject;
            _ItemLabel = UIUtil.FindComponent<Text>(transform, "bg/currentItemBar/ItemLabel");
            _ItemIcon = UIUtil.FindComponent<Image>(transform, "bg/currentItemBar/ItemIcon");
            _helmetTag = UIUtil.FindComponent<Image>(transform, "bg/tags/helmetTag");
            _weaponTag = UIUtil.FindComponent<Image>(transform, "bg/tags/weaponTag");
            _armorTag = UIUtil.FindComponent<Image>(transform, "bg/tags/armorTag");
            _handTag = UIUtil.FindComponent<Image>(transform, "bg/tags/handTag");
            _shoeTag = UIUtil.FindComponent<Image>(transform, "bg/tags/shoeTag");
            _ringTag = UIUtil.FindComponent<Image>(transform, "bg/tags/ringTag");
            _CostItemLabel = UIUtil.FindComponent<Text>(transform, "bg/costItemBar/ItemLabel");
            _CostItemIcon = UIUtil.FindComponent<Image>(transform, "bg/costItemBar/ItemIcon");
            _convertButton = UIUtil.FindComponent<Transform>(transform, "bg/convertButton").gameObject;
            _equipItem = UIUtil.FindComponent<Image>(transform, "bg/equipInfoBar/equipItem");
            _frame = UIUtil.FindComponent<Image>(transform, "bg/equipInfoBar/equipItem/frame");
            _stars = UIUtil.FindComponent<Image>(transform, "bg/equipInfoBar/equipItem/stars");
            _suitPlus = UIUtil.SetComponent<UISuitPanel>(transform, "bg/equipInfoBar/suitPlus");
            _timeLimitLabel = UIUtil.FindComponent<Text>(transform, "bg/equipInfoBar/timeLimitLabel");
            _nextRefreshTime = UIUtil.FindComponent<Text>(transform, "bg/equipInfoBar/nextRefreshTime");
            _equipSroll = UIUtil.FindComponent<LoopScrollRect>(transform, "bg/ScrollBg/equipSroll");
            equipInfoBar = UIUtil.FindComponent<Transform>(transform, "bg/equipInfoBar").gameObject;
            currentItemBar = UIUtil.FindComponent<Transform>(transform, "bg/currentItemBar").gameObject;
            costItemBar = UIUtil.FindComponent<Transform>(transform, "bg/costItemBar").gameObject;

            // Cleared first so that a repeated LoadContent does not append a second copy of the
            // six tags.
            tagList.Clear();
            tagList.Add(_helmetTag);
            tagList.Add(_weaponTag);
            tagList.Add(_armorTag);
            tagList.Add(_handTag);
            tagList.Add(_shoeTag);
            tagList.Add(_ringTag);
        }

        /// <summary>
        /// Resets every tag to the unselected sprite, then gives one tag the selected sprite. The
        /// index is (int)currentType - 1, so an EquipType with value 1 maps to the first entry
        /// (helmet), and a value of 0 or above 6 falls outside the list.
        /// </summary>
        void SetTagChosenState(EquipType currentType)
        {
            for (int i = 0; i < tagList.Count; i++)
            {
                tagList[i].sprite = UISpriteManager.Instance.GetSprite("Common", "1_8_4_1");
            }
            tagList[(int)currentType - 1].sprite = UISpriteManager.Instance.GetSprite("Common", "1_8_4_2");
        }

        /// <summary>
        /// The window data is cast before anything else because RefreshUI and RefreshScorll both
        /// read it. The list is then fully rebuilt before tween animation 1 plays.
        /// </summary>
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _windowData = baseData as EquipConvertPopupData;
            RefreshUI();
            RefreshScorll(true);
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1);
        }

        /// <summary>
        /// With no equipment chosen, only the tag highlight is updated and all three info bars are
        /// hidden. Otherwise the bars are shown and filled from the chosen convert entry.
        /// </summary>
        void RefreshUI()
        {
            SetTagChosenState(_windowData.currentSelectType);
            if (_windowData.currentConvertEquip == null)
            {
                currentItemBar.SetActive(false);
                costItemBar.SetActive(false);
                equipInfoBar.SetActive(false);
                return;
            }
            currentItemBar.SetActive(true);
            costItemBar.SetActive(true);
            equipInfoBar.SetActive(true);

            var tempType = EquipManager.Instance.GetEquipInfoTemplate(_windowData.currentConvertEquip.EquipID).EquipType;

            // Both item bars use the same icon, picked from the chosen equipment's type; the cost
            // bar copies it just below.
            _ItemIcon.sprite = UIUtil.GetEquipGemSpriteByEquip(tempType);
            // The current bar shows how many of the cost item the player holds; the cost bar shows
            // NeedItemNum, the amount the conversion needs.
            _ItemLabel.text = User.Me.GetItemNum(_windowData.currentConvertEquip.CostID).ToString();

            _CostItemIcon.sprite = _ItemIcon.sprite;
            _CostItemLabel.text = _windowData.currentConvertEquip.NeedItemNum.ToString();
            _equipItem.sprite = UISpriteManager.Instance.GetSpriteByPath(EquipManager.Instance.GetEquipInfoTemplate(_windowData.currentConvertEquip.EquipID).IconPath);
            _stars.sprite = UIUtil.GetStarLevelSprite(_windowData.currentConvertEquip.Star);
            _stars.transform.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, UIUtil.GetStarImageWidth(_windowData.currentConvertEquip.Star));
            _suitPlus.RefreshSuitUI(_windowData.currentConvertEquip.SuitID);
            _nextRefreshTime.text = LocalizationHelper.FormatString("Local_CS_JG_222", MMUIHelper.FormatSecDisplay(_windowData.RemainSecs));
            _timeLimitLabel.text = LocalizationHelper.FormatString("Local_CS_JG_221", _windowData.TimeLimit);
        }

        /// <summary>
        /// When needRefill is true, the loop data is rebuilt from EquipManager's convert entries
        /// for the selected type, the entry matching the current choice is marked chosen, and the
        /// cells are refilled. When it is false, only the existing cells are redrawn, which is
        /// enough after IsChosen flags or labels change.
        /// </summary>
        void RefreshScorll(bool needRefill)
        {
            var tempList = EquipManager.Instance.GetAllEquipConvertInfoByType(_windowData.currentSelectType);
            if (needRefill)
            {
                _equipSroll.ClearCells();
                _windowData.loopDatas = new List<ChooseConvertEquipItemLoopData>();
                for (int i = 0; i < tempList.Count; i++)
                {
                    _windowData.loopDatas.Add(new ChooseConvertEquipItemLoopData(EquipManager.Instance.GetEquipInfoTemplate(tempList[i].EquipID), _windowData.currentConvertEquip == null ? false : tempList[i].EquipID == _windowData.currentConvertEquip.EquipID));
                }
                // ToArray copies the list but keeps the same item objects, so IsChosen changes
                // made later through loopDatas show up on RefreshCells.
                _equipSroll.PrepareData(_windowData.loopDatas.ToArray());
                _equipSroll.SetDataHandler(this.DataHandler);

                _equipSroll.RefillCells();
            }
            else
            {
                _equipSroll.RefreshCells();
            }
        }

        /// <summary>
        /// Called for each visible cell. The single shared ChooseConvertEquipItemUI.Intance
        /// receives the cell's transform first, then the button events and the row's data, so these
        /// three calls must stay in this order.
        /// </summary>
        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            ChooseConvertEquipItemUI.Intance.ReloadContent(trans);
            ChooseConvertEquipItemUI.Intance.InitButtonEvents(data, index);
            ChooseConvertEquipItemUI.Intance.Refresh(data[index]);
        }

        /// <summary>
        /// A click on the tag of the already selected type does nothing. Any other tag switches the
        /// type, clears the current choice so RefreshUI hides the info bars, and rebuilds the list
        /// for the new type.
        /// </summary>
        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(_closeButton.gameObject).OnClick = On_closeButton_Click;
            UIEventListener.Get(_convertButton.gameObject).OnClick = On_convertButton_Click;

            UIEventListener.Get(_helmetTag.gameObject).OnClick = (obj, eventData) =>
            {
                if (_windowData.currentSelectType == EquipType.Helmet)
                {
                    return;
                }
                _windowData.currentSelectType = EquipType.Helmet;
                _windowData.currentConvertEquip = null;
                RefreshUI();
                RefreshScorll(true);
            };

            UIEventListener.Get(_armorTag.gameObject).OnClick = (obj, eventData) =>
            {
                if (_windowData.currentSelectType == EquipType.Armour)
                {
                    return;
                }
                _windowData.currentSelectType = EquipType.Armour;
                _windowData.currentConvertEquip = null;
                RefreshUI();
                RefreshScorll(true);
            };

            UIEventListener.Get(_handTag.gameObject).OnClick = (obj, eventData) =>
            {
                if (_windowData.currentSelectType == EquipType.Gloves)
                {
                    return;
                }
                _windowData.currentSelectType = EquipType.Gloves;
                _windowData.currentConvertEquip = null;
                RefreshUI();
                RefreshScorll(true);
            };

            UIEventListener.Get(_ringTag.gameObject).OnClick = (obj, eventData) =>
            {
                if (_windowData.currentSelectType == EquipType.Ring)
                {
                    return;
                }
                _windowData.currentSelectType = EquipType.Ring;
                _windowData.currentConvertEquip = null;
                RefreshUI();
                RefreshScorll(true);
            };

            UIEventListener.Get(_shoeTag.gameObject).OnClick = (obj, eventData) =>
            {
                if (_windowData.currentSelectType == EquipType.Boots)
                {
                    return;
                }
                _windowData.currentSelectType = EquipType.Boots;
                _windowData.currentConvertEquip = null;
                RefreshUI();
                RefreshScorll(true);
            };

            UIEventListener.Get(_weaponTag.gameObject).OnClick = (obj, eventData) =>
            {
                if (_windowData.currentSelectType == EquipType.Weapon)
                {
                    return;
                }
                _windowData.currentSelectType = EquipType.Weapon;
                _windowData.currentConvertEquip = null;
                RefreshUI();
                RefreshScorll(true);
            };
        }

        /// <summary>
        /// Subscribes to both message channels; RemoveEventListener must remove these same two
        /// handlers.
        /// </summary>
        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, EMMModuleUI.UI2UI);
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, EMMModuleUI.Logic2UI);
        }
        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, EMMModuleUI.UI2UI);
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, EMMModuleUI.Logic2UI);
        }

        /// <summary>
        /// Counts down the page refresh time once per elapsed second and updates its label. When
        /// the remaining seconds drop below zero, they are reset to 3 and new page data is
        /// requested. If no reply changes RemainSecs, the countdown runs 3, 2, 1, 0, -1 and the
        /// request repeats after four more ticks.
        /// </summary>
        public override void OnUpdate()
        {
            timeCount += Time.deltaTime;
            // timeCount is set to 0 on each tick rather than reduced by one, so each tick waits at
            // least one full second.
            if (timeCount > 1)
            {
                _windowData.RemainSecs--;
                timeCount = 0;
                _nextRefreshTime.text = LocalizationHelper.FormatString("Local_CS_JG_222", MMUIHelper.FormatSecDisplay(_windowData.RemainSecs));
            }
            if (_windowData.RemainSecs < 0)
            {
                _windowData.RemainSecs = 3;
                CS2GSHandler.ReqEquipConvertPageData();
            }
        }

        private void On_closeButton_Click(GameObject obj, UnityEngine.EventSystems.PointerEventData eventData)
        {
            DQWindowManager.Instance.CloseWindow<UIEquipConvertPopup>();
        }

        /// <summary>
        /// Without a chosen equipment, a short message is shown. With one, the conversion request
        /// carries the entry's UID and is sent only when IsItemEnough returns true for its cost
        /// item and amount.
        /// </summary>
        void On_convertButton_Click(GameObject obj, UnityEngine.EventSystems.PointerEventData eventData)
        {
            if (_windowData.currentConvertEquip == null)
            {
                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_223"));
                return;
            }
            if (User.Me.IsItemEnough(_windowData.currentConvertEquip.CostID, _windowData.currentConvertEquip.NeedItemNum))
                CS2GSHandler.ReqEquipConvert(_windowData.currentConvertEquip.UID);
        }

        /// <summary>
        /// Reacts to a row being picked in the scroll list; other UI2UI messages are ignored.
        /// </summary>
        private void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
        {
            int msgId = e.MsgId;
            switch (msgId)
            {
                case (int)UIMessageType.SelectPreseeEquipForConvert:
                    var eventArgs = e as ChooseConvertEquipEventArgs;
                    var tempID = eventArgs.chooseEquip.EquipId;
                    // Picking the equipment that is already chosen does nothing. A new pick looks
                    // up its convert entry by EquipID, moves the single IsChosen flag to the
                    // matching row, and redraws without rebuilding the list.
                    if (_windowData.currentConvertEquip == null || _windowData.currentConvertEquip.EquipID != tempID)
                    {
                        _windowData.currentConvertEquip = EquipManager.Instance._equipConvertInfoList.FindInternal(t =>
                        {
                            return t.EquipID == tempID;
                        });
                        foreach (var t in _windowData.loopDatas)
                        {
                            t.IsChosen = false;
                        }
                        _windowData.loopDatas.FindInternal(t => { return t.equip.EquipId == tempID; }).IsChosen = true;
                        RefreshUI();
                        RefreshScorll(false);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Server-driven updates read their new values from the GS2CSHandler blackboard.
        /// </summary>
        void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            int msgId = e.MsgId;
            switch (msgId)
            {
                case (int)LogicMessageType.ConvertPageRefreshed:
                    // Only the countdown and the time limit are copied from the new page data. The
                    // selected type, the choice and the list stay as they are, so the scroll is
                    // not refilled here.
                    var tempData = GS2CSHandler.BlackBoard.GetInfo<EquipConvertPopupData>("NewConvertPageData", null);
                    _windowData.RemainSecs = tempData.RemainSecs;
                    _windowData.TimeLimit = tempData.TimeLimit;
                    RefreshUI();
                    break;
                case (int)LogicMessageType.RefreshConvertTimeLimit:
                    // A new time limit redraws both the info bar and the existing cells.
                    _windowData.TimeLimit = GS2CSHandler.BlackBoard.GetInt("NewConvertTimeLimit");
                    RefreshUI();
                    RefreshScorll(false);
                    break;
                default:
                    break;
            }
        }
    }
}
