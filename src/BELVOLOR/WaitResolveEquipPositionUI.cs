/*
 * Drives one equipment slot in a row of numbered positions. It sets itself up on the first
 * RefreshUI or SetStar call: it finds the child widgets, loads a bounce curve and wires press
 * handlers. On press the slot shrinks, and on release it springs back and broadcasts a message
 * carrying the slot's positionID. RefreshUI hides the item when given null, and otherwise shows
 * the icon, level and stars.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class WaitResolveEquipPositionUI : DecorateMono
    {
        /// <summary>
        /// Set from outside the class; it is the only payload of the message cast on release, and
        /// it tells listeners which slot was pressed.
        /// </summary>
        public int positionID;
        private Image _equipIcon;
        private Image bg;
        private Transform _equipItem;
        private Text _equipLevel;
        private RectTransform _starsRect;
        private Image _stars;
        
        private EquipInfo equipData;
        
        private bool _isInit = false;
        private DG.Tweening.Tweener clickAni;
        
        AnimationCurve bounceCurve = null;

        void init()
        {
            LoadContent();
            
            _isInit = true;
            
            bounceCurve = MMSingleton<ResourceManager>.Instance.Load<UIAnimationCurveObject>("Assets/Contents/Prefab/UI/iconBounceCurve.asset", EUnloadResType.Stay, 300).AnimationCurve;

            // Scales the whole slot, not just the icon, to 0.8 over 0.3 seconds with an
            // overshooting ease.
            UIEventListener.Get(_equipIcon.gameObject).OnDown = (GameObject _, PointerEventData __) =>
            {
                clickAni = gameObject.GetComponent<RectTransform>().DOScale(new Vector3(0.8f, 0.8f, 0.8f), 0.3f).SetEase(Ease.OutBack);
            };

            UIEventListener.Get(_equipIcon.gameObject).OnUp = (GameObject _, PointerEventData __) =>
            {
                // Returns the slot to full scale over 0.35 seconds along the loaded curve, then
                // sends message 32 with this slot's index on every release.
                clickAni = gameObject.GetComponent<RectTransform>().DOScale(new Vector3(1f, 1f, 1f), 0.35f).SetEase(bounceCurve);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new PressPositionButtonEventArgs(32, positionID));
            };
        }

        void LoadContent()
        {
            _equipIcon = UIUtil.FindComponent<Image>(transform, "equipItem/equipIcon");
            bg = gameObject.GetComponent<Image>();
            _equipItem = UIUtil.FindComponent<Transform>(transform, "equipItem");
            _equipLevel = UIUtil.FindComponent<Text>(transform, "equipItem/lvlText");
            _starsRect = UIUtil.FindComponent<RectTransform>(transform, "equipItem/stars");
            _stars = UIUtil.FindComponent<Image>(transform, "equipItem/stars");
        }

        void SetStar(int star)
        {
            if (!_isInit)
            {
                init();
            }

            _stars.sprite = UIUtil.GetStarLevelSprite(star);
            // The width is taken from the same star count as the sprite, so the strip is sized to
            // match it.
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, UIUtil.GetStarImageWidth(star));
        }

        public void RefreshUI(EquipInfo equip)
        {
            if (!_isInit)
            {
                init();
            }

            equipData = equip;
            // A null equip empties the slot; equipData is still assigned first, so it reflects the
            // empty state.
            if (equip == null)
            {
                _equipItem.gameObject.SetActive(false);
                return;
            }
            
            _equipItem.gameObject.SetActive(true);
            _equipIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(equipData.EquipTemplate.IconPath);
            _equipLevel.text = equipData.UserData.Level.ToString();
            SetStar(equipData.EquipTemplate.EquipStar);
        }
        
    }
}
