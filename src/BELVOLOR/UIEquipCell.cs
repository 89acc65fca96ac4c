/*
 * Renders one equipment slot of a hero: either an empty placeholder with the slot's icon, or the
 * worn piece with its icon, star strip and level. The owner calls SetEquipType first, which runs
 * Init once to cache child widgets and wire the click handler. SetEquip comes after and relies on
 * those cached widgets. Clicking an empty slot opens the replace window with unworn pieces of this
 * type; clicking a filled slot broadcasts a tip event carrying the piece and the cell's position.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MMLib.UI;
using MMLib;

namespace BELVOLOR
{
    public class UIEquipCell : DecorateMono
    {
        // transforms
        GameObject _bg; //btn
        GameObject _empty;
        GameObject _equiped;
        GameObject _newTip;

        Image _emptyIcon;

        Image _equipIcon;
        Text _equipLevel;
        GameObject _equipLevelBg;
        Image _stars;
        RectTransform _starsRect;

        /// <summary>
        /// Star-up red dot on the cell itself. It is separate from _newTip, which marks an empty
        /// slot that has a usable piece.
        /// </summary>
        NewDotHelper _newRedDot;

        // datas
        EquipType _thisEquipType;
        EquipInfo _thisEquipInfo;
        HeroInfo _thisHeroOwner;

        // status
        bool _isInit;

        /// <summary>
        /// Starts in the empty state with the tip hidden until SetEquip says otherwise.
        /// </summary>
        private void Init()
        {
            LoadContent();
            _empty.SetActive(true);
            _equiped.SetActive(false);

            _newTip.SetActive(false);

            UIEventListener.Get(_bg).OnClick = 
            delegate (GameObject obj, PointerEventData eventData) 
            {
                // The handler reads _thisEquipInfo and _thisEquipType at click time, so it follows
                // the latest SetEquip and SetEquipType calls.
                if (_thisEquipInfo == null)
                {
                    UIEquipReplaceWindowData data = new UIEquipReplaceWindowData();
                    // Only unworn pieces of this slot's type are offered, sorted by
                    // EquipValueComparer. OriginEquip is null here because the slot is empty.
                    data.AvailableEquipList = User.Me.GetEquips().FindAllInternal(t => { return t.EquipTemplate.EquipType == _thisEquipType && t.HeroOwner == null; });
                    data.AvailableEquipList.Sort(new EquipValueComparer(true));
                    data.OriginEquip = _thisEquipInfo;
                    data.ChosenEquip = null;
                    data.EType = _thisEquipType;
                    data.HeroOwner = _thisHeroOwner;
                    DQWindowManager.Instance.OpenWindow<UIEquipReplaceWindow>(data);
                }
                else
                {
                    // A filled slot opens no window itself. It casts HeroDetailEquipTipEventArgs
                    // with the piece and this cell's world position for placing the tip.
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new HeroDetailEquipTipEventArgs(_thisEquipInfo, transform.position));
                }
            };

            _isInit = true;
        }
        
        private void LoadContent()
        {
            _bg = UIUtil.FindComponent<Transform>(transform, "bg").gameObject;
            _empty = UIUtil.FindComponent<Transform>(transform, "empty").gameObject;
            _equiped = UIUtil.FindComponent<Transform>(transform, "equiped").gameObject;

            _emptyIcon =  UIUtil.FindComponent<Image>(_empty.transform, "icon");

            _equipIcon = UIUtil.FindComponent<Image>(_equiped.transform, "equipIcon");
            _equipLevelBg = UIUtil.FindComponent<Transform>(_equiped.transform, "levelBg").gameObject;
            _equipLevel = UIUtil.FindComponent<Text>(_equipLevelBg.transform, "level");
            _newTip = UIUtil.FindComponent<Transform>(transform, "newTip").gameObject;

            _starsRect = UIUtil.FindComponent<RectTransform>(_equiped.transform, "stars");
            _stars = UIUtil.FindComponent<Image>(_equiped.transform, "stars");
            _newRedDot = UIUtil.SetComponent<NewDotHelper>(transform, "");
        }

        /// <summary>
        /// Must be called before SetEquip because it is the only method that runs Init. The empty
        /// icon is chosen from the slot type.
        /// </summary>
        public void SetEquipType(EquipType type)
        {
            if (!_isInit)
                Init();

            _thisEquipType = type;

            _emptyIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Equip", GetEmptySpriteName(_thisEquipType));
        }

        /// <summary>
        /// The dot is off for an empty slot; otherwise it follows User.Me.IsEquipStarUpAvailable
        /// for the shown piece.
        /// </summary>
        public void SetNewDotStatus()
        {
            if(_thisEquipInfo == null)
            {
                _newRedDot.SetNewDot(false);
            }
            else
            {
                _newRedDot.SetNewDot(User.Me.IsEquipStarUpAvailable(_thisEquipInfo));
            }
        }

        /// <summary>
        /// Stores the owner and piece for the click handler, switches between the filled and empty
        /// views, then refreshes the red dot. showRedTip only matters when equip is null.
        /// </summary>
        public void SetEquip(HeroInfo owner, EquipInfo equip, bool showRedTip = false)
        {
            _thisHeroOwner = owner;
            _thisEquipInfo = equip;
            if (equip != null)
            {
                _newTip.SetActive(false);
                _empty.SetActive(false);
                _equiped.SetActive(true);

                _equipIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_thisEquipInfo.EquipTemplate.IconPath);
                // The star sprite and the strip width both come from EquipStar, so they change
                // together.
                _stars.sprite = UIUtil.GetStarLevelSprite(_thisEquipInfo.EquipTemplate.EquipStar);
                _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, UIUtil.GetStarImageWidth(_thisEquipInfo.EquipTemplate.EquipStar));

                // Level 0 clears the text, so a cell reused for a new piece shows no stale level.
                if(_thisEquipInfo.UserData.Level != 0)
                {
                    // A level of 4 shows as " 4", with a leading space.
                    _equipLevel.text = string.Format(" {0}", _thisEquipInfo.UserData.Level.ToString());
                }
                else
                {
                    _equipLevel.text = string.Empty;
                }
            }
            else
            {
                _newTip.SetActive(showRedTip);
                _empty.SetActive(true);
                _equiped.SetActive(false);
            }

            SetNewDotStatus();
        }

        /// <summary>
        /// Maps each slot type to its placeholder sprite name in the "Equip" group passed to
        /// GetSprite. None, and any value without a case, falls to the default.
        /// </summary>
        string GetEmptySpriteName(EquipType type)
        {
            switch(type)
            {
                case EquipType.Helmet:
                    return "5_equipment_1";
                case EquipType.Weapon:
                    return "5_equipment_2" ;
                case EquipType.Armour:
                    return "5_equipment_3" ;
                case EquipType.Gloves:
                    return "5_equipment_4" ;
                case EquipType.Boots:
                    return "5_equipment_5";
                case EquipType.Ring:
                    return "5_equipment_6" ;
                default:
                    return string.Empty;
            }
        }
    }
}
