/*
 * Fills one equipment card in the exchange popup with the item's name, icon, base attribute line,
 * extra attribute lines, suit panel and equipped marker. Child components are looked up and cached
 * on the first RefreshUI call. Every later call only rewrites the displayed values from the given
 * equipment and its optional owning hero. A null owner gives the suit panel its owner-less form
 * and hides the equipped marker.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class EquipExchangeInfoItemPrefabUI : DecorateMono
    {
        GameObject attriLinePrefab;
        Text equipName;
        EquipReplaceItemDecr equipItem;
        Transform attriBar;
        AttriLabelLinePrefabUI baseAttri;
        Image bgImage;
        EquipInfo _uiEquipData;
        HeroInfo _uiHeroOwner;
        GameObject equipedIcon;
        UISuitPanel _suitPanel;
        AttriLabelLinePrefabUI[] extraAttriLines;
        bool _isInit;
        /// <summary>
        /// Runs once, from the first RefreshUI. The extra attribute line array is captured here, so
        /// lines added under attriBar afterwards are not part of it.
        /// </summary>
        void Init()
        {
            LoadContent();
            attriLinePrefab = ObjectManager.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/EquipReplaceWindow/AttriLabelLinePrefab.prefab", null, 300f);
            extraAttriLines = UIUtil.SetComponentsInChildren<AttriLabelLinePrefabUI>(attriBar);
            _isInit = true;
        }

        void LoadContent()
        {
            bgImage = transform.GetComponent<Image>();
            equipName = UIUtil.FindComponent<Text>(transform, "equipName");
            equipItem = UIUtil.SetComponent<EquipReplaceItemDecr>(transform, "equipItem");
            attriBar = UIUtil.FindComponent<Transform>(transform, "attriBar");
            baseAttri = UIUtil.SetComponent<AttriLabelLinePrefabUI>(transform, "attriBar/baseAttri");
            _suitPanel = UIUtil.SetComponent<UISuitPanel>(transform, "suitPlus");
            equipedIcon = UIUtil.FindComponent<Transform>(transform, "equipedIcon").gameObject;
        }

        int GetEquipSuitCount(int equipOrderId)
        {
            int result = 0;
            for(int i = 0; i < _uiHeroOwner.UserData.EquipArray.Length; i++)
            {
                EquipInfo currentEquip = _uiHeroOwner.UserData.EquipArray[i];
                if(currentEquip != null && currentEquip.EquipTemplate.SuitId == equipOrderId)
                {
                    result++;
                }
            }
            return result;
        }

        /// <summary>
        /// When owner is set, its equip array is passed to the suit panel along with the true flag;
        /// when it is null, the panel gets only the suit id.
        /// </summary>
        public void RefreshUI(EquipInfo equip, HeroInfo owner)
        {
            if(!_isInit)
            {
                Init();
            }
            _uiHeroOwner = owner;
            _uiEquipData = equip;
            // The suit panel is shown only when the template's suit id is not -1 and EquipManager
            // returns a suit for it; otherwise it is hidden.
            if(HUSingleton<EquipManager>.Instance.GetSuit(_uiEquipData.EquipTemplate.SuitId) != null && _uiEquipData.EquipTemplate.SuitId != -1)
            {
                _suitPanel.gameObject.SetActive(true);
                if(owner != null)
                {
                    _suitPanel.RefreshSuitUI(_uiEquipData.EquipTemplate.SuitId, owner.UserData.EquipArray, true);
                }else
                { 
                    _suitPanel.RefreshSuitUI(_uiEquipData.EquipTemplate.SuitId);
                }
            }else
            {
                _suitPanel.gameObject.SetActive(false);
            }

            equipName.text = LocalizationHelper.FormatString(equip.EquipTemplate.NameTag);
            equipItem.RefreshUI(equip);
            // Growth scales linearly with level: a BaseAttriGrowth of 5 on a level 3 item passes
            // 15 alongside the base value.
            baseAttri.InitLine(true, 0, equip.GetBaseDisplayAttri(), equip.EquipTemplate.BaseAttriValue, equip.EquipTemplate.BaseAttriGrowth * equip.UserData.Level);

            var extraAttriArray = equip.GetExtraDisplayAttri();
            // Every slot from index 1 is first reset with InitLine(false, i * 2), so lines left
            // from a previously shown item with more extras do not linger; slot 0 is never touched
            // by this loop.
            for(int i = 1; i < extraAttriLines.Length; i++)
            {
                extraAttriLines[i].InitLine(false, i * 2);
            }
            for(int i = 0; i < extraAttriArray.Count; i++)
            {
                // Base and growth values come from EquipManager's table for this attribute type at
                // the item's star level. Growth is GrowValue times the item level.
                var tempAttribute = HUSingleton<EquipManager>.Instance.GetExtraAttri(extraAttriArray[i].Type, equip.EquipTemplate.EquipStar);
                int baseValue = tempAttribute.BaseValue;
                int growth = tempAttribute.GrowValue * equip.UserData.Level;
                // Extra attribute i goes into slot i + 1. With 4 slots, only the first 3 extras
                // are shown and any further ones are dropped.
                if (i + 1 < extraAttriLines.Length)
                    extraAttriLines[i + 1].InitLine(true, 0, extraAttriArray[i], baseValue, growth);
            }
            if (owner == null)
            {
                SetEquipedIcon(false);
            }
            else
            {
                SetEquipedIcon(true);
            }
        }

        public void SetEquipedIcon(bool isEquiped)
        {
            equipedIcon.gameObject.SetActive(isEquiped);
        }
    }
}
