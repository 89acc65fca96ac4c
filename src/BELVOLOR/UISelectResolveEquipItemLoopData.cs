/*
 * Row data and row view for a looping list of equipment the player can pick to resolve. Refresh
 * shows icon, level and stars, then may overlay a mask with a chosen tag or a lock tag. The lock
 * check runs last, so equipment that is worn or locked shows the lock tag even when it is also
 * chosen. A click gives the press bounce effect. A row that is chosen, worn or locked sends
 * nothing, and the worn and locked cases show a short message instead. Any other row broadcasts a
 * ChooseResolveEquip event with its equipment.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace BELVOLOR
{
    public class UISelectResolveEquipItemLoopData : LoopScrollBaseData
    {
        public EquipInfo equip;
        public bool IsChosen;
        /// <summary>
        /// ic is the chosen flag stored in IsChosen.
        /// </summary>
        public UISelectResolveEquipItemLoopData(EquipInfo equipData,bool ic)
        {
            this.equip = equipData;
            this.IsChosen = ic;
        }
    }

    public class SelectResolveEquipItemUI : LoopMonoBase
    {
        public static SelectResolveEquipItemUI Intance = new SelectResolveEquipItemUI();

        private GameObject _mask = null;
        private Image _icon = null;
        private Text _level = null;
        private Image _chosenTag = null;
        private Image _lockTag = null;
        private RectTransform _starsRect = null;
        private Image _stars = null;
        private Image _frame = null;

        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            // Press and release go to the nearest UIButtonBounce on the icon or its parents for
            // the bounce effect.
            UIEventListener.Get(_icon.gameObject).OnDown = (obj, pData) =>
            {
                obj.transform.GetComponentInParent<UIButtonBounce>().OnDown();
            };
            UIEventListener.Get(_icon.gameObject).OnUp = (obj, pData) =>
            {
                obj.transform.GetComponentInParent<UIButtonBounce>().OnUp();
            };
            // Reads data[index] when clicked, so the flags checked are whatever that array entry
            // holds at that moment.
            UIEventListener.Get(_icon.gameObject).OnClick = (obj, pData) =>
            {
                //选择分解装备,添加未选择和锁状态判断
                if ((data[index] as UISelectResolveEquipItemLoopData).IsChosen){
                    // An already chosen item is ignored without any message.
                    return;
                }
                // The order is chosen, then worn, then locked, so an item that is both worn and
                // locked only shows the worn message.
                if ((data[index] as UISelectResolveEquipItemLoopData).equip.HeroOwner!=null)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_160"));
                    return;
                }
                if ((data[index] as UISelectResolveEquipItemLoopData).equip.UserData.IsLocked)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_173"));
                    return;
                }
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new ChooseResolveEquipEventArgs((int)WindowEventType.ChooseResolveEquip, (data[index] as UISelectResolveEquipItemLoopData).equip));
            };
        }

        /// <summary>
        /// Sprite and width both come from the same star count, so the strip length matches the
        /// stars drawn.
        /// </summary>
        private void SetStar(int star)
        {
            _stars.sprite = UIUtil.GetStarLevelSprite(star);
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, UIUtil.GetStarImageWidth(star));
        }

        public override void ReloadContent(Transform trans)
        {
            _mask = trans.FindComponent<Transform>("mask").gameObject;
            _icon = trans.FindComponent<Image>("equipIcon");
            _level = trans.FindComponent<Text>("lvlText");
            _frame = trans.FindComponent<Image>("frame");
            _chosenTag = trans.FindComponent<Image>("mask/chosenTag");
            _lockTag = trans.FindComponent<Image>("mask/lockTag");
            _starsRect = trans.FindComponent<RectTransform>("stars");
            _stars = trans.FindComponent<Image>("stars");
        }

        /// <summary>
        /// Passing false hides the whole mask, lock tag included, and does not restore a lock
        /// overlay.
        /// </summary>
        public void SetChosenState(bool isChosen)
        {
            if (isChosen)
            {
                _mask.gameObject.SetActive(true);
                _lockTag.gameObject.SetActive(false);
                _chosenTag.gameObject.SetActive(true);
            }
            else
            {
                _mask.gameObject.SetActive(false);
            }
        }

        public override void Refresh(LoopScrollBaseData data)
        {
            var customData = data as UISelectResolveEquipItemLoopData;
            var equip = customData.equip;
            _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(equip.EquipTemplate.IconPath);
            _level.text = equip.UserData.Level.ToString();

            // Reset first so mask state from an earlier Refresh of this view does not carry over.
            _mask.gameObject.SetActive(false);
            if (customData.IsChosen)
            {
                _mask.gameObject.SetActive(true);
                _lockTag.gameObject.SetActive(false);
                _chosenTag.gameObject.SetActive(true);
            }
            // Runs after the chosen block and overrides it, e.g. a chosen item that is also locked
            // ends with the lock tag shown.
            if (equip.HeroOwner!=null || equip.UserData.IsLocked)
            {
                _mask.gameObject.SetActive(true);
                _lockTag.gameObject.SetActive(true);
                _chosenTag.gameObject.SetActive(false);
            }
            SetStar(equip.EquipTemplate.EquipStar);
        }
    }
}
