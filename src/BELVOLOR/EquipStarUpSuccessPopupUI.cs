/*
 * Shows the result of an equipment star-up as a popup: the old and new star sprites and a column
 * of attribute lines comparing the equipment before and after. Init finds the child objects, makes
 * a click on the mask close the window and collects the attribute line components. Open then
 * stores the EquipStarUpSuccessPopupData, plays the tween animation and fills every line from the
 * data's old and new EquipInfo.
 */
using MMLib.UI;
using MMLib;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// Payload passed to Open; RefreshUI reads both equipment snapshots, so both must be set.
    /// </summary>
    public class EquipStarUpSuccessPopupData : UIBaseData
    {
        public EquipInfo newEquipInfo;
        public EquipInfo oldEquipInfo;
    }
    [UIWindow("EquipStarupPopup/EquipStarUpSuccessPopup", UIWindowType.Popup, 0)]
    public class EquipStarUpSuccessPopupUI : UIBaseWindow
    {
        private Image mask;
        private Image preStar;
        private Image afterStar;
        private RectTransform preStarRect;
        private RectTransform afterStarRect;
        private Transform attributeRaising;
        private EquipAttriChangeLinePrefabUI[] attriList;

        private EquipStarUpSuccessPopupData _uiData;

        protected override void Init()
        {
            // Runs before the listener and the line lookup below, because mask and
            // attributeRaising are only assigned here.
            LoadContent();

            UIEventListener.Get(mask.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                DQWindowManager.Instance.CloseWindow<EquipStarUpSuccessPopupUI>();
            };

            // Every line component under attributeRaising, in child order; RefreshUI addresses
            // them by index, with slot 0 the level cap, slot 1 the base attribute and slots 2 and
            // up the level bonuses.
            attriList = UIUtil.SetComponentsInChildren<EquipAttriChangeLinePrefabUI>(attributeRaising);
        }

        protected override void LoadContent()
        {
            preStar = UIUtil.FindComponent<Image>(transform, "bg/preStar");
            afterStar = UIUtil.FindComponent<Image>(transform, "bg/nowStar");
            preStarRect = UIUtil.FindComponent<RectTransform>(transform, "bg/preStar");
            afterStarRect = UIUtil.FindComponent<RectTransform>(transform, "bg/nowStar");
            attributeRaising = UIUtil.FindComponent<Transform>(transform, "bg/attributeRaising");
            mask = UIUtil.FindComponent<Image>(transform, "mask");
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);

            // An argument of another type leaves _uiData null, and RefreshUI then fails on its
            // first read.
            _uiData = baseData as EquipStarUpSuccessPopupData;

            //播放动画
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1);
            RefreshUI();
        }


        public  void RefreshUI()
        {
            EquipInfo currentEquip = _uiData.oldEquipInfo;
            EquipInfo nextEquip = _uiData.newEquipInfo;


            // The star pair comes from the old equipment alone, because SetNewStar shows that star
            // and the one above it.
            SetNewStar(currentEquip.EquipTemplate.EquipStar);


            attriList[0].RefreshUI(
                MMLib.HUSingleton<EquipManager>.Instance.GetLimitMaxLevel(currentEquip.EquipTemplate.EquipStar),
                MMLib.HUSingleton<EquipManager>.Instance.GetLimitMaxLevel(nextEquip.EquipTemplate.EquipStar));

            attriList[1].RefreshUI(currentEquip.GetBaseDisplayAttri().Type,
              currentEquip.GetBaseDisplayAttri().Value, nextEquip.GetBaseDisplayAttri().Value);

            // First hide every bonus slot, passing 2 for slot 2, 4 for slot 3 and so on; the two
            // steps below then overwrite the slots that have data.
            for (int i = 2; i < attriList.Length; ++i)
            {

                attriList[i].RefreshUI(2 * (i - 1), false);
            }

            // 已经激活的等级加成
            for (int k = 2; k < currentEquip.GetExtraDisplayAttri().Count + 2; ++k)
            {
                // Bonuses are matched by position, so the old equipment's bonus k-2 is compared
                // with the new one's bonus k-2; with 2 old bonuses, slots 2 and 3 are filled.
                int before = currentEquip.GetExtraDisplayAttri()[k - 2].Value;
                int after = nextEquip.GetExtraDisplayAttri()[k - 2].Value;
                attriList[k].RefreshUI(currentEquip.GetExtraDisplayAttri()[k - 2].Type, before, after);
            }

            // 新激活的等级加成
            if (nextEquip.GetExtraDisplayAttri().Count > currentEquip.GetExtraDisplayAttri().Count)
            {
                // When the new equipment has more bonuses, only its last one is shown, with just
                // its new value, in the slot right after the old bonuses; with 2 old and 3 new
                // bonuses that is slot 4 showing new bonus index 2.
                attriList[2 + currentEquip.GetExtraDisplayAttri().Count].RefreshUI(
                    nextEquip.GetExtraDisplayAttri()[nextEquip.GetExtraDisplayAttri().Count - 1].Type,
                    nextEquip.GetExtraDisplayAttri()[nextEquip.GetExtraDisplayAttri().Count - 1].Value);
            }
        }


        /// <summary>
        /// Sets each image's sprite and horizontal size from UIUtil for its star count: for star 3
        /// the before image uses 3 and the after image uses 4.
        /// </summary>
        void SetNewStar(int star)
        {
            preStar.sprite = UIUtil.GetStarLevelSprite(star);
            preStarRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, UIUtil.GetStarImageWidth(star));

            afterStar.sprite = UIUtil.GetStarLevelSprite(star+1);
            afterStarRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, UIUtil.GetStarImageWidth(star + 1));
        }
    }
}
