/*
 * Fills the guild battle victory popup. It plays a particle effect and shows both sides' names,
 * avatars and frames, the local side's point gain, and up to four reward items. The first
 * RefreshWinpopupUI call runs initialisation once, loading the contents and creating the effect.
 * Later calls reuse them and replace the rewards shown before.
 */
using System.Collections.Generic;
using MMLib;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
	public class UIGuildBattleWinPopup : MMLib.UI.DecorateMono
	{
		//左侧
		private Text _NameLeft;
		private Image _IconLeft;
		private Image frameLeft;
		private Text _PointLeft;
		//右側
		private Text _NameRight;
		private Image _IconRight;
		private Image frameRight;
		private Transform rewardParent;
		private ParticlePlayer _effectPrefab;
		private ParticlePlayer _effect;
		private Transform _bg;
		
		private bool _isInit;
		private UIGuildBattleResultPopupData _resultData;

		private void Init()
		{
			LoadContent();
			// The pooled effect instance serves as a template; the copy parented under bg is the
			// one played on each refresh.
			_effectPrefab = MMSingleton<ObjectManager>.Instance.Instantiate("Assets/PeltaZa_Resources/Projects/GameFxs/prefabs/Common/UI_CHOUJIANG.prefab")
				.GetComponent<ParticlePlayer>();
			_effect = GameObject.Instantiate<ParticlePlayer>(_effectPrefab, _bg);
			_isInit = true;
		}

		private void LoadContent()
		{
			_NameLeft = UIUtil.FindComponent<Text>(transform, "mainPart/userLeft/userName");
			_IconLeft = UIUtil.FindComponent<Image>(transform, "mainPart/userLeft/userIcon/mask/icon");
			frameLeft = UIUtil.FindComponent<Image>(transform, "mainPart/userLeft/userIcon/frame");
			_PointLeft = UIUtil.FindComponent<Text>(transform, "mainPart/userLeft/userPointLabel/pointvalue");
			_NameRight = UIUtil.FindComponent<Text>(transform, "mainPart/userRight/userName");
			_IconRight = UIUtil.FindComponent<Image>(transform, "mainPart/userRight/userIcon/mask/icon");
			frameRight = UIUtil.FindComponent<Image>(transform, "mainPart/userRight/userIcon/frame");
			rewardParent = UIUtil.FindComponent<Transform>(transform, "mainPart/rewardParent");

			_bg = UIUtil.FindComponent<Transform>(transform, "bg");
		}

		public void RefreshWinpopupUI(UIGuildBattleResultPopupData data)
		{
			if (!_isInit)
			{
				Init();
			}
			_effect.Play();
			_resultData = data;
			//比赛双方信息
			_NameLeft.text = _resultData.myGuild.userName;
			var lefticonPath = UIUtil.GetHeadIconSprite(_resultData.myGuild.pdData.HeadIconId);
			//icon头像
			_IconLeft.sprite = lefticonPath;
			//头像框
			frameLeft.sprite = UIUtil.GetHeroHeadFrameSprite(_resultData.myGuild.pdData.HeadFrameId);
			// The point change gets a literal plus sign, so 25 is shown as "+25".
			_PointLeft.text = string.Format("+{0}",_resultData.myGuild.userArenaPointChange);
			_NameRight.text = _resultData.enemyGuild.userName;
			// An enemy head icon ID of 1 shows an empty placeholder icon, and the right frame
			// sprite is not updated in that case.
			if (_resultData.enemyGuild.pdData.HeadIconId == 1)
			{
				_IconRight.sprite = MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSprite("HeroHeadIcon","h_empty");
			}
			else
			{
				var righticonPath = UIUtil.GetHeadIconSprite(_resultData.enemyGuild.pdData.HeadIconId);
				//icon头像
				_IconRight.sprite = righticonPath;
				//右侧头像框
				frameRight.sprite = UIUtil.GetHeroHeadFrameSprite(_resultData.enemyGuild.pdData.HeadFrameId); 
			}
			//结算奖励
			List<CommonReward> rewardList = new List<CommonReward>();
			// More than four rewards are cut to the first four. Four or fewer are shown as given,
			// sharing the data's own list.
			if (_resultData.rewardList.Count > 4)
			{
				rewardList.Add(_resultData.rewardList[0]);
				rewardList.Add(_resultData.rewardList[1]);
				rewardList.Add(_resultData.rewardList[2]);
				rewardList.Add(_resultData.rewardList[3]);
			}
			else
			{
				rewardList = _resultData.rewardList;
			}
			//奖励
			for (int i = 0; i < rewardParent.childCount; i++)
			{
				MMSingleton<ObjectManager>.Instance.ReleaseObject(rewardParent.GetChild(i).gameObject);
			}
			for (int i = 0; i < rewardList.Count; ++i)
			{
				// Each reward item is a pooled prefab under rewardParent, placed at full scale at
				// the parent's origin.
				GameObject reward = MMSingleton<ObjectManager>.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab", rewardParent);
				CommonRewardItemUI rewardItem = new CommonRewardItemUI();
				rewardItem.SetTransform(reward);
				rewardItem.RefreshUI(rewardList[i]);
				rewardItem.transform.localScale = new Vector3(1f, 1f, 1f);
				rewardItem.transform.localPosition = new Vector3(0f, 0f, 0f);
				
			}
		}
	}
}
