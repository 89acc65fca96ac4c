/*
 * Shows the enemy team guarding a fortress node along with the coin reward, and lets the player
 * fight or, when holding item 2004, use that item. Fight writes the enemy list to
 * GS2CSHandler.BlackBoard under FortressMonsterInfo and casts message 7 on Fortress_U2U; sneak
 * asks the server to use the item from its slot. Replies arrive on Fortress_L2U. Message 10
 * repeats the fight path, and message 11 replaces this popup with a message popup whose confirm
 * casts message 3 on Fortress_L2U.
 */
using MMLib;
using MMLib.UI;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;

namespace BELVOLOR
{
    public class FortressGuardPopupData:UIBaseData
    {
        /// <summary>
        /// Initialized empty, so with no enemies RefreshWindowUI hides every slot and the fight
        /// path writes an empty array.
        /// </summary>
        public List<BossInfo> EnemyList = new List<BossInfo>();
        public int RewardCoinNum;
    }

    [UIWindow("FortressWindow/FortressGuardPopup", UIWindowType.Popup)]
    public class UIFortressGuardPopup : UIBaseWindow
    {
        Text _titleLabel;
        Text _desLabel;
        GameObject _closeButton;
        Transform _herosPanel;
        Image _monsterBg;
        Text _rewardCoinLabel;
        GameObject _sneakButton;
        GameObject _fightButton;

        UIFragHeroDeco[] _enemyItems;
        /// <summary>
        /// RectTransform of the monsterBg object, used to set its width for each node type.
        /// </summary>
        RectTransform _monsterBgrect;

        FortressGuardPopupData _uiData;

        #region override

        protected override void LoadContent()
        {
            _closeButton = UIUtil.FindComponent<Transform>(transform, "Bg/closeButton").gameObject;
            _sneakButton = UIUtil.FindComponent<Transform>(transform,"Bg/bottomBar/sneakButton").gameObject;
            _fightButton = UIUtil.FindComponent<Transform>(transform, "Bg/bottomBar/openButton").gameObject;
            _titleLabel = UIUtil.FindComponent<Text>(transform, "Bg/titleBg/title");
            _desLabel = UIUtil.FindComponent<Text>(transform, "Bg/content/des");
            var enemyPanel = UIUtil.FindComponent<Transform>(transform, "Bg/content/teamPanel/herosPanel");
            _enemyItems = UIUtil.SetComponentsInChildren<UIFragHeroDeco>(enemyPanel);
            _monsterBg = UIUtil.FindComponent<Image>(transform, "Bg/content/teamPanel/monsterBg");
            _monsterBgrect = UIUtil.FindComponent<RectTransform>(transform, "Bg/content/teamPanel/monsterBg");
            _rewardCoinLabel = UIUtil.FindComponent<Text>(transform, "Bg/content/reward/coinLabel");
        }

        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(_closeButton.gameObject).OnClick = (go, eventData) =>
            {
                DQWindowManager.Instance.CloseWindow<UIFortressGuardPopup>();
            };

            UIEventListener.Get(_sneakButton.gameObject).OnClick = (go, eventData) =>
            {
                // A result of -1 is treated as no slot, and no request is sent.
                var itemSlotIndex = UISingletonBaseData<UIFortressWindowData>.Instance.UserData.GetItemPositionByID(2004);
                if(itemSlotIndex != -1)
                {
                    CS2GSHandler_Fortress.ReqUseFortressItem(itemSlotIndex);
                }
            };

            UIEventListener.Get(_fightButton.gameObject).OnClick = (go,eventData)=>
            {
                // The enemy array is written before message 7 is cast, so it is already in place
                // for whatever handles that message.
                GS2CSHandler.BlackBoard.WriteInfo("FortressMonsterInfo", _uiData.EnemyList.ToArray());
                HUSingleton<MMMessageSystem>.Instance.CastEvent(7, "Fortress_U2U");
            };
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData = baseData as FortressGuardPopupData;
            RefreshWindowUI();
            GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false);
        }
        #endregion

        #region businessLogic

        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleFortressL2UMessage, "Fortress_L2U");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleFortressL2UMessage, "Fortress_L2U");
        }

        private void HandleFortressL2UMessage(object sender, MMMessageEventArgs e)
        {
            var msgId = e.MsgId;
            switch (msgId)
            {
                case 10:
                    // Message 10 follows exactly the fight button's path.
                    GS2CSHandler.BlackBoard.WriteInfo("FortressMonsterInfo", _uiData.EnemyList.ToArray());
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(7, "Fortress_U2U");
                    break;
                case 11:
                    var mssageUIData = new FortressMessagePopupData();
                    // Mode 1 with a confirm callback; the callback closes the message popup before
                    // casting message 3.
                    mssageUIData.Mode = 1;
                    mssageUIData.Content = LocalizationHelper.FormatString("Local_CS_Hypnus_71");
                    mssageUIData.OnConfirm = () =>
                    {
                        DQWindowManager.Instance.CloseWindow<UIFortressMessagePopup>();
                        HUSingleton<MMMessageSystem>.Instance.CastEvent(3, "Fortress_L2U");
                    };
                    // This popup closes before the message popup opens, so message 3 is cast with
                    // the guard popup already gone.
                    DQWindowManager.Instance.CloseWindow<UIFortressGuardPopup>();
                    DQWindowManager.Instance.OpenWindow<UIFortressMessagePopup>(mssageUIData);
                 break;
            }
        }

        private void RefreshWindowUI()
        {
            // Shows the reward as a bare number; for example, 120 shows "120".
            _rewardCoinLabel.text = _uiData.RewardCoinNum.ToString();

            // Example: with five slots and three enemies, slots 0 to 2 are shown, each with its
            // boss and that boss's UserData.Level, and slots 3 and 4 are hidden.
            for (int i = 0; i < _enemyItems.Length;i++)
            {
                if (i < _uiData.EnemyList.Count)
                {
                    _enemyItems[i].gameObject.SetActive(true);
                    _enemyItems[i].RefreshFragHeroUI(_uiData.EnemyList[i],_uiData.EnemyList[i].UserData.Level);
                }
                else
                {
                    _enemyItems[i].gameObject.SetActive(false);
                }
            }

            int sneakItemNum = UISingletonBaseData<UIFortressWindowData>.Instance.UserData.GetItemNumByID(2004);
            // The sneak button shows only while GetItemNumByID(2004) is above 0, which matches the
            // slot lookup in its click handler.
            _sneakButton.gameObject.SetActive(sneakItemNum > 0);

            var nodeInfo = UISingletonBaseData<UIFortressWindowData>.Instance.GetCurrentNode();
            // 普通怪物 and 精英怪物 nodes differ in title, description, background sprite and width (455
            // or 560); any other node type keeps the values from the previous opening.
            if(nodeInfo.NodeType == FortressNodeType.普通怪物)
            {
                _titleLabel.text = LocalizationHelper.FormatString("Local_CS_JG_227");
                _desLabel.text = LocalizationHelper.FormatString("Local_CS_JG_230");
                _monsterBg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_7_21_2");
                _monsterBgrect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 455);
            }
            else if(nodeInfo.NodeType == FortressNodeType.精英怪物)
            {
                _titleLabel.text = LocalizationHelper.FormatString("Local_CS_JG_228");
                _desLabel.text = LocalizationHelper.FormatString("Local_CS_JG_231");
                _monsterBg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_7_21_3");
                _monsterBgrect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 560);
            }
        }

        #endregion
    }

}
