/*
 * Shows the goddess level and the cost of the next level-up. The first call to RefreshUI finds the
 * UI parts and links the level-up button. After that, each call looks up the level-up info for
 * goddessLevel. Info that exists shows the item and gold costs; null info is treated as max level.
 * The player's gold is updated in both cases.
 */
using UnityEngine;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;


namespace BELVOLOR
{
	public class UIGoddessLevelUpPanel : DecorateMono
	{ 
		private Text _goddessLevel;
		private Text _goldCost;
		private Text _item2Cost;
		private Text _goldRemain;
		private Text _item2Remain;
		private GameObject _levelCostObj;
		private GameObject _levelMaxObj;
		private GameObject _levelUpBtn;
		private bool _isInit;

		private void Init()
        {
			LoadContent();
			// Sends the level-up request without checking gold or items here.
			UIEventListener.Get(_levelUpBtn).OnClick = (go, evtData) =>
			{
				MMLogger.Log("前往升级");
				CS2GSHandler_Goddess.ReqGoddessLevelUp();
			};
			_isInit = true;
		}
		private void LoadContent()
        {
			_levelCostObj = UIUtil.FindComponent<Transform>(transform, "levelUpBar/levelCostPanel").gameObject;
			_goddessLevel = UIUtil.FindComponent<Text>(transform, "infoBar/level");
			_goldCost = UIUtil.FindComponent<Text>(transform, "levelUpBar/levelCostPanel/goldCost/value");
			_item2Cost = UIUtil.FindComponent<Text>(transform, "levelUpBar/levelCostPanel/item2Cost/value");
			_goldRemain = UIUtil.FindComponent<Text>(transform, "goldRemain/value");
			_item2Remain = UIUtil.FindComponent<Text>(transform, "itemRemain/value");
			_levelUpBtn = UIUtil.FindComponent<Transform>(transform, "levelUpBar/levelCostPanel/levelUpButton").gameObject;
			_levelMaxObj = UIUtil.FindComponent<Transform>(transform, "levelUpBar/maxLevelPanel").gameObject;
		}

		/// <summary>
		/// goddessLevel is used only for the cost lookup, while level is the number shown in the
		/// level text.
		/// </summary>
		public void RefreshUI(int goddessLevel, int level)
		{
			if (!_isInit)
			{
				Init();
			}
			_goddessLevel.text = LocalizationHelper.FormatString("Local_CS_ZYY_1", level);
			GoddessLevelUpInfo upInfo = HUSingleton<GoddessTempleManager>.Instance.GetGoddessLevelUpInfoByLevel(goddessLevel);
			// A null lookup shows the max-level panel instead of the cost panel.
			_levelCostObj.SetActive(upInfo != null);
			_levelMaxObj.SetActive(upInfo == null);
			_goldRemain.text = UIUtil.GetLargeNumDisplay(User.Me.Gold);
			// At max level, the item-remaining and cost texts keep whatever they showed before.
			if (upInfo != null)
			{
				_item2Remain.text = UIUtil.GetLargeNumDisplay(User.Me.GetItemNum(upInfo.ItemCostId));
				_item2Cost.text = UIUtil.GetLargeNumDisplay(upInfo.ItemCostNum);
				_goldCost.text = UIUtil.GetLargeNumDisplay(upInfo.GoldCost);
			}
			else
			{
				MMLogger.Log("到达最高等级");
			}
		}
	}
}
