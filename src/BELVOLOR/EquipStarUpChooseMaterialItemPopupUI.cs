/*
 * Drives one cell of the material-choice list in the equipment star-up flow. Each loop data entry
 * pairs an equipment with a chosen flag. Tapping a free, unlocked cell casts a
 * ChooseStarUpMaterialEquipEventArgs with id 23 on the "UI2UI" channel, and the choose popup
 * handles it. A single shared item instance serves every cell: ReloadContent rebinds its fields to
 * a cell transform, InitButtonEvents wires that cell's taps, and Refresh draws it. The three calls
 * must run in that order.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class EquipStarUpMaterialItemLoopData : LoopScrollBaseData
    {
        public EquipInfo equipData;

        /// <summary>
        /// Read by Refresh to show the chosen tag; the popup flips it in place when a selection
        /// changes.
        /// </summary>
        public bool IsChosen;

        public EquipStarUpMaterialItemLoopData(EquipInfo eData, bool ic)
        {
            this.equipData = eData;
            this.IsChosen = ic;
        }
    }

    public class ChooseStarUpMaterialEquipEventArgs : MMMessageEventArgs
    {
        public EquipInfo chooseEquip;

        public ChooseStarUpMaterialEquipEventArgs(int msgId, EquipInfo info) : base(msgId, "UI2UI")
        {
            this.chooseEquip = info;
        }
    }


    public class EquipStarUpChooseMaterialItemUI : LoopMonoBase
    {
        /// <summary>
        /// Shared by all cells, so its fields only point at the cell that was handled last.
        /// </summary>
        public static EquipStarUpChooseMaterialItemUI Instance = new EquipStarUpChooseMaterialItemUI();

        //UIreferences
        GameObject _mask;

        Image _icon;
        Text _equipLevel;

        Image _chosenTag;
        Image _lockTag;

        RectTransform _starsRect;
        Image _stars;

        AnimationCurve bounceCurve;

        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            EquipStarUpMaterialItemLoopData material = data[index] as EquipStarUpMaterialItemLoopData;

            // Held in a local so the tap closures keep this cell's equipment even after the shared
            // fields are rebound to another cell.
            EquipInfo _uiEquipData = material.equipData;

            UIEventListener.Get(_icon.gameObject).OnDown = delegate (GameObject obj, PointerEventData pData)
            {
                obj.transform.GetComponentInParent<UIButtonBounce>().OnDown();
            };
            UIEventListener.Get(_icon.gameObject).OnUp = delegate (GameObject obj, PointerEventData pData)
            {
                obj.transform.GetComponentInParent<UIButtonBounce>().OnUp();
                // Equipped items and then locked items only show a message; only equipment with no
                // owner that is not locked raises message 23.
                if (_uiEquipData.HeroOwner != null)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_160"));
                }
                else if (_uiEquipData.UserData.IsLocked)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_173"));
                }
                else
                {
                    // Id 23 is what the choose popup's UI2UI handler treats as a selection toggle.
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new ChooseStarUpMaterialEquipEventArgs(23, _uiEquipData));
                }
            };
        }

        public override void ReloadContent(Transform transform)
        {
            bounceCurve = ResourceManager.Instance.Load<UIAnimationCurveObject>("Assets/Contents/Prefab/UI/iconBounceCurve.asset", EUnloadResType.NORMAL, 300f).AnimationCurve;

            _mask = UIUtil.FindComponent<Transform>(transform, "mask").gameObject;
            _icon = UIUtil.FindComponent<Image>(transform, "equipIcon");
            _equipLevel = UIUtil.FindComponent<Text>(transform, "lvlText");

            _chosenTag = UIUtil.FindComponent<Image>(transform, "mask/chosenTag");
            _lockTag = UIUtil.FindComponent<Image>(transform, "mask/lockTag");

            _starsRect = UIUtil.FindComponent<RectTransform>(transform, "stars");
            _stars = UIUtil.FindComponent<Image>(transform, "stars");
        }

        private void SetStar(int star)
        {
            _stars.sprite = UIUtil.GetStarLevelSprite(star);
            // The strip width follows the star count, so its size matches the star sprite chosen
            // just above.
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, (float)UIUtil.GetStarImageWidth(star));
        }

        public override void Refresh(LoopScrollBaseData data)
        {
            EquipStarUpMaterialItemLoopData materialData = data as EquipStarUpMaterialItemLoopData;
            EquipInfo thisData = materialData.equipData;
            bool isChosen = materialData.IsChosen;

            _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(thisData.EquipTemplate.IconPath);
            _equipLevel.text = thisData.UserData.Level.ToString();

            // Cells are recycled, so the mask is cleared first to drop state left from a previous
            // item.
            _mask.gameObject.SetActive(false);

            if (isChosen)
            {
                _mask.gameObject.SetActive(true);
                _lockTag.gameObject.SetActive(false);
                _chosenTag.gameObject.SetActive(true);
            }
            // This check runs after the chosen check, so an equipped or locked item shows the lock
            // tag instead of the chosen tag even when it is flagged as chosen.
            if (thisData.HeroOwner != null || thisData.UserData.IsLocked)
            {
                _mask.gameObject.SetActive(true);
                _lockTag.gameObject.SetActive(true);
                _chosenTag.gameObject.SetActive(false);
            }

            SetStar(thisData.EquipTemplate.EquipStar);
        }
    }
}
