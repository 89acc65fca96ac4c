/*
 * Fills one row of the tower first-clear list. The row shows a player card when isEmpty is false
 * and the floor's reward list when it is true. The popup drives rows through the single shared
 * Instance. For each cell it calls ReloadContent to rebind every field to that cell's transform,
 * then InitButtonEvents and Refresh, so the fields describe only the most recently bound cell.
 * SetRewardUI reuses reward items already under the panel, hides any extras and instantiates more
 * when the list is longer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using MMLib;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// 独占UI，根据UI逻辑方便，不一定要继承自DecorateMono
    /// </summary>
    public class UITowerFirstRewardItem:LoopMonoBase
    {
        public GameObject _userObj;
        public Image _userIcon;
        public Image _frame;
        public Text _name;
        public Text _level;
        public Text _power;
        public Text _guildName;
        public GameObject _rewardObj;
        public Transform _rewardPanel;
        public CommonRewardItemUI[] _rewardArray;
        public Text _towerFoorDes;
		private string _commonRewardPath;

        /// <summary>
        /// Only casts the row data and reads rankData; no button is wired here. If the data is of
        /// another type, the as-cast yields null and the member access throws.
        /// </summary>
        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
	        _ = (data[index] as UITowerFirstRewardItemLoopData).rankData;
        }

        public override void ReloadContent(Transform trans)
        {
            _userObj = UIUtil.FindComponent<Transform>(trans, "userShow").gameObject;
            _userIcon = UIUtil.FindComponent<Image>(trans, "userShow/userIcon/iconMask/icon");
            _frame =  UIUtil.FindComponent<Image>(trans, "userShow/userIcon/icon_frame");
            _name = UIUtil.FindComponent<Text>(trans, "userShow/name");
            _level = UIUtil.FindComponent<Text>(trans, "userShow/level");
            _power = UIUtil.FindComponent<Text>(trans, "userShow/power");
            _guildName = UIUtil.FindComponent<Text>(trans, "userShow/guildName");
            _rewardObj = UIUtil.FindComponent<Transform>(trans, "rewardShow").gameObject;
            _rewardPanel = UIUtil.FindComponent<Transform>(trans, "rewardShow/rewardList");
            _towerFoorDes = UIUtil.FindComponent<Text>(trans, "des");
            _commonRewardPath = "Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab";
        }

        public override void Refresh(LoopScrollBaseData data)
        {
	        UITowerFirstRewardItemData itemData = (data as UITowerFirstRewardItemLoopData)?.rankData;
	        // The two panels are mutually exclusive. isEmpty true shows the rewards, and false
	        // shows the user.
	        _userObj.SetActive(!itemData.isEmpty);
	        _rewardObj.SetActive(itemData.isEmpty);
	        _towerFoorDes.text = LocalizationHelper.FormatString("Local_CS_ZYY_217", itemData.floorId);
	        if (itemData.isEmpty)
	        {
		        SetRewardUI(itemData.rewardList);
	        }
	        else
	        {
		        SetUserUI(itemData.rankData);
	        }
        }

        private void SetRewardUI(List<CommonReward> rewardListData)
        {
	        // Re-read from the panel on each call. Example: 3 existing items and 5 rewards refresh
	        // the 3 and instantiate 2 more, while 5 existing items and 2 rewards refresh 2 and
	        // hide 3.
	        _rewardArray = UIUtil.SetComponentsInChildren<CommonRewardItemUI>(_rewardPanel);
			if (_rewardArray.Length > rewardListData.Count)
			{
				for (int i = rewardListData.Count; i < _rewardArray.Length; i++)
				{
					_rewardArray[i].gameObject.SetActive(false);
				}
			}
			for (int i = 0; i < rewardListData.Count; i++)
			{
				if (i < _rewardArray.Length)
				{
					_rewardArray[i].gameObject.SetActive(true);
					_rewardArray[i].RefreshUI(rewardListData[i]);
				}
				else
				{
					// Items beyond the existing ones are spawned under the panel from the prefab
					// path, then scaled to 0.76 and placed at the local origin.
					var obj = ObjectManager.Instance.Instantiate(_commonRewardPath, _rewardPanel, 300);
					var component = new CommonRewardItemUI();
					component.SetTransform(obj);
					component.RefreshUI(rewardListData[i]);
					component.transform.localScale = new Vector3(0.76f, 0.76f, 0.76f);
					component.transform.localPosition = new Vector3(0f,0f,0f);
				}
			}
        }

        private void SetUserUI(CommonRankLineData rankData)
        {
	        _userIcon.sprite = UIUtil.GetHeadIconSprite(rankData.userPD.HeadIconId);
	        _frame.sprite = UIUtil.GetHeroHeadFrameSprite(rankData.userPD.HeadFrameId);
	        _name.text = rankData.Name;
	        _level.text = LocalizationHelper.FormatString("Local_CS_ZYY_1", rankData.Level);
	        _power.text = LocalizationHelper.FormatString("Local_CS_ZYY_208", rankData.Power);
	        _guildName.text = LocalizationHelper.FormatString("Local_CS_ZYY_207", rankData.GuildName);
        }
        
        /// <summary>
        /// Shared by every cell of the popup's list, which rebinds it for each cell instead of
        /// keeping one component per row.
        /// </summary>
        public static UITowerFirstRewardItem Instance = new UITowerFirstRewardItem();
    }
}
