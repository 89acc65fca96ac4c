/*
 * Shows an employer's details in a popup and lets the player revolt against them or buy more
 * revolt attempts. Open takes a UIMinerDetailPopupData, stores it, and fills the user item, power
 * label, remaining-attempts label and hero slots from it. The revolt button sends the employer's
 * UserID to the server, and the add button requests the purchase page with module 19. When a
 * Logic2UI message with id 67 arrives for module 19, the handler writes the new counts into the
 * stored data and redraws only the attempts label. LoadContent must run before Init, because Init
 * reads the panel and button fields that LoadContent sets.
 */
using System;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    ///     矿工测试 雇主详情弹窗
    /// </summary>
    [UIWindow("MinerWindow/EmployerDetailPopup", UIWindowType.Popup)]
    public class UIEmployerDetailPopup : UIBaseWindow
    {
        #region private param

        private GameObject             _closeBtn;                       //关闭按钮
        private Text                   _power;                          //玩家战力
        private UIMineUserSimpleItem   _baseDataItem;                   //玩家基本信息
        private Transform              _heroListPanel;                  //英雄列表
        /// <summary>
        /// One entry per child slot of _heroListPanel, filled in Init; RefreshUI walks it by index.
        /// </summary>
        private FightPositionHeroItemPrefabUI[] _heroList;

        private GameObject             _antiBtn;     //发起反抗按钮
        private Text                   _antiTimesRemain;                //反抗次数剩余
        private GameObject                _antiTimesAdd;                      //反抗次数添加


        /// <summary>
        /// Set by Open and changed by the message handler, so later redraws show the purchased
        /// counts.
        /// </summary>
        private UIMinerDetailPopupData _uiData;        

        #endregion
        #region overr method

        /// <summary>
        ///     初始化
        /// </summary>
        protected override void Init()
        {
            base.Init();
            _heroList = UIUtil.SetComponentsInChildren<FightPositionHeroItemPrefabUI>(_heroListPanel);
            UIEventListener.Get(_closeBtn).OnClick = (_, __) =>
            {
                DQWindowManager.Instance.CloseWindow<UIEmployerDetailPopup>();
            };

            //发起反抗
            UIEventListener.Get(_antiBtn).OnClick = (_, __) =>
            {
                MMLogger.Log("反抗雇主");
                // Reads _uiData when clicked, so the request uses the employer from the latest
                // Open.
                CS2GSHandler_Mine.ReqMinerRevolt(_uiData.employerInfo.UserID);
            };

            //添加反抗购买次数
            UIEventListener.Get(_antiTimesAdd).OnClick = (_, __) =>
            {
                // Module 19 is the same value HandleLogic2UIMessage checks, which ties the
                // purchase reply back to the attempts label.
                CS2GSHandler.ReqTicketPurchasePage(19);
            };
        }

        /// <summary>
        ///     加载内容
        /// </summary>
        protected override void LoadContent()
        {
            _closeBtn = UIUtil.FindComponent<Transform>(transform, "Bg/closeButton").gameObject;
            _baseDataItem = UIUtil.SetComponent <UIMineUserSimpleItem>(transform,"Bg/content/employerItem");
            _power = UIUtil.FindComponent<Text>(transform, "Bg/content/power/value");
            _heroListPanel = UIUtil.FindComponent <Transform>(transform,"Bg/content/heroList");
            _antiBtn = UIUtil.FindComponent<Transform>(transform, "Bg/comfirmButton").gameObject;
            _antiTimesRemain = UIUtil.FindComponent <Text>(transform,"Bg/revoltRemain/valueBg/value");
            _antiTimesAdd = UIUtil.FindComponent <Transform>(transform,"Bg/revoltRemain/addBtn").gameObject;
        }
        #endregion

        #region private func

        private void RefreshUI()
        {
            //刷新雇主基本数据
            _baseDataItem.RefreshUI(_uiData.employerInfo);
            _power.text = LocalizationHelper.FormatString("Local_CS_ZYY_208",_uiData.employerInfo.TotalPower);

            // Shows remaining attempts over the total, where the total is base plus purchased: 2
            // left, 3 base and 1 bought gives "2/4".
            _antiTimesRemain.text = String.Format("{0}/{1}",_uiData.timesRemain,_uiData.baseTimes+ _uiData.purchaseTimes);
            //刷新英雄列表

            for (var i = 0; i < _heroList.Length; i++)
            {
                // An id of 0 marks an empty slot, drawn with no hero and level 0. The id and level
                // arrays are indexed by slot, so they need at least as many entries as there are
                // slots.
                if (_uiData.employerInfo.HeroIDArray[i] == 0)
                {
                    _heroList[i].RefreshUI(null, 0);
                }
                else
                {
                    
                    _heroList[i].RefreshUI(HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(_uiData.employerInfo.HeroIDArray[i]),
                        _uiData.employerInfo.HeroLevelArray[i]);
                }
            }
        }
        #endregion
        #region public method


        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // baseData must be a UIMinerDetailPopupData; for any other type the as-cast gives
            // null, and RefreshUI then dereferences it.
            _uiData = baseData as UIMinerDetailPopupData;
            RefreshUI();
        }
        #endregion

        #region Message System

        // Message
        protected override void InitEventListener()
        {
            //监听业务逻辑层发给UI的消息
            HUSingleton<MMMessageSystem>.Instance.AddListener(
                HandleLogic2UIMessage,
                "Logic2UI");
        }

        protected override void RemoveEventListener()
        {
            // Removes the same method group that InitEventListener added on the Logic2UI channel,
            // so the two calls must keep matching arguments.
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(
                HandleLogic2UIMessage,
                "Logic2UI");
        }

        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            switch (e.MsgId)
            {
                    case 67 :

                        // All three blackboard values are read before the module check, but only
                        // module 19 replies change the stored counts and the label.
                        int moduleType = GS2CSHandler.BlackBoard.GetInfo<int>("ModuleType");
                        int ticketRemian = GS2CSHandler.BlackBoard.GetInfo<int>("TicketRemain");
                        int ticketPurchaseTimes = GS2CSHandler.BlackBoard.GetInfo<int>("TicketPurchaseTimes");
                        //反抗
                        if (moduleType == 19)
                        {
                            _uiData.purchaseTimes = ticketPurchaseTimes;
                            _uiData.timesRemain = ticketRemian;
                            _antiTimesRemain.text = String.Format("{0}/{1}",_uiData.timesRemain,_uiData.baseTimes+ _uiData.purchaseTimes);
                        }


                        break;



            }
        }

        #endregion
    }
}
