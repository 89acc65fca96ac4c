/*
 * Tip for spending an item on a hero's specialities. RefreshUI resets it for a given item, with no
 * hero chosen and every speciality slot empty. The add-hero button opens a hero picker, and
 * RefreshHeroUI then fills the slots from that hero and picks the selected slot. With fewer than
 * four specialities the selection lands on the next empty slot and confirm sends -1 as the
 * speciality id; with four or more it lands on a filled slot whose id confirm sends.
 * RefreshGetSpeUI and ShowExchangeComfirmUI redraw from values on GS2CSHandler.BlackBoard, and
 * SpecIconRefreshUI moves the selection.
 */
using UnityEngine;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    public class UIGetSpeTip : DecorateMono
    {
        GameObject _closeBtn;
        GameObject _cancelBtn;
        GameObject _comfirmBtn;
        Text _comfirmBtnLabel;

        Transform _costRemainPanel;
        Text _remainValue;
        Image _reaminItemIcon;
        Image _costItemIcon;

        Text _itemName;

        Transform _specListPanel;
        /// <summary>
        /// Found among the children of the list panel. The array index is the slot index used
        /// everywhere below.
        /// </summary>
        UITipSpeItem[] _specList;
        Text _specDes;

        GameObject _addHeroBtn;
        UIAdventurePageHero _heroItem;

        /// <summary>
        /// Index of the highlighted slot. SetDefaut on the old index and SetSelect on the new one
        /// keep a single highlight.
        /// </summary>
        int _selectedSpecIndex;
        SpecialityInfo _selectedSpecInfo;
        HeroInfo _heroInfo;

        bool _isInit = false;
        ItemInfo _costItem;

        UIComfirmSpeTip _comfirmSpeTip;

        /// <summary>
        /// Runs once, from the first RefreshUI.
        /// </summary>
        void Init()
        {
            LoadContent();
            _specList = UIUtil.SetComponentsInChildren<UITipSpeItem>(_specListPanel);

            UIEventListener.Get(_closeBtn).OnClick = delegate (GameObject arg0, UnityEngine.EventSystems.PointerEventData argData)
            {
                DQWindowManager.Instance.CloseWindow<UITipWindow>();
            };
            UIEventListener.Get(_cancelBtn).OnClick = delegate (GameObject arg0, UnityEngine.EventSystems.PointerEventData argData)
            {
                DQWindowManager.Instance.CloseWindow<UITipWindow>();
            };
            UIEventListener.Get(_comfirmBtn).OnClick = delegate (GameObject arg0, UnityEngine.EventSystems.PointerEventData argData)
            {
                // The hero item is active only after RefreshHeroUI, and RefreshUI hides it again,
                // so this checks that a hero was picked.
                if (_heroItem.gameObject.activeSelf)
                {
                    // Stays -1 unless the hero has four or more specialities and one is selected.
                    // Example: a hero with 2 specialities sends -1.
                    int curSelectedSpecId = -1;
                    if (null != _selectedSpecInfo && _heroInfo.UserData.SpecialityArray.Length >= 4)
                    {
                        curSelectedSpecId = _selectedSpecInfo.ID;
                    }
                    // Requires at least one of the cost item. The last argument tells whether the
                    // item is ItemSpecialityIncAll.
                    if (User.Me.GetItemNum(_costItem.ItemId) > 0)
                    {
                        CS2GSHandler.ReqGetSpeData(_heroInfo.UserData.UserHeroId, curSelectedSpecId, _costItem.ItemId == (int)ItemId.ItemSpecialityIncAll );
                    }
                    else
                    {
                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_65"));
                    }
                }
                else
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_61"));
                }
            };

            UIEventListener.Get(_addHeroBtn).OnClick = delegate (GameObject arg0, UnityEngine.EventSystems.PointerEventData argData)
            {
                DQWindowManager.Instance.OpenWindow<UITipHeroSelectedPopup>();
            };

            _isInit = true;
        }

        void LoadContent()
        {
            _closeBtn = UIUtil.FindComponent<Transform>(transform, "closeButton").gameObject;
            _comfirmBtn = UIUtil.FindComponent<Transform>(transform, "comfirmButton").gameObject;
            _cancelBtn = UIUtil.FindComponent<Transform>(transform, "cancelButton").gameObject;
            _comfirmBtnLabel = UIUtil.FindComponent<Text>(transform, "comfirmButton/buttonText");

            _costRemainPanel = UIUtil.FindComponent<Transform>(transform, "content/specialityPanel/jewelCountPanel");
            _remainValue = UIUtil.FindComponent<Text>(_costRemainPanel, "value");
            _reaminItemIcon = UIUtil.FindComponent<Image>(_costRemainPanel, "icon");
            _costItemIcon = UIUtil.FindComponent<Image>(transform, "content/specialityPanel/CostPanel/icon");

            _itemName = UIUtil.FindComponent<Text>(transform, "title");

            _specListPanel = UIUtil.FindComponent<Transform>(transform, "content/specialityPanel/specialityList");
            _specDes = UIUtil.FindComponent<Text>(transform, "content/specialityPanel/specialityDes/Text");

            _addHeroBtn = UIUtil.FindComponent<Transform>(transform, "content/heroPanel/heroItem").gameObject;
            _heroItem = UIUtil.SetComponent<UIAdventurePageHero>(transform, "content/heroPanel/heroItem/heroItem");

            _comfirmSpeTip =UIUtil.SetComponent<UIComfirmSpeTip>(transform, "comfirmSpeTip");
        }

        /// <summary>
        /// Resets for a new item: the hero is cleared, all slots are emptied and the default
        /// description is shown, so confirm needs a fresh hero pick.
        /// </summary>
        public void RefreshUI(ItemInfo itemData)
        {
            if (!_isInit)
            {
                Init();
            }
            _comfirmSpeTip.gameObject.SetActive(false);
            _costItem = itemData;

            _comfirmBtn.SetActive(true);
            _cancelBtn.SetActive(true);

            _heroInfo = null;
            _heroItem.gameObject.SetActive(false);
            _specDes.text = LocalizationHelper.FormatString("Local_CS_ZYY_181");
            for (int index = 0; index < _specList.Length; ++index)
            {
                // Empty slots are drawn with true and null, as RefreshHeroUI also does for its
                // unfilled slots.
                _specList[index].RefreshUI(true, index, null);
            }

            _remainValue.text = User.Me.GetItemNum(itemData.ItemId).ToString();
            _reaminItemIcon.sprite = UIUtil.GetCostCoinSprite((int)(CostType.道具), itemData.ItemId);
            _costItemIcon.sprite = UIUtil.GetCostCoinSprite((int)(CostType.道具), itemData.ItemId);

            _comfirmBtnLabel.text = LocalizationHelper.FormatString("Local_CS_ZYY_55");
            _itemName.text = itemData.LocalName;
        }

        /// <summary>
        /// Called once a hero has been chosen. It fills slots and sets the selection;
        /// _selectedSpecInfo is reset here.
        /// </summary>
        public void RefreshHeroUI(HeroInfo hero)
        {
            _heroInfo = hero;
            _heroItem.gameObject.SetActive(true);

            _heroItem.RefreshFightHeroUI(hero.HeroTemplate, hero.UserData.Level, hero.UserData.IsResonance);

            SpecialityInfo[] specInfo = hero.UserData.SpecialityArray;
            if (specInfo.Length != 0)
            {
                for (int index = 0; index < _specList.Length; ++index)
                {
                    // Filled slots get false and their speciality, and the rest are drawn empty.
                    // Example: 2 specialities and 4 slots give slots 0–1 filled and slots 2–3
                    // empty.
                    if (index < specInfo.Length)
                    {
                        _specList[index].RefreshUI(false, index, specInfo[index]);
                    }
                    else
                    {
                        _specList[index].RefreshUI(true, index, null);
                    }
                }
            }
            else
            {
                for (int index = 0; index < _specList.Length; ++index)
                {
                    _specList[index].RefreshUI(true, index, null);
                }
            }

            _comfirmBtnLabel.text = LocalizationHelper.FormatString("Local_CS_ZYY_55");
            string des = LocalizationHelper.FormatString("Local_CS_ZYY_181");

            _selectedSpecInfo = null;

            // Four or more specialities selects slot 0 and shows its description and the other
            // label. One to three selects index Length, the first empty slot: 2 specialities
            // select slot 2. None selects slot 0. _specList must hold a slot at the chosen index.
            if (specInfo.Length >= 4)
            {
                _selectedSpecIndex = 0;
                _selectedSpecInfo = specInfo[0];
                des = _selectedSpecInfo.LocalDes.ToString();
                _comfirmBtnLabel.text = LocalizationHelper.FormatString("Local_CS_ZYY_56");
            }
            else if (specInfo.Length > 0)
            {
                _selectedSpecIndex = specInfo.Length;
            }
            else
            {
                _selectedSpecIndex = 0;
            }
            _specList[_selectedSpecIndex].SetSelect();
            _specDes.text = des;
        }

        /// <summary>
        /// The old slot is reset before the index is overwritten. Otherwise the previous highlight
        /// would stay on.
        /// </summary>
        public void SpecIconRefreshUI(SpecialityInfo speInfo, int index)
        {
            _selectedSpecInfo = speInfo ;
            _specList[_selectedSpecIndex].SetDefaut();
            _specList[index].SetSelect();
            _selectedSpecIndex = index;
            _specDes.text = _selectedSpecInfo.LocalDes.ToString();
        }

        public void RefreshGetSpeUI()
        {
            // A value of 1 means a speciality was added; the hero comes from "TipSpeHero".
            int newSpeIndex = GS2CSHandler.BlackBoard.GetInt("isTipAddNewSpec");

            RefreshSpec(GS2CSHandler.BlackBoard.GetInfo<HeroInfo>("TipSpeHero"), newSpeIndex == 1 ? true: false);
            if(_comfirmSpeTip.gameObject.activeSelf)
            {
                _comfirmSpeTip.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// The hero must have at least one speciality, since the last element is read. When
        /// isAddNew is set, the selection moves to the last slot: going from 2 to 3 specialities
        /// moves it to slot 2. Otherwise the index stays and that slot is redrawn with the array's
        /// last speciality.
        /// </summary>
        void RefreshSpec(HeroInfo hero, bool isAddNew)
        {
            SpecialityInfo[] specInfo = hero.UserData.SpecialityArray;

            if (specInfo.Length >= 4)
            {
                _comfirmBtnLabel.text = LocalizationHelper.FormatString("Local_CS_ZYY_56");
            }

            if(isAddNew)
            {
                _specList[_selectedSpecIndex].SetDefaut();
                _selectedSpecIndex = specInfo.Length - 1;
            }

            _selectedSpecInfo = specInfo[specInfo.Length - 1];
            _specList[_selectedSpecIndex].RefreshUI(false, _selectedSpecIndex, _selectedSpecInfo);
            _specList[_selectedSpecIndex].SetSelect();
            _specDes.text = _selectedSpecInfo.LocalDes.ToString();
            _remainValue.text = User.Me.GetItemNum(_costItem.ItemId).ToString();
}

        /// <summary>
        /// Builds a comparison of the currently selected speciality against a new one made from the
        /// "tipNewSpeId" blackboard id, with the hero's user id. It shows the confirm sub-tip, then
        /// refreshes the remaining item count.
        /// </summary>
        public void ShowExchangeComfirmUI()
        {
            int newSpeId = GS2CSHandler.BlackBoard.GetInt("tipNewSpeId");

            var result = new ComfirmSpeTipData
            {
                speInfoPre = _selectedSpecInfo,
                speInfoNow = HUSingleton<HeroManager>.Instance.GetNewSpecInstance(newSpeId),
                heroUserId = _heroInfo.UserHeroId
            };

            _comfirmSpeTip.gameObject.SetActive(true);
            _comfirmSpeTip.RefreshUI(result);
            _remainValue.text = User.Me.GetItemNum(_costItem.ItemId).ToString(); 
        }
    }

    /// <summary>
    /// Selection payload sent on "UI2UI": a speciality and its slot index, the same pair that
    /// SpecIconRefreshUI takes.
    /// </summary>
    public class TipSpecIconEventArgs : MMMessageEventArgs
    {
        public SpecialityInfo specInfo;
        public int specIndex;

        public TipSpecIconEventArgs(int msgId, SpecialityInfo Info, int index):base(msgId, "UI2UI")
        {
            specInfo = Info;
            specIndex = index;
        }
    }

}
