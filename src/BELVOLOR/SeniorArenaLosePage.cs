/*
 * The lose-result panel. It shows the player on the left and the opponent on the right, each with
 * name, head icon, frame, and arena points with the signed change. It also shows an optional
 * reward and the round score. Components are found on the first RefreshLosepopupUI call, and each
 * call then rewrites the panel from the given result data.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{

    public class SeniorArenaLosePage : DecorateMono
    {
        Text _userNameLeft;
        Image _userIconLeft;
        Image frameLeft;
        Text _userPointLeft;

        Text _userNameRight;
        Image _userIconRight;
        Image frameRight;
        Text _userPointRight;

        Image _rewardIcon;
        Text _rewardAmount;
        Text _fightMatchScore;
        bool _isInit;

        /// <summary>
        /// The result data from the most recent refresh.
        /// </summary>
        SeniorArenaResultPopupData _resultData;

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

            _fightMatchScore = UIUtil.FindComponent<Text>(transform, "mainPart/score");

            _rewardIcon = UIUtil.FindComponent<Image>(transform, "mainPart/reward/icon");
            _rewardAmount = UIUtil.FindComponent<Text>(transform, "mainPart/reward/num");
        }

        public void RefreshLosepopupUI(SeniorArenaResultPopupData data)
        {
            // The components are found only once, on the first call.
            if (!_isInit)
            {
                Init();
            }

            _resultData = data;

            SeniorArenaResultUserData user_me = _resultData.userMe;
            SeniorArenaResultUserData user_enemy = _resultData.userEnemy;
            CommonReward reward = _resultData.reward;

            _userNameLeft.text = user_me.userName;
            _userIconLeft.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(HeroManager.Instance.GetUserIconPath(user_me.pdData.HeadIconId));
            frameLeft.sprite = UIUtil.GetHeroHeadFrameSprite(user_me.pdData.HeadFrameId);
            // A positive change gets an explicit plus sign; zero and negative changes use their
            // own formatting. For example, points 1500 with change 12 show "1500 (+12)", change -8
            // shows "1500 (-8)", and change 0 shows "1500 (0)".
            string preFix = "";
            if (user_me.userArenaPointChange > 0)
            {
                preFix = string.Format("+{0}", user_me.userArenaPointChange);
            }
            else
            {
                preFix = string.Format("{0}", user_me.userArenaPointChange);
            }
            _userPointLeft.text = string.Format("{0} ({1})", user_me.userArenaPoint, preFix);

            _userNameRight.text = user_enemy.userName;
            _userIconRight.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(HeroManager.Instance.GetUserIconPath(user_enemy.pdData.HeadIconId));
            frameRight.sprite = UIUtil.GetHeroHeadFrameSprite(user_enemy.pdData.HeadFrameId);
            // When reward is null, the reward icon and amount keep whatever an earlier refresh
            // set.
            if (reward != null)
            {
                _rewardIcon.sprite = UIUtil.GetRewardIconSprite(reward);
                _rewardAmount.text = reward.Count.ToString();
            }
            // The opponent's change uses the same sign formatting, reusing preFix.
            if (user_enemy.userArenaPointChange > 0)
            {
                preFix = string.Format("+{0}", user_enemy.userArenaPointChange);
            }
            else
            {
                preFix = string.Format("{0}", user_enemy.userArenaPointChange);
            }
            _userPointRight.text = string.Format("{0} ({1})", user_enemy.userArenaPoint, preFix);

            // The score assumes three rounds in total: myWinCount 1 shows "1 : 2".
            _fightMatchScore.text = string.Format("{0} : {1}", _resultData.myWinCount, 3 - _resultData.myWinCount);
        }
    }
}
