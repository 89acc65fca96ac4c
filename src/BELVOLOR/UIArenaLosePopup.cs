/*
 * Fills the loss panel of the arena result popup. The first RefreshLosepopupUI call looks up the
 * child widgets once. Each call then writes the player's own entry (userMe) to the left side and
 * the opponent (userEnemy) to the right side: name, head icon resolved through the hero manager's
 * icon path, head frame, and points with their change.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIArenaLosePopup : DecorateMono
    {
        
        private Text _userNameLeft;
        private Image _userIconLeft;
        private Image frameLeft;
        private Text _userPointLeft;
        private Text _userNameRight;
        private Image _userIconRight;
        private Image frameRight;
        private Text _userPointRight;
        
        /// <summary>
        /// Guards the one-time lookup of child components in LoadContent.
        /// </summary>
        bool _isInit = false;
        
        UIArenaResultPopupData _resultData;
        
        void Init()
        {
            LoadContent();
            
            _isInit = true;
        }
        void LoadContent()
        {
            _userNameLeft = UIUtil.FindComponent<Text>(transform, "mainPart/userLeft/userName");
            _userIconLeft = UIUtil.FindComponent<Image>(transform, "mainPart/userLeft/userIcon/mask/icon");
            frameLeft = UIUtil.FindComponent<Image>(transform, "mainPart/userLeft/userIcon/frame");
            _userPointLeft = UIUtil.FindComponent<Text>(transform, "mainPart/userLeft/userPointLabel/pointvalue");
            _userNameRight = UIUtil.FindComponent<Text>(transform, "mainPart/userRight/userName");
            _userIconRight = UIUtil.FindComponent<Image>(transform, "mainPart/userRight/userIcon/mask/icon");
            frameRight = UIUtil.FindComponent<Image>(transform, "mainPart/userRight/userIcon/frame");
            _userPointRight = UIUtil.FindComponent<Text>(transform, "mainPart/userRight/userPointLabel/pointvalue");
        }

        /// <summary>
        /// data must be non-null, with both users and their pdData set, because all of them are
        /// dereferenced without checks.
        /// </summary>
        public void RefreshLosepopupUI(UIArenaResultPopupData data)
        {
            if (!_isInit)
            {
                Init();
            }

            _resultData = data;
            
            UIArenaReaultUserData winedUserData = _resultData.userMe;
            UIArenaReaultUserData loserData = _resultData.userEnemy;
            CommonReward reward = _resultData.reward;
            
            _userNameLeft.text = winedUserData.userName;
            _userIconLeft.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(HUSingleton<HeroManager>.Instance.GetUserIconPath(winedUserData.pdData.HeadIconId));
            frameLeft.sprite = UIUtil.GetHeroHeadFrameSprite(winedUserData.pdData.HeadFrameId);
            
            // A positive change gets an explicit plus sign, while zero and negative changes print
            // as they are. With 1200 points and a change of 15 the label reads "1200 (+15)"; with
            // -8 it reads "1200 (-8)", and with 0 it reads "1200 (0)".
            string changedValue = "";
            if (winedUserData.userArenaPointChange > 0)
            {
                changedValue = string.Format("+{0}", winedUserData.userArenaPointChange);
            }
            else
            {
                changedValue = string.Format("{0}", winedUserData.userArenaPointChange);
            }
            _userPointLeft.text = string.Format("{0} ({1})",winedUserData.userArenaPoint,changedValue );
            
            _userNameRight.text = loserData.userName;
            _userIconRight.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(HUSingleton<HeroManager>.Instance.GetUserIconPath(loserData.pdData.HeadIconId));
            frameRight.sprite = UIUtil.GetHeroHeadFrameSprite(loserData.pdData.HeadFrameId);
            // Uses the same sign formatting as the left side and reuses changedValue.
            if (loserData.userArenaPointChange > 0)
            {
                changedValue = string.Format("+{0}", loserData.userArenaPointChange);
            }
            else
            {
                changedValue = string.Format("{0}", loserData.userArenaPointChange);
            }
            _userPointRight.text = string.Format("{0} ({1})",loserData.userArenaPoint,changedValue );
        }
    }
}
