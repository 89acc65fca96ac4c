/*
 * One badge cell in the badge list, showing the badge icon, name, progress toward an item, a level
 * number and whether the badge is worn. RefreshPbUI caches the badge and level, fills the visuals
 * by one of three level cases, then calls RefreshWearedStatus, which reads those cached values.
 * Clicking the icon casts a CheckPbItemEventArgs with the cached badge; the equip button sends a
 * display request that keeps the current head frame and icon and puts in this badge and level.
 * RefreshSelectionStatus swaps the background sprite depending on whether this cell holds the
 * selected badge.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIPrivilegeBadgeItemPrefab : DecorateMono
    {
        private Image _mainBg;
        private Text _pbName;
        private Image _pbIcon;
        private Text _pbProgress;
        private Image _pbProgressFill;

        private Image _statusIcon;
        private Image _statusLevel;
        private Text _curStatus;
        private GameObject _equipBtn;

        /// <summary>
        /// Set by RefreshPbUI and read by both click handlers and RefreshWearedStatus, so these
        /// depend on RefreshPbUI having run first.
        /// </summary>
        private PrivilegeBadgeInfo _cachedPbInfo;
        private int _curLevel;

        protected override void Initialize()
        {
            _mainBg = GetComponent<Image>();
            _pbName = UIUtil.FindComponent<Text>(transform, "nameBg/text");
            _pbIcon = UIUtil.FindComponent<Image>(transform, "icon");
            _pbProgressFill = UIUtil.FindComponent<Image>(transform, "progressBg/fill");
            _pbProgress = UIUtil.FindComponent<Text>(transform, "progressBg/text");

            _statusIcon = UIUtil.FindComponent<Image>(transform,"status/icon");
            _statusLevel = UIUtil.FindComponent<Image>(transform,"status/icon/iconLevel");
            _curStatus = UIUtil.FindComponent<Text>(transform,"status/curStatus");
            _equipBtn = UIUtil.FindComponent<Transform>(transform,"status/equipBtn").gameObject;

            UIEventListener.Get(_pbIcon.gameObject).OnClick = (obj, arg2) =>
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this,new CheckPbItemEventArgs(_cachedPbInfo));
            };
            UIEventListener.Get(_equipBtn).OnClick = (obj, arg2) =>
            {
                // Copies the current head frame and head icon so only the badge fields differ from
                // the user's present display data.
                CS2GSHandler.ReqGetSetUserIcon(new PersonalDisplayData()
                {
                    HeadFrameId = User.Me.MyPDData.HeadFrameId,
                    HeadIconId = User.Me.MyPDData.HeadIconId,
                    PrivilegeBadgeId = _cachedPbInfo.PbId,
                    PrivilegeBadgeLevel = _curLevel,
                });
            };
        }

        public void RefreshPbUI(PrivilegeBadgeInfo pbInfo,int curLevel,int curExpValue)
        {
            _cachedPbInfo = pbInfo;
            _curLevel = curLevel;
            _pbIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_cachedPbInfo.IconPath);
            // Top case: a level at or past the group length shows the last item, a full bar and
            // fixed text in place of numbers; e.g. a group of 5 at level 5 uses ItemGroup[4].
            if (_curLevel >= pbInfo.ItemGroup.Length)
            {
                var bonusInfo =
                    HUSingleton<PrivilegeCenter>.Instance.GetPbItemInfo(pbInfo.ItemGroup[pbInfo.ItemGroup.Length - 1]);
                _pbName.text = bonusInfo.LocalName;
                _pbProgressFill.fillAmount = 1f;
                _pbProgress.text = LocalizationHelper.FormatString("Local_CS_Hypnus_95");
                _statusLevel.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath($"Assets/Contents/UI/PrivilegeBadge/2.10_Number_{_curLevel}.png");
            }
            else if (_curLevel == 0)
            {
                // Level 0 shows progress toward the first item and leaves the level number sprite
                // untouched.
                var curPbInfo = HUSingleton<PrivilegeCenter>.Instance.GetPbItemInfo(pbInfo.ItemGroup[0]);
                _pbName.text = curPbInfo.LocalName;
                // Float cast keeps the ratio fractional; e.g. 30 exp against a TargetValue of 120
                // fills a quarter of the bar, where integer division would give 0.
                _pbProgressFill.fillAmount = (float)curExpValue / curPbInfo.TargetValue;
                _pbProgress.text = $"{curExpValue}/{curPbInfo.TargetValue}";
            }
            else
            {
                // Levels 1 to Length-1 show ItemGroup[_curLevel] with its target and the level
                // number sprite; e.g. level 2 shows ItemGroup[2].
                var curPbInfo = HUSingleton<PrivilegeCenter>.Instance.GetPbItemInfo(pbInfo.ItemGroup[_curLevel]);
                _pbName.text = curPbInfo.LocalName;
                _statusLevel.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath($"Assets/Contents/UI/PrivilegeBadge/2.10_Number_{_curLevel}.png");
                _pbProgressFill.fillAmount = (float)curExpValue / curPbInfo.TargetValue;
                _pbProgress.text = $"{curExpValue}/{curPbInfo.TargetValue}";
            }

            RefreshWearedStatus();
        }

        private void RefreshWearedStatus()
        {
            // Level 0 shows only the status text, hiding both the equip button and the small badge
            // icon.
            if (_curLevel == 0)
            {
                _curStatus.gameObject.SetActive(true);
                _curStatus.text = LocalizationHelper.FormatString("Local_CS_Hypnus_90");
                _equipBtn.SetActive(false);
                _statusIcon.gameObject.SetActive(false);
                return;
            }
            _statusIcon.gameObject.SetActive(true);
            _statusIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_cachedPbInfo.SmallIconPath);
            // Badge counts as worn when its id matches the user's display data: worn shows the
            // status text, otherwise the equip button.
            if (_cachedPbInfo.PbId == User.Me.MyPDData.PrivilegeBadgeId)
            {
                _curStatus.gameObject.SetActive(true);
                _equipBtn.gameObject.SetActive(false);
                _curStatus.text = LocalizationHelper.FormatString("Local_CS_Hypnus_93");
            }
            else
            {
                _curStatus.gameObject.SetActive(false);
                _equipBtn.gameObject.SetActive(true);
            }
        }

        public void RefreshSelectionStatus(PrivilegeBadgeInfo newSelection)
        {
            // Reference comparison, so the cell is marked selected only when it holds that very
            // PrivilegeBadgeInfo object.
            if (_cachedPbInfo != newSelection)
            {
                _mainBg.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath("Assets/Contents/UI/Common/1_7_18.png");
                return;
            }

            _mainBg.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath("Assets/Contents/UI/Common/1_7_18_2.png");
        }
    }
}
