/*
 * Runs the main pet window: a scrolling list of pet rows plus a tamer level-up panel. Open builds
 * the row data from the player's pet list once, refills the scroll and draws the tamer panel.
 * After that, Pet_L2U messages refresh either the rows in place or the tamer panel. The level-up
 * button sends a tamer level-up request on each click, and once every 20 OnUpdate calls while
 * held. Each request goes only if gold and items cover the cost at the current tamer level.
 */
using MMLib;
using MMLib.UI;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIPetWindowData : UIBaseData
    {
        /// <summary>
        /// This is the row data for the scroll. When it is null, RefreshPetBars builds it from
        /// User.Me.MyPetList and keeps it here for later refreshes.
        /// </summary>
        public PetSimpleInfoBarLoopData[] LoopDataArray;
    }

    [UIWindowAttribute("PetWindow/PetWindow", UIWindowType.Normal, 0, true)]
    public class UIPetWindow : UIBaseWindow
    {
        #region UI数据
        private UIPetWindowData _windowData;

        // 当前升级道具名称
        private Text currentItemName;
        // 当前升级道具数量
        private Text currentItemNum;
        private Text coinCostLabel;
        private Text itemCostLabel;
        private GameObject levelUpButton;
        private GameObject _tamerMaxLevel;
        private GameObject _tamerNotMaxLevel;
        // 训练师升级红点
        private NewDotHelper _tamerLevelUpNewDot;
        private GameObject tintButton;
        private Text zooLevelLabel;
        private LoopScrollRect petScroll;

        // 回到庄园
        private GameObject backButton;

        #endregion

        #region 窗口事件
        protected override void LoadContent()
        {
            // 回到庄园按钮
            backButton = UIUtil.FindComponent<Image>(transform, "content/buttonBar/backButton").gameObject;

            currentItemName = UIUtil.FindComponent<Text>(transform, "content/buttonBar/itemNumButton/itemNameLabel");
            currentItemNum = UIUtil.FindComponent<Text>(transform, "content/buttonBar/itemNumButton/itemNumBg/itemNumLabel");
            _tamerNotMaxLevel = UIUtil.FindComponent<Transform>(transform, "content/bg/tamerPanel/bg/notReachMaxLevel").gameObject;
            _tamerMaxLevel = UIUtil.FindComponent<Transform>(transform, "content/bg/tamerPanel/bg/reachMaxLevel").gameObject;
            coinCostLabel = UIUtil.FindComponent<Text>(_tamerNotMaxLevel.transform, "goldCostBg/coinNumLabel");
            itemCostLabel = UIUtil.FindComponent<Text>(_tamerNotMaxLevel.transform, "itemCostBg/itemCostNumLabel");
            levelUpButton = UIUtil.FindComponent<Transform>(_tamerNotMaxLevel.transform, "levelUpButton").gameObject;
            tintButton = UIUtil.FindComponent<Transform>(transform, "content/bg/tamerPanel/bg/helpBtn").gameObject;
            zooLevelLabel = UIUtil.FindComponent<Text>(transform, "content/bg/tamerPanel/bg/nameBg/levelBg/levelLabel");
            _tamerLevelUpNewDot = UIUtil.SetComponent<NewDotHelper>(_tamerNotMaxLevel.transform, "levelUpButton");

            petScroll = UIUtil.FindComponent<LoopScrollRect>(transform, "content/bg/petContentScroll");
        }

        protected override void Init()
        {
            base.Init();
            currentItemName.text = HUSingleton<GoodDataManager>.Instance.GetItemInfo(25).LocalName;

            UIEventListener.Get(tintButton).OnClick = delegate (GameObject a, PointerEventData b)
            {
                MessageBoxPopupData mbData = new MessageBoxPopupData();
                mbData.MessageType = MessageBoxType.白框提示板适配高度;
                mbData.Content = LocalizationHelper.FormatString("Local_CS_JG_256");
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(mbData);
            };

            // 条目1 训练师升级
            UIEventListener.Get(levelUpButton).OnClick = delegate (GameObject a, PointerEventData b)
            {
                // The cost is looked up for the current tamer level. The request is sent only if
                // both the gold and the consume item suffice; otherwise the click is ignored.
                PetCommonUpData upData = HUSingleton<PetManager>.Instance.GetPetTamerUpData(User.Me.TamerLevel);
                bool isGoldEnough = User.Me.IsGoldEnough(upData.Gold);
                bool isItemEnough = User.Me.IsItemEnough(upData.ConsumeItemId, upData.ConsumeAmount);

                if (isGoldEnough && isItemEnough)
                {
                    // 请求训练师升级
                    CS2GSHandler_Pet.ReqTamerLevelUp();
                }
            };

            // Pressing restarts the hold counter at 0 and releasing stops it; OnUpdate turns a
            // held press into repeated requests.
            UIEventListener.Get(levelUpButton).OnDown = delegate (GameObject a, PointerEventData b)
            {
                isLevelUpHold = true;
                holdLevelUpTick = 0;
            };

            UIEventListener.Get(levelUpButton).OnUp = delegate (GameObject a, PointerEventData b)
            {
                isLevelUpHold = false;
            };

            UIEventListener.Get(backButton).OnClick = delegate (GameObject a, PointerEventData b)
            {
                DQWindowManager.Instance.OpenWindow<UICastleWindow>();
            };
        }

        protected override void InitEventListener()
        {
            // This pairs with RemoveEventListener, which removes the same handler under the same
            // Pet_L2U key.
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandlePetL2UMessage, "Pet_L2U");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandlePetL2UMessage, "Pet_L2U");
        }

        private void HandlePetL2UMessage(object sender, MMMessageEventArgs e)
        {
            // Message ids other than the two cases below are ignored.
            switch (e.MsgId)
            {
                // 刷新宠物条
                case ((int)PetL2UEnum.RefreshPetBars):
                    {
                        // 不需要重建
                        RefreshPetBars(false);
                        break;
                    }
                // 刷新训练师升级条
                case ((int)PetL2UEnum.RefreshTamerBar):
                    {
                        RefreshTamerUI();
                        break;
                    }
            }
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _windowData = baseData as UIPetWindowData;
            // Open passes true so the scroll refills every cell; message-driven refreshes pass
            // false and only redraw the existing cells.
            RefreshPetBars(true);
            // 刷新训练师部分
            RefreshTamerUI();
        }

        private void RefreshTamerUI()
        {
            if (User.Me.TamerLevel >= HUSingleton<PetManager>.Instance.MaxTamerLevel)
            {
                // At max level the hold flag is cleared so a held button stops sending requests,
                // and the red dot is switched off.
                isLevelUpHold = false;
                // 训练师满级
                _tamerNotMaxLevel.SetActive(false);
                _tamerMaxLevel.SetActive(true);
                _tamerLevelUpNewDot.SetNewDot(false);
            }
            else
            {
                // 训练师不满级
                _tamerNotMaxLevel.SetActive(true);
                _tamerMaxLevel.SetActive(false);
                PetCommonUpData upData = HUSingleton<PetManager>.Instance.GetPetTamerUpData(User.Me.TamerLevel);
                coinCostLabel.text = upData.Gold.ToString();
                itemCostLabel.text = upData.ConsumeAmount.ToString();
                zooLevelLabel.text = User.Me.TamerLevel.ToString();
                currentItemNum.text = User.Me.TamerUpItem.ToString();
                // The red dot lights when gold and the consume item both meet the cost, the same
                // condition the level-up click checks.
                _tamerLevelUpNewDot.SetNewDot(User.Me.Gold >= upData.Gold && User.Me.GetItemNum(upData.ConsumeItemId) >= upData.ConsumeAmount);
            }
        }

        // 用户行为都不会改变条目的数量，所以只需要初始化一次
        // 各种数据刷新只会使当前数据引用更改，数量保持不变，所以只需要刷新即可
        private void RefreshPetBars(bool needRefresh = false)
        {
            if (_windowData.LoopDataArray == null)
            {
                // 读取宠物列表
                List<PetInfo> petList = User.Me.MyPetList;
                _windowData.LoopDataArray = new PetSimpleInfoBarLoopData[petList.Count];
                for (int i = 0; i < _windowData.LoopDataArray.Length; i++)
                {
                    _windowData.LoopDataArray[i] = new PetSimpleInfoBarLoopData(petList[i]);
                }
            }

            // Data and handler are set again on every call, before the cells are refilled or
            // refreshed.
            petScroll.PrepareData(_windowData.LoopDataArray);
            petScroll.SetDataHandler(PetDataHandler);

            if (needRefresh)
            {
                petScroll.RefillCells();
            }
            else
            {
                petScroll.RefreshCells();
            }
        }

        /// <summary>
        /// The scroll calls this for each cell. Order matters here: ReloadContent must rebind the
        /// shared row's fields to trans before the events and contents are set.
        /// </summary>
        private void PetDataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            UIPetSimpleInfoBar.Instance.ReloadContent(trans);
            UIPetSimpleInfoBar.Instance.InitButtonEvents(data, index);
            UIPetSimpleInfoBar.Instance.Refresh(data[index]);
        }
        #endregion

        #region 长按升级
        // 如果升级按钮开始按下
        private bool isLevelUpHold;
        /// <summary>
        /// This counts OnUpdate calls since the press or the last request.
        /// </summary>
        private int holdLevelUpTick;

        public override void OnUpdate()
        {
            if (isLevelUpHold)
            {
                holdLevelUpTick++;
                // Held for 45 updates, the counter reaches 20 twice, so two requests are
                // attempted, each checked against the current cost; the counter then restarts from
                // 0.
                if (holdLevelUpTick >= 20)
                {
                    // 请求升级
                    PetCommonUpData upData = HUSingleton<PetManager>.Instance.GetPetTamerUpData(User.Me.TamerLevel);
                    if (User.Me.IsGoldEnough(upData.Gold) && User.Me.IsItemEnough(upData.ConsumeItemId, upData.ConsumeAmount))
                    {
                        // 请求训练师升级
                        CS2GSHandler_Pet.ReqTamerLevelUp();
                    }
                    holdLevelUpTick = 0;
                }
            }
        }
        #endregion
    }
}
