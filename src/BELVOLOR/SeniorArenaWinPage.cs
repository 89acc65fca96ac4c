/*
 * Fills the senior arena match result popup with both players' names, head icons, frames and point
 * totals with signed changes, plus the reward and the match score, then plays an effect and the
 * reward sound. Setup is lazy: the first RefreshPopupUI call runs Init, which looks up every child
 * component by path and creates the effect under the bg transform. Later calls reuse those
 * references and only rewrite the displayed values.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class SeniorArenaWinPage : DecorateMono
    {
        //自己
        private Text _userNameLeft;
        private Image _userIconLeft;
        private Image frameLeft;
        private Text _userPointLeft;
        //对手
        private Text _userNameRight;
        private Image _userIconRight;
        private Image frameRight;
        private Text _userPointRight;
        private Image _rewardIcon;
        private Text _rewardAmount;
        private Text _fightMatchScore;

        /// <summary>
        /// Instance created through ObjectManager; it serves only as the source for the _effect
        /// copy.
        /// </summary>
        private ParticlePlayer _effectPrefab;
        /// <summary>
        /// Copy of _effectPrefab parented under _bg; this copy is the one played on every refresh.
        /// </summary>
        private ParticlePlayer _effect;
        private Transform _bg;

        /// <summary>
        /// Set once Init has run, so lookups and effect creation happen a single time per
        /// component.
        /// </summary>
        private bool _isInit = false;

        SeniorArenaResultPopupData _resultData;

        private void Init()
        {
            // Must run before the Instantiate below, because that call parents the effect under
            // _bg, which LoadContent assigns.
            LoadContent();
            _effectPrefab = ObjectManager.Instance.Instantiate("Assets/PeltaZa_Resources/Projects/GameFxs/prefabs/Common/UI_CHOUJIANG.prefab", null, 300f).GetComponent<ParticlePlayer>();
            _effect = UnityEngine.Object.Instantiate(_effectPrefab,_bg);
            _isInit = true;
        }

        private void LoadContent()
        {
            _userNameLeft = UIUtil.FindComponent<Text>(this.transform, "mainPart/userLeft/userName");
            _userIconLeft = UIUtil.FindComponent<Image>(this.transform, "mainPart/userLeft/userIcon/mask/icon");
            frameLeft = UIUtil.FindComponent<Image>(this.transform, "mainPart/userLeft/userIcon/frame");
            _userPointLeft = UIUtil.FindComponent<Text>(this.transform, "mainPart/userLeft/userPointLabel/pointvalue");

            _userNameRight = UIUtil.FindComponent<Text>(this.transform, "mainPart/userRight/userName");
            _userIconRight = UIUtil.FindComponent<Image>(this.transform, "mainPart/userRight/userIcon/mask/icon");
            _userPointRight = UIUtil.FindComponent<Text>(this.transform, "mainPart/userRight/userPointLabel/pointvalue");
            frameRight = UIUtil.FindComponent<Image>(this.transform, "mainPart/userRight/userIcon/frame");
            
            _rewardIcon = UIUtil.FindComponent<Image>(this.transform, "mainPart/reward/icon");
            _rewardAmount = UIUtil.FindComponent<Text>(this.transform, "mainPart/reward/num");
            _fightMatchScore = UIUtil.FindComponent<Text>(this.transform, "mainPart/score");
            
            _bg = UIUtil.FindComponent<Transform>(this.transform, "bg");
        }

        public void RefreshPopupUI(SeniorArenaResultPopupData data)
        {
            if (!_isInit)
            {
                Init();
            }
            // The effect replays on each refresh, including the first one that triggers Init.
            _effect.Play();
            _resultData = data;

            var userMe = _resultData.userMe;
            var userEnemy = _resultData.userEnemy;
            var reward = _resultData.reward;

            _userNameLeft.text = userMe.userName;
            _userIconLeft.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(HUSingleton<HeroManager>.Instance.GetUserIconPath(userMe.pdData.HeadIconId));
            frameLeft.sprite = UIUtil.GetHeroHeadFrameSprite(userMe.pdData.HeadFrameId);
            // Only a positive change gets an explicit "+"; zero and negative values print as they
            // are: 15 gives "+15", -8 gives "-8" and 0 gives "0".
            string signStr = "";
            if (userMe.userArenaPointChange > 0)
            {
                signStr = string.Format("+{0}", userMe.userArenaPointChange);
            }
            else
            {
                signStr = string.Format("{0}", userMe.userArenaPointChange);
            }

            // A total of 1200 with a change of 15 renders as "1200 (+15)".
            _userPointLeft.text = string.Format("{0} ({1})", userMe.userArenaPoint, signStr);
            
            _userNameRight.text = userEnemy.userName;
            _userIconRight.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(HUSingleton<HeroManager>.Instance.GetUserIconPath(userEnemy.pdData.HeadIconId));
            frameRight.sprite = UIUtil.GetHeroHeadFrameSprite(userEnemy.pdData.HeadFrameId);
            // signStr is reused for the opponent, so it is fully overwritten in both branches
            // before use.
            if (userEnemy.userArenaPointChange > 0)
            {
                signStr = string.Format("+{0}", userEnemy.userArenaPointChange);
            }
            else
            {
                signStr = string.Format("{0}", userEnemy.userArenaPointChange);
            }
            _userPointRight.text = string.Format("{0} ({1})", userEnemy.userArenaPoint, signStr);
            
            _rewardIcon.sprite = UIUtil.GetRewardIconSprite(reward);
            _rewardAmount.text = reward.Count.ToString();
            // The right side is three minus the player's wins. For example, myWinCount 2 shows "2
            // : 1" and myWinCount 0 shows "0 : 3".
            _fightMatchScore.text = string.Format("{0} : {1}", _resultData.myWinCount, 3 - _resultData.myWinCount);
            
            // The sound helper takes a list, so the single reward is wrapped in a one-element
            // list.
            List<CommonReward> rewardList = new List<CommonReward>();
            rewardList.Add(_resultData.reward);
            HUSingleton<CommonConfig>.Instance.PlayMuchRewardsSoundEffect(rewardList);
        }
    }
}
