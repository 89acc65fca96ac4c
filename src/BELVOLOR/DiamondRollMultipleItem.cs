/*
 * Shows a reward's frame and icon with a multiplier label. The first RefreshUI finds the icon,
 * frame and label children; each call then sets both sprites and writes the label as "x" followed
 * by the multiple, so 2 is shown as x2.
 */
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
	public class DiamondRollMultipleItem:DecorateMono
	{
		private Image _rewardIcon;
		private Image _frame;
		private Text _countLabel;
		private bool _isInit;
		private CommonReward thisReward;
		private void Init(){
			LoadContent ();
			_isInit = true;
		}

		private void LoadContent(){
			_rewardIcon = UIUtil.FindComponent<Image> (transform, "icon");
			_frame = UIUtil.FindComponent<Image> (transform, "frame");
			_countLabel = UIUtil.FindComponent<Text> (transform, "label");
		}
		public void RefreshUI(CommonReward reward,float multiple){
			if (!_isInit) {
				Init ();
			}
			thisReward = reward;
			_frame.sprite = CommonRewardHelper.GetRewardFrameSprite (reward);
			_rewardIcon.sprite = UIUtil.GetRewardIconSprite (reward);
			_countLabel.text = string.Format ("x{0}",multiple);
		}
	}
}
