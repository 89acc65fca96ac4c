/*
 * Shows one reward as an icon and an amount. The first RefreshUI finds both widgets, and each call
 * fills them from the CommonReward.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIRankReward : DecorateMono
    {
        private Image _icon;
        private Text _rewardAmount;

        private bool _isInit;

        void Init()
        {
            LoadContent();
            _isInit = true;
        }

        void LoadContent()
        {
            _icon = UIUtil.FindComponent<Image>(transform, "icon");
            _rewardAmount = UIUtil.FindComponent<Text>(transform, "label");
        }

        public void RefreshUI(CommonReward reward)
        {
            if (!_isInit)
                Init();

            _icon.sprite = UIUtil.GetRewardIconSprite(reward);
            // The count is passed through GetLargeNumDisplay before display.
            _rewardAmount.text = UIUtil.GetLargeNumDisplay(reward.Count);
        }
    }
}
