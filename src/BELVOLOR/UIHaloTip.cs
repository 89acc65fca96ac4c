/*
 * Fills a single-halo tip panel, and switches to an empty placeholder when no halo is given.
 * Widgets are looked up on the first RefreshUI call. Then the icon, name, description and two
 * bonus rows are written from the HaloInfo.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIHaloTip : DecorateMono
    {
        private Image _haloIcon;
        private Text _haloName;
        private Text _haloDes;
        private Text _bonusTypeLabel1;
        private Text _bonusTypeValue1;
        private Text _bonusTypeLabel2;
        private Text _bonusTypeValue2;
        private GameObject _halo;
        private GameObject _empty;
        /// <summary>
        /// Set by Init, so the widget lookup happens once, on the first RefreshUI.
        /// </summary>
        private bool _isInit = false;
        private HaloInfo _haloInfo;

        private void Init()
        {
            LoadContent();

            _isInit = true;
        }

        private void LoadContent()
        {
            _haloIcon = UIUtil.FindComponent<Image>(transform, "halo/haloIcon");
            _haloName = UIUtil.FindComponent<Text>(transform, "halo/haloName");

            _haloDes = UIUtil.FindComponent<Text>(transform, "halo/haloIntroduction/haloDetailRow1");
            _bonusTypeLabel1 = UIUtil.FindComponent<Text>(transform, "halo/haloIntroduction/haloDetailRow2");
            _bonusTypeValue1 = UIUtil.FindComponent<Text>(transform, "halo/haloIntroduction/haloDetailRow2/haloDetailRow2Value");
            _bonusTypeLabel2 = UIUtil.FindComponent<Text>(transform, "halo/haloIntroduction/haloDetailRow3");
            _bonusTypeValue2 = UIUtil.FindComponent<Text>(transform, "halo/haloIntroduction/haloDetailRow3/haloDetailRow3Value");
            _halo = UIUtil.FindComponent<Transform>(transform, "halo").gameObject;
            _empty = UIUtil.FindComponent<Transform>(transform, "empty").gameObject;
        }

        public void RefreshUI(HaloInfo info)
        {
            if (!_isInit) Init();

            // A null halo hides the detail part and shows the empty node. The previous _haloInfo
            // is left as it was.
            if (info == null)
            {
                _empty.SetActive(true);
                _halo.SetActive(false);
                return;
            }
            _empty.SetActive(false);
            _halo.SetActive(true);

            _haloInfo = info;

            _haloIcon.sprite = UISpriteManager.Instance.GetSpriteByPath(_haloInfo.IconPath);
            _haloName.text = _haloInfo.LocalName;
            _haloDes.text = _haloInfo.LocalDes;
            _bonusTypeLabel1.text = UITransUtil.GetAttriName(_haloInfo.BonusType1);
            // Values below 1 are shown as percents, and all others as plain numbers. For example,
            // 0.5 becomes "+50%" and 20 becomes "+20". A value of 0 also takes the percent branch
            // and shows "+0%".
            if (_haloInfo.BonusValue1 < 1f)
            {
                _bonusTypeValue1.text = string.Format("+{0}%", (_haloInfo.BonusValue1 * 100f));
            }
            else
            {
                _bonusTypeValue1.text = string.Format("+{0}", _haloInfo.BonusValue1);
            }

            // The second row follows the same rule. It is always filled, even when its value is
            // zero.
            _bonusTypeLabel2.text = UITransUtil.GetAttriName(_haloInfo.BonusType2);

            if (_haloInfo.BonusValue2 < 1f)
            {
                _bonusTypeValue2.text = string.Format("+{0}%", (_haloInfo.BonusValue2 * 100f));
            }
            else
            {
                _bonusTypeValue2.text = string.Format("+{0}", _haloInfo.BonusValue2);
            }
        }
    }
}
