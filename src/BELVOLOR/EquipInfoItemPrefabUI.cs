/*
 * Fills an equipment detail card. It shows the item icon, name, base attribute and extra attribute
 * slots, the set-bonus panel, and a wear or take-off button. RefreshUI builds the card on first
 * use, stores the equipment and its hero, and then pushes values into the small icon widget and
 * each attribute row. The button handlers are set up once in Init but read the stored equipment
 * and hero when clicked, so they always act on the most recent RefreshUI data. The handlers send
 * wear and take-off requests to the game server.
 */
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// Small icon widget that shows an equipment's sprite, level and star strip; it binds its
    /// children lazily on its first refresh.
    /// </summary>
    internal class EquipReplaceItemDecr:DecorateMono
    {
        private Image icon ;
        private Image frame;
        private GameObject lvlBar;
        private Text lvlText;
        
        private RectTransform _starsRect;
        private Image _stars;
        private EquipInfo thisEquipInfo;
        private bool _isInit;

        private void init()
        {
            LoadContent();
            _isInit = true;
        }

        private void LoadContent()
        {
            icon = UIUtil.FindComponent<Image>(transform, "equipIcon");
            frame = UIUtil.FindComponent<Image>(transform, "frame");
            lvlBar = UIUtil.FindComponent<Transform>(transform, "lvlBg").gameObject;
            lvlText = UIUtil.FindComponent<Text>(transform, "lvlBg/lvlLabel");
            
            _starsRect = UIUtil.FindComponent<RectTransform>(transform, "stars");
            _stars = UIUtil.FindComponent<Image>(transform, "stars");
        }

        /// <summary>
        /// Swaps the star sprite for the given count and resizes the strip to match that count's
        /// width.
        /// </summary>
        private void SetStar(int star)
        {
            _stars.sprite = UIUtil.GetStarLevelSprite(star);
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, UIUtil.GetStarImageWidth(star));
        }
        public void RefreshUI(EquipInfo equip)
        {
            if (!_isInit)
            {
                init();
            }

            thisEquipInfo = equip;
            icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(equip.EquipTemplate.IconPath);
            // A level of 0 leaves the label text as it was.
            if (equip.UserData.Level != 0)
            {
                lvlText.text = equip.UserData.Level + "";
            }

            SetStar(equip.EquipTemplate.EquipStar);
        }
    }
    public class EquipInfoItemPrefabUI : DecorateMono
    {
        private GameObject attriLinePrefab;
        private Text equipName;
        private EquipReplaceItemDecr equipItem;
        private Transform attriBar;
        private AttriLabelLinePrefabUI baseAttri;
        private AttriLabelLinePrefabUI[] extraAttriLines;
        private Image bgImage;
        private GameObject _wearBtn;
        private GameObject _unEquipBtn;

        private EquipInfo _uiEquipData;
        private HeroInfo _uiHeroOwner;
        private GameObject _wearingIcon;
        private UISuitPanel _suitPanel;
        
        private bool _isInit;

        /// <summary>
        /// Must run before any RefreshUI work, because the attribute row array and the button
        /// handlers are created here.
        /// </summary>
        private void Init()
        {
            LoadContent();
            attriLinePrefab = MMLib.MMSingleton<ObjectManager>.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/EquipReplaceWindow/AttriLabelLinePrefab.prefab", null, 300);
            // The extra attribute slots are taken from the children of attriBar.
            extraAttriLines = UIUtil.SetComponentsInChildren<AttriLabelLinePrefabUI>(attriBar);
            // Wearing is refused when the equipment's star is above the maximum the hero's star
            // allows. For example, if the hero's limit is 4 and the item has 5 stars, the message
            // shows 4 and no request is sent.
            UIEventListener.Get(_wearBtn).OnClick = (go, data) =>
            {
                int heroStar = _uiHeroOwner.HeroTemplate.Star;
                if (HUSingleton<EquipManager>.Instance.GetMaxEquipStarByHeroRank(heroStar) < _uiEquipData.EquipTemplate.EquipStar)
                {
                    UIUtil.ShowShortMessage(MMLib.LocalizationHelper.FormatString("Local_CS_JG_176", HUSingleton<EquipManager>.Instance.GetMaxEquipStarByHeroRank(heroStar)));
                    return;
                }
                CS2GSHandler.WearEquip(User.Me.UserId, _uiHeroOwner.UserData.UserHeroId, _uiEquipData.UserData.UserEquipId);
            };
            UIEventListener.Get(_unEquipBtn).OnClick = (go, data) =>
            {
                // Taking off identifies the item by its equipment type, the hero's slot, not by
                // the equipment id.
                CS2GSHandler.TakeOffEquip(User.Me.UserId, _uiHeroOwner.UserData.UserHeroId, _uiEquipData.EquipTemplate.EquipType);
            };
            _isInit = true;
        }

        private void LoadContent()
        {
            bgImage = transform.GetComponent<Image>();
            equipName = UIUtil.FindComponent<Text>(transform, "equipName");
            equipItem = UIUtil.SetComponent<EquipReplaceItemDecr>(transform, "equipItem");
            attriBar = UIUtil.FindComponent<Transform>(transform, "attriBar");
            baseAttri = UIUtil.SetComponent<AttriLabelLinePrefabUI>(transform, "attriBar/baseAttri");
            _wearBtn = UIUtil.FindComponent<Transform>(transform, "changeButton").gameObject;
            _unEquipBtn = UIUtil.FindComponent<Transform>(transform, "unEquipButton").gameObject;
            _wearingIcon = UIUtil.FindComponent<Transform>(transform, "equipedIcon").gameObject;
            _suitPanel = UIUtil.SetComponent<UISuitPanel>(transform, "suitPlus");
        }

        /// <summary>
        /// Counts the hero's equipped items whose SuitId matches the argument, skipping empty
        /// slots. The result ranges from 0 to the length of EquipArray.
        /// </summary>
        private int GetEquipSuitCount(int equipOrderId)
        {
            int retCount = 0;
            for (int i = 0; i < _uiHeroOwner.UserData.EquipArray.Length; i++)
            {
                var hasEquip = _uiHeroOwner.UserData.EquipArray[i];
                if (hasEquip != null && hasEquip.EquipTemplate.SuitId == equipOrderId)
                {
                    retCount++;
                }
            }

            return retCount;
        }
        /// <summary>
        /// The owner must be non-null, because the suit panel and the wear handlers read its data.
        /// </summary>
        public void RefreshUI(EquipInfo equip, HeroInfo owner)
        {
            if (!_isInit)
            {
                Init();
            }

            _uiHeroOwner = owner;
            _uiEquipData = equip;  
            
            // The set panel is shown only when the suit lookup succeeds and the SuitId is not -1.
            // Otherwise it is hidden.
            if (HUSingleton<EquipManager>.Instance.GetSuit(_uiEquipData.EquipTemplate.SuitId) != null && _uiEquipData.EquipTemplate.SuitId != -1)
            {
                _suitPanel.gameObject.SetActive(true);
                _suitPanel.RefreshSuitUI(_uiEquipData.EquipTemplate.SuitId, owner.UserData.EquipArray, true);
            }
            else
            {
                _suitPanel.gameObject.SetActive(false);
            }
            
            equipName.text = LocalizationHelper.FormatString(equip.EquipTemplate.NameTag);
            equipItem.RefreshUI(equip);            

            //基础属性
            baseAttri.InitLine(true, 0, equip.GetBaseDisplayAttri(), equip.EquipTemplate.BaseAttriValue, equip.EquipTemplate.BaseAttriGrowth * equip.UserData.Level);
            
            //额外属性
            List<EquipDisplayAttri> extraAttriList = equip.GetExtraDisplayAttri();
            //额外属性先置为未解锁
            for (int i = 1; i < extraAttriLines.Length; i++)
            {
                // Every slot from 1 onward is first reset to locked. The text names the star level
                // i*2, so slot 1 needs 2 stars and slot 3 needs 6.
                extraAttriLines[i].InitLine(false, i * 2, null);
            }
            //刷新装备有的
            for (int i = 0; i < extraAttriList.Count; i++)
            {
                // The stats come from the attribute type and the equipment's star level, not from
                // the attribute entry itself.
                var attriInfo = HUSingleton<EquipManager>.Instance.GetExtraAttri(extraAttriList[i].Type, equip.EquipTemplate.EquipStar);
                int attriBaseValue = attriInfo.BaseValue;
                // The bonus is growth times level; for example, GrowValue 4 at level 5 gives
                // "+20".
                int attriExtraValue = attriInfo.GrowValue * equip.UserData.Level;
                // Entry i goes into slot i+1, so slot 0 is never written by these loops. Entries
                // with no matching slot are dropped.
                if (i + 1 < extraAttriLines.Length)
                {
                    extraAttriLines[i + 1].InitLine(true, baseValue: attriBaseValue, extraValue: attriExtraValue, attri: extraAttriList[i]);
                }
            }

            // An item that already has a hero owner shows the equipped icon and the take-off
            // button. Any other item shows the wear button.
            if (_uiEquipData.HeroOwner != null)
            {
                _wearingIcon.SetActive(true);
                _unEquipBtn.gameObject.SetActive(true);
                _wearBtn.gameObject.SetActive(false);
            }
            else
            {
                _wearingIcon.SetActive(false);
                _unEquipBtn.gameObject.SetActive(false);
                _wearBtn.gameObject.SetActive(true);                
            }
        }
    }
}
