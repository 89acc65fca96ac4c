/*
 * Fills the win panel of the arena result popup. The first RefreshWinpopupUI call looks up the
 * child widgets and creates a particle effect under the background. Each call then replays that
 * effect and writes the player's entry (userMe) to the left and the opponent (userEnemy) to the
 * right, with name, head icon, frame and points. It also shows the reward icon and count and plays
 * the reward sound.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIArenaWinPopup : DecorateMono
    {
        
        private Text _userNameLeft;
        private Image _userIconLeft;
        private Image frameLeft;
        private Text _userPointLeft;
        private Text _userNameRight;
        private Image _userIconRight;
        private Image frameRight;
        private Text _userPointRight;
        private Image _rewardIcon;
        private Text _rewardAmount;
        /// <summary>
        /// This field holds the loaded template; _effect is the copy placed under _bg, and that
        /// copy is the one that gets played.
        /// </summary>
        private ParticlePlayer _effectPrefab;
        private ParticlePlayer _effect;
        private Transform _bg;
        
        bool _isInit = false;
        UIArenaResultPopupData _resultData;
        
        void Init()
        {
            LoadContent();
            
            // Runs after LoadContent because the copy is parented to _bg. It is guarded by
            // _isInit, so only one effect instance is created per component, and later refreshes
            // reuse it.
            _effectPrefab = MMSingleton<ObjectManager>.Instance.Instantiate("Assets/IGSoft_Resources/Projects/GameFxs/prefabs/Common/UI_CHOUJIANG.prefab", null, 300f)
                .GetComponent<ParticlePlayer>();
            
            _effect = GameObject.Instantiate(_effectPrefab, _bg);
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
            _userPointRight = UIUtil.FindComponent<Text>(transform, "mainPart/userRight/userPointLabel/pointvalue");
            frameRight = UIUtil.FindComponent<Image>(transform, "mainPart/userRight/userIcon/frame");
            _rewardIcon = UIUtil.FindComponent<Image>(transform, "mainPart/reward/icon");
            _rewardAmount = UIUtil.FindComponent<Text>(transform, "mainPart/reward/num");
            _bg = UIUtil.FindComponent<Transform>(transform,"bg");
        }

        /// <summary>
        /// data must carry both users with pdData set, plus a reward, because all of them are
        /// dereferenced without checks.
        /// </summary>
        public void RefreshWinpopupUI(UIArenaResultPopupData data)
        {
            if (!_isInit)
            {
                Init();
            }
            _effect.Play();
            _resultData = data;
            
            UIArenaReaultUserData winedUserData = _resultData.userMe;
            UIArenaReaultUserData loserData = _resultData.userEnemy;
            CommonReward reward = _resultData.reward;
            
            _userNameLeft.text = winedUserData.userName;
            _userIconLeft.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(HUSingleton<HeroManager>.Instance.GetUserIconPath(winedUserData.pdData.HeadIconId));
            frameLeft.sprite = UIUtil.GetHeroHeadFrameSprite(winedUserData.pdData.HeadFrameId);
            
            string changedValue = "";
            // A positive change gains a plus sign, while zero and negative changes print
            // unchanged. So 980 points with a change of 20 show "980 (+20)", and a change of -12
            // shows "980 (-12)".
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
            if (loserData.userArenaPointChange > 0)
            {
                changedValue = string.Format("+{0}", loserData.userArenaPointChange);
            }
            else
            {
                changedValue = string.Format("{0}", loserData.userArenaPointChange);
            }
            _userPointRight.text = string.Format("{0} ({1})",loserData.userArenaPoint,changedValue );
            _rewardIcon.sprite = UIUtil.GetRewardIconSprite(reward);
            _rewardAmount.text = reward.Count.ToString();
            
            // The single reward is wrapped in a one-element list because the sound call takes a
            // list of rewards.
            var rewards = new System.Collections.Generic.List<CommonReward>();
            rewards.Add(_resultData.reward);
            HUSingleton<CommonConfig>.Instance.PlayMuchRewardsSoundEffect(rewards);
        }
    }
}
