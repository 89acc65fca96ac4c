/*
 * Runs the equipment star-up popup, which shows the current equipment beside a preview of its
 * next-star version, the attribute changes, the gold and gem cost, and the slot for sacrificed
 * equipment. The chosen material equipment IDs live in EquipStarUpPopupData.materialList1; a
 * separate material-choose window fills them and reports back over the UI2UI message channel. The
 * star-up button checks costs and material counts before sending the request through CS2GSHandler.
 * The Logic2UI LocalEquipStarUp message then either closes the window at the max star or swaps in
 * the upgraded equipment and redraws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MMLib.UI;
using MMLib;


namespace BELVOLOR
{
    [UIWindow("EquipStarupPopup/EquipStarupPopup", UIWindowType.Popup, -900)]
    public class UIEquipStarupPopup : UIBaseWindow
    {
        UnityEngine.UI.Image _mask;
        GameObject _closeButton;

        WaitResolveEquipPositionUI _currentEquip;
        WaitResolveEquipPositionUI _preSeeEquip;
            
        Transform _AttriBar;
        Transform _materialBar;
        GameObject _starUpButton;
        Text _costGoldLabel;
        Image currentItemIcon, costItemIcon;
        Text currentItemCountLabel, costItemCountLabel;

        /// <summary>
        /// Holds thisEquip, nextEquip and materialList1; Open sets it and the message handlers
        /// change it.
        /// </summary>
        EquipStarUpPopupData _windowData;

        EquipAttriChangeLinePrefabUI[] _AttriLines;
        EquipStarUpMaterialItemUI _MaterialItem;
        GameObject _matText;
        /// <summary>
        /// Resolves each widget by its path under the window; Init calls this before wiring the
        /// button handlers, which use _closeButton and _starUpButton.
        /// </summary>
        protected override void LoadContent()
        {
            _mask = UIUtil.FindComponent<UnityEngine.UI.Image>(transform, "mask");
            _closeButton = UIUtil.FindComponent<Transform>(transform, "bg/closeButton").gameObject;
            _currentEquip = UIUtil.SetComponent<WaitResolveEquipPositionUI>(transform, "bg/detailBar/currentEquip");
            _preSeeEquip = UIUtil.SetComponent<WaitResolveEquipPositionUI>(transform, "bg/detailBar/preSeeEquip");
            _AttriBar = UIUtil.FindComponent<Transform>(transform, "bg/detailBar/AttriBar");
            _materialBar = UIUtil.FindComponent<Transform>(transform, "bg/materialBar/materialBar");
            _starUpButton = UIUtil.FindComponent<Transform>(transform, "bg/starUpButton").gameObject;
            _costGoldLabel = UIUtil.FindComponent<Text>(transform, "bg/costGoldBar/coinNumLabel");
            currentItemIcon = UIUtil.FindComponent<Image>(transform, "bg/currentItemBar/ItemIcon");
            currentItemCountLabel = UIUtil.FindComponent<Text>(transform, "bg/currentItemBar/ItemLabel");
            costItemIcon = UIUtil.FindComponent<Image>(transform, "bg/costItemBar/ItemIcon");
            costItemCountLabel = UIUtil.FindComponent<Text>(transform, "bg/costItemBar/ItemLabel");
            _matText = UIUtil.FindComponent<Transform>(transform, "bg/materialBar/staticBg").gameObject;
            _AttriLines = UIUtil.SetComponentsInChildren<EquipAttriChangeLinePrefabUI>(_AttriBar);
            _MaterialItem = UIUtil.SetComponent<EquipStarUpMaterialItemUI>(_materialBar,"material1");
            // ID 1 ties this slot to materialList1 and to the first star-up requirement, info[0].
            _MaterialItem.matID = 1;
        }

        protected override void Init()
        {
            // do not forget call base class Init method
            base.Init();

            // Must run before the two listener assignments, which use the buttons found here.
            LoadContent();

            UIEventListener.Get(_closeButton.gameObject).OnClick = On_closeButton_Click;
            UIEventListener.Get(_starUpButton.gameObject).OnClick = On_starUpButton_Click;


        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);

            // RefreshUI and every handler read this, so Open must have received an
            // EquipStarUpPopupData.
            _windowData = baseData as EquipStarUpPopupData;

            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1);
            RefreshUI();
        }

        /// <summary>
        /// Redraws the whole popup from _windowData: both equipment views, the material slot, the
        /// attribute lines and the costs. Open and each message that changes the data call it
        /// again.
        /// </summary>
        public  void RefreshUI()
        {
            _currentEquip.RefreshUI(_windowData.thisEquip);
            _preSeeEquip.RefreshUI(_windowData.nextEquip);

            EquipInfo currentEquip = _windowData.thisEquip;
            EquipInfo nextEquip = _windowData.nextEquip;
            // Star-up requirements for the equipment's group; only the first entry is used here.
            List<EquipStarUpInfo> info = MMLib.HUSingleton<EquipManager>.Instance.GetEquipStarUpInfo(_windowData.thisEquip.EquipTemplate.StarUpGroupId);

            //获取 消耗材料的数量
            int[] infoCount = new int[3];

            // Number of equipment IDs currently chosen as material.
            infoCount[0] = _windowData.materialList1.Count;

            // The static text is hidden, then shown again only when the first requirement is not
            // of type SPE_EQUIP.
            _matText.SetActive(false);
            _MaterialItem.gameObject.SetActive(true);
            // The third argument says whether the player owns enough matching spare equipment; see
            // isValidEquip.
            _MaterialItem.RefreshItem(info[0],infoCount[0],isValidEquip(info[0],1));
            if (info[0].Type != EquipStarUpType.SPE_EQUIP)
            {
                _matText.SetActive(true);
            }

            // Slot 0 compares the level cap of the current star with that of the next star.
            _AttriLines[0].RefreshUI(MMLib.HUSingleton<EquipManager>.Instance.GetLimitMaxLevel(currentEquip.EquipTemplate.EquipStar),
                MMLib.HUSingleton<EquipManager>.Instance.GetLimitMaxLevel(nextEquip.EquipTemplate.EquipStar));


            int before;
            int after;

            List<EquipDisplayAttri> currentDisplayAttriList = currentEquip.GetExtraDisplayAttri();

            // Slot 1 compares the base attribute value of the current and next equipment.
            before = currentEquip.GetBaseDisplayAttri().Value;
            after = nextEquip.GetBaseDisplayAttri().Value;
            _AttriLines[1].RefreshUI(currentEquip.GetBaseDisplayAttri().Type, before, after);

            // 等级加成未激活的属性隐藏
            for (int i = 2; i < _AttriLines.Length; ++i)
            {
                // Every bonus slot starts hidden with the value 2*(i-1), that is 2, 4, 6 for slots
                // 2, 3, 4; the steps below overwrite the active ones.
                _AttriLines[i].RefreshUI(2 * (i - 1), false);
            }

            // 已经激活的等级加成
            for (int k = 2; k < currentDisplayAttriList.Count + 2; ++k)
            {
                before = currentDisplayAttriList[k - 2].Value;

                // The after value is not read from nextEquip but computed by EquipManager for the
                // same type at one star higher and the equipment's current level.
                after = MMLib.HUSingleton<EquipManager>.Instance.GetExtraAttriValue(currentDisplayAttriList[k - 2].Type,currentEquip.EquipTemplate.EquipStar+1,currentEquip.UserData.Level);
                _AttriLines[k].RefreshUI(currentDisplayAttriList[k - 2].Type, before, after);
            }

            // 新激活的等级加成
            if (nextEquip.GetExtraDisplayAttri().Count > currentDisplayAttriList.Count)
            {
                // A bonus the next star unlocks gets the slot after the existing ones, flagged
                // true and given the next star number; with 1 existing bonus at star 2, slot 3
                // gets 3.
                _AttriLines[2 + currentDisplayAttriList.Count].RefreshUI(currentEquip.EquipTemplate.EquipStar+1, true);
            }

            // Gold and gem costs are keyed by the current star and the gem kind by the equipment
            // type; the star-up button checks against the same lookups.
            _costGoldLabel.text = MMLib.HUSingleton<EquipManager>.Instance.GetEquipStarUpGoldCost(_windowData.thisEquip.EquipTemplate.EquipStar).ToString();

            currentItemIcon.sprite = UIUtil.GetEquipGemSpriteByEquip(_windowData.thisEquip.EquipTemplate.EquipType);
            int itemID = UIUtil.GetEquipGemIDByEquip(_windowData.thisEquip.EquipTemplate.EquipType);
            // Shows how many of that gem the player holds, beside the required count set below.
            currentItemCountLabel.text = User.Me.GetItemNum(itemID).ToString();

            costItemIcon.sprite = UIUtil.GetEquipGemSpriteByEquip(_windowData.thisEquip.EquipTemplate.EquipType);
            costItemCountLabel.text = MMLib.HUSingleton<EquipManager>.Instance.GetEquipStarUpItemCost(_windowData.thisEquip.EquipTemplate.EquipStar).ToString();
        }


        /// <summary>
        /// Subscribes both handlers; RemoveEventListener detaches the same two handlers from the
        /// same channels.
        /// </summary>
        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
        }


        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
        }


        void On_closeButton_Click(GameObject obj, PointerEventData eventData)
        {
            DQWindowManager.Instance.CloseWindow<UIEquipStarupPopup>();
        }

        /// <summary>
        /// Checks gold, then gems, then material count; the first two failures return silently and
        /// only the material check shows a message.
        /// </summary>
        void On_starUpButton_Click(GameObject obj, PointerEventData eventData)
        {
            if (!User.Me.IsGoldEnough(MMLib.HUSingleton<EquipManager>.Instance.GetEquipStarUpGoldCost(_windowData.thisEquip.EquipTemplate.EquipStar))) return;
            int itemID = UIUtil.GetEquipGemIDByEquip(_windowData.thisEquip.EquipTemplate.EquipType);
            if (!User.Me.IsItemEnough(itemID, MMLib.HUSingleton<EquipManager>.Instance.GetEquipStarUpItemCost(_windowData.thisEquip.EquipTemplate.EquipStar))) return;
            List<EquipStarUpInfo> info = MMLib.HUSingleton<EquipManager>.Instance.GetEquipStarUpInfo(_windowData.thisEquip.EquipTemplate.StarUpGroupId);
            int c1 = _windowData.materialList1.Count;
            // The one chosen-material count is compared with the NumNeed of every requirement
            // entry; if any needs more, the localized message is shown and nothing is sent.
            for (int i = 0; i < info.Count; i++)
            {
                if (c1 < info[i].NumNeed)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_22"));
                    return;
                }
            }


            {
                // Passes a copy of the chosen IDs rather than materialList1 itself.
                List<int> EquipEatList = new List<int>();
                for (int i = 0; i < _windowData.materialList1.Count; i++)
                {
                    EquipEatList.Add(_windowData.materialList1[i]); 
                }
                CS2GSHandler.ReqEquipStarUp(_windowData.thisEquip,EquipEatList);
            }
        }


        /// <summary>
        /// Handles messages from other windows: opening the material picker and receiving its final
        /// selection.
        /// </summary>
        void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
        {
            switch (e.MsgId)
            {
                // 打开选择材料页面
                case (int)UI2UIMsgType.OpenEquipStarUpMaterialChoosePage:
                    {
                        OpenEquipStarUpMaterialChoosePageEventArgs openGemItemMaterialChoosePageEventArgs = e as OpenEquipStarUpMaterialChoosePageEventArgs;
                        List<EquipStarUpInfo> info = MMLib.HUSingleton<EquipManager>.Instance.GetEquipStarUpInfo(_windowData.thisEquip.EquipTemplate.StarUpGroupId);
                        int MatID = openGemItemMaterialChoosePageEventArgs.matID;
                        EquipStarUpMaterialChoosePopupData data = new EquipStarUpMaterialChoosePopupData();
                        data.matID = MatID;
                        // matID is one-based, so matID 1 reads requirement index 0.
                        data.needNum = MMLib.HUSingleton<EquipManager>.Instance.GetEquipStarUpInfo(_windowData.thisEquip.EquipTemplate.StarUpGroupId)[MatID-1].NumNeed;



                        data.currentSelectedEquipIDList.Clear();
                        data.originSelectedEquipIDList.Clear();

                        // Only slot 1 is filled: the current and the original selection both start
                        // as the IDs already chosen, and the candidates are every owned equipment
                        // matching the first requirement except the one being upgraded. Unlike
                        // isValidEquip, this list does not filter on HeroOwner.
                        if (MatID == 1)
                        {
                            foreach (int r in _windowData.materialList1)
                            {
                                data.currentSelectedEquipIDList.Add(r);
                                data.originSelectedEquipIDList.Add(r);
                            }

                            data.allValidEquip.Clear();
                            foreach (EquipInfo r in User.Me.GetEquips())
                            {
                                if (isThisAValidEquip(info[0],r) && _windowData.thisEquip.UserData.UserEquipId != r.UserData.UserEquipId)
                                {
                                    data.allValidEquip.Add(r);
                                }
                            }
                        }

                        DQWindowManager.Instance.OpenWindow<EquipStarUpChooseMaterialPopupUI>(data);
                    }
                    break;
                case (int)UI2UIMsgType.CheckIsEquipSelectDone:
                    {
                        CheckEquipMaterialListEventArgs checkHeroMaterialListEventArgs = e as CheckEquipMaterialListEventArgs;
                        if (checkHeroMaterialListEventArgs.matID == 1)
                            _windowData.materialList1 = new List<int>(checkHeroMaterialListEventArgs.chooseEquipList.ToArray());

                        RefreshUI();
                    }
                    break;
                default:
                    break;
            }
        }


        void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            switch (e.MsgId)
            {
                case (int)Logic2UIMsgType.LocalEquipStarUp:
                    // The upgraded equipment is read from the GS2CSHandler blackboard under
                    // afterStarUpEquipInfo.
                    EquipInfo temp = GS2CSHandler.BlackBoard.GetInfo<EquipInfo>("afterStarUpEquipInfo", null);
                    // At the max star there is no next version to preview, so the window closes
                    // instead of redrawing.
                    if (temp.EquipTemplate.EquipStar == GameConfig.EquipConfigs.EquipMaxStar)
                    {
                            DQWindowManager.Instance.CloseWindow<UIEquipStarupPopup>();
                        return;
                    }
                    else
                    {
                        _windowData.thisEquip = temp;
                        // The preview is a fresh instance of the template's NextEquipId with the
                        // current level copied over and its fight attributes recomputed, so its
                        // shown values match that level.
                        _windowData.nextEquip = HUSingleton<EquipManager>.Instance.GetNewEquipInstance(temp.EquipTemplate.NextEquipId);
                        _windowData.nextEquip.UserData.Level = temp.UserData.Level;
                        _windowData.nextEquip.UpdateFightAttri();
                        // Consumed materials are cleared so the slot starts empty for the next
                        // star-up.
                        _windowData.materialList1.Clear();
                        RefreshUI();

                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Counts the player's equipment that has the requirement's DetailId and Star, is not the
        /// one being upgraded and has no HeroOwner; true when that count reaches NumNeed. Any matID
        /// other than 1, or a requirement not of type SPE_EQUIP, gives false. Example: NumNeed 2
        /// with three matching spares gives true.
        /// </summary>
        bool  isValidEquip(EquipStarUpInfo info, int matID)
        {
            List<EquipInfo> c = User.Me.GetEquips();
            if ((matID == 1) && info.Type == EquipStarUpType.SPE_EQUIP)
            {
                return c.FindAllInternal(t => t.EquipTemplate.EquipId == info.DetailId && t.EquipTemplate.EquipStar == info.Star && t.UserData.UserEquipId != _windowData.thisEquip.UserData.UserEquipId && t.HeroOwner == null).Count >= info.NumNeed;
            }
            return false;
        }
        /// <summary>
        /// Per-item test used to build the picker's candidates: the requirement must be SPE_EQUIP
        /// and the equipment must match its DetailId and Star.
        /// </summary>
        bool isThisAValidEquip(EquipStarUpInfo info, EquipInfo hero)
        {
            return info.Type == EquipStarUpType.SPE_EQUIP && (hero.EquipTemplate.EquipId == info.DetailId && hero.EquipTemplate.EquipStar == info.Star);
        }

    }
}
