/*
 * Shows one material slot of the equipment star-up popup. The slot has an icon, a star strip, a
 * "current/needed" count with a fill bar, and a plus button. RefreshItem loads the references on
 * its first call and redraws the slot from an EquipStarUpInfo. It greys the icon and stars until
 * enough material is chosen, and runs or pauses a looping fade on the plus button depending on
 * availability. Tapping the icon casts message 21 with the slot's info and matID so the material
 * choose page can open.
 */
using System;
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class EquipStarUpMaterialItemUI : DecorateMono
    {
        //UI references
        private Image icon;

        private Text numLabel;

        private Image progress;

        Image plus;

        Image _frame;

        /// <summary>
        /// Set by the owner and forwarded in message 21 to identify this slot.
        /// </summary>
        public int matID;

        private Image star;

        RectTransform _starsRect;

        //data members
        private bool _isInit;

        private EquipStarUpInfo thisInfo;

        private Material grey;

        /// <summary>
        /// Created once in init and only played or paused afterwards, so refreshes never stack
        /// extra tweens.
        /// </summary>
        private Tweener shineAni;

        public void init()
        {
            LoadContent();
            _isInit = true;

            grey = ResourceManager.Instance.Load<Material>("Assets/Contents/Mat/MatGrayImage.mat", EUnloadResType.NORMAL, 300f);
            // Fades the plus image to alpha 0 over 0.8 seconds and back, looping forever (-1
            // loops, yoyo).
            shineAni = plus.DOFade(0, 0.8f).SetLoops(-1, LoopType.Yoyo);
            UIEventListener.Get(icon.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
             {
                 // thisInfo is read when the click happens, so the message carries the info from
                 // the latest RefreshItem.
                 HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new OpenEquipStarUpMaterialChoosePageEventArgs(21, thisInfo, matID));
             };
        }

        protected void LoadContent()
        {
            icon = UIUtil.FindComponent<Image>(transform, "icon");
            progress = UIUtil.FindComponent<Image>(transform, "countBar/progress");
            numLabel = UIUtil.FindComponent<Text>(transform, "countBar/progressLabel");
            star = UIUtil.FindComponent<Image>(transform, "stars");
            _starsRect = UIUtil.FindComponent<RectTransform>(transform, "stars");

            plus = UIUtil.FindComponent<Image>(transform, "materialAddButton");

            _frame= UIUtil.FindComponent<Image>(transform, "frame");
        }

        public void RefreshItem(EquipStarUpInfo info, int currentCount, bool isAvailable)
        {
            if (!_isInit) init();

            thisInfo = info;

            _frame.sprite= MMSingleton<UISpriteManager>.Instance.GetSprite("Equip", "17_equipmentframe_1");

            // A NONE slot is hidden and returns before any label or material is touched.
            if (info.Type == EquipStarUpType.NONE)
            {
                gameObject.SetActive(false);
                return;
            }
            else if (info.Type == EquipStarUpType.SPE_EQUIP)
            {
                // Only SPE_EQUIP sets the icon sprite; other types keep the sprite that was
                // already there.
                icon.material = null;
                string path = HUSingleton<EquipManager>.Instance.GetEquipInfoTemplate(info.DetailId).IconPath;
                icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(path);
            }


            star.sprite = UIUtil.GetStarLevelSprite(info.Star);
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, UIUtil.GetStarImageWidth(info.Star));
            numLabel.text = $"{currentCount}/{info.NumNeed}";

            // For example, 1 of 3 gives a fill of about 0.333; Unity clamps fillAmount to 0..1, so
            // counts above the need show a full bar.
            progress.fillAmount = (float)currentCount / info.NumNeed;

            if (isAvailable)
            {
                plus.material = null;
                shineAni.Play();
            }
            else
            {
                plus.material = grey;
                shineAni.Pause();
            }

            // This overrides the icon material cleared above: 2/3 draws grey with the plus
            // visible, 3/3 draws in full color with the plus hidden.
            if (currentCount < info.NumNeed)
            {
                icon.material = grey;
                star.material = grey;
                plus.gameObject.SetActive(true);
            }
            else
            {
                icon.material = null;
                star.material = null;
                plus.gameObject.SetActive(false);
            }
        }
    }
}
