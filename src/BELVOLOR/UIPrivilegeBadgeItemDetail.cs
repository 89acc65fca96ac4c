/*
 * Detail panel for one privilege badge that steps through the badge's item group with left and
 * right arrows. RefreshPbDetail stores the badge, the user's level and the shown index, then sets
 * the arrow visibility, the icon, a status text and the item's name and descriptions. The arrow
 * handlers call RefreshPbDetail again with the index moved by one, so these three fields are the
 * only state kept between clicks. Initialize looks up the UI parts, so it has to run before any
 * refresh.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIPrivilegeBadgeItemDetail : DecorateMono
    {
        private Image _pbIcon;
        private Text _pbName;

        private GameObject _btnLeft;
        private GameObject _btnRight;

        private Text _targetDes;
        private Text _bonusDes;

        private StyleText _status;

        private PrivilegeBadgeInfo _curPbInfo;
        private int _curLevel;
        /// <summary>
        /// Index into _curPbInfo.ItemGroup of the item shown, where 0 is the first item; the left
        /// arrow stops there.
        /// </summary>
        private int _selectIndex;

        protected override void Initialize()
        {
            _pbIcon = UIUtil.FindComponent<Image>(transform,"icon");
            _pbName = UIUtil.FindComponent<Text>(transform,"pbName");

            _btnLeft = UIUtil.FindComponent<Transform>(transform,"left").gameObject;
            _btnRight = UIUtil.FindComponent<Transform>(transform,"right").gameObject;

            _targetDes = UIUtil.FindComponent<Text>(transform,"desArea/targetDes");
            _bonusDes = UIUtil.FindComponent<Text>(transform,"desArea/privilegeDes");
            _status = UIUtil.FindComponent<StyleText>(transform,"desArea/status");
            
            UIEventListener.Get(_btnLeft).OnClick = (obj, arg2) =>
            {
                if (_selectIndex != 0)
                {
                    RefreshPbDetail(_curPbInfo, _curLevel, _selectIndex - 1);
                }
            };
            UIEventListener.Get(_btnRight).OnClick = (obj, arg2) =>
            {
                // Stops at the last item of the group, where RefreshSwitchBtnStatus also hides
                // this arrow.
                if (_selectIndex != _curPbInfo.ItemGroup.Length - 1)
                {
                    RefreshPbDetail(_curPbInfo, _curLevel, _selectIndex + 1);
                }
            };
        }

        public void RefreshPbDetail(PrivilegeBadgeInfo pbInfo, int curLevel, int selectIndex)
        {
            _curPbInfo = pbInfo;
            _curLevel = curLevel;
            _selectIndex = selectIndex;
            RefreshSwitchBtnStatus();

            _pbIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_curPbInfo.IconPath);
            var curPbItemInfo = HUSingleton<PrivilegeCenter>.Instance.GetPbItemInfo(_curPbInfo.ItemGroup[_selectIndex]);

            // Level below the item's IndexTag gets the UNSUB_TITLE_COLOR style and one text,
            // otherwise green and another; e.g. level 2 against IndexTag 3 takes the first branch.
            if (_curLevel < curPbItemInfo.IndexTag)
            {
                _status.FontColorStyle = StyleText.ColorStyle.UNSUB_TITLE_COLOR;
                _status.text = LocalizationHelper.FormatString("Local_CS_Hypnus_90");
            }
            else
            {
                _status.FontColorStyle = StyleText.ColorStyle.COMMON_GREEN_TEXT;
                _status.text = LocalizationHelper.FormatString("Local_CS_Hypnus_91");
            }
            RefreshDetailDes(curPbItemInfo);
        }

        private void RefreshDetailDes(PrivilegeBadgeItemInfo pbItemInfo)
        {
            _pbName.text = pbItemInfo.LocalName;
            _targetDes.text = pbItemInfo.LocalTargetDes;
            _bonusDes.text = pbItemInfo.LocalBonusDes;
        }

        private void RefreshSwitchBtnStatus()
        {
            // PbLevel is read from the result below, so the user must already hold an entry for
            // this badge.
            var userPbInfo = User.Me.UserPrivilegeBadgeData.Find(t => t.PbId == _curPbInfo.PbId);
            _btnLeft.SetActive(_selectIndex != 0);
            // Right arrow shows only off the last item, and then while the index is below the
            // user's badge level or at most 8; e.g. index 9 at level 5 hides it, index 9 at level
            // 12 shows it.
            _btnRight.SetActive(_selectIndex != _curPbInfo.ItemGroup.Length - 1 && (_selectIndex < userPbInfo.PbLevel || _selectIndex <= 8));
        }
    }
}
