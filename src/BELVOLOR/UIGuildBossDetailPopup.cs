/*
 * Shows one guild boss's detail popup: portrait, name, remaining HP, skill list, and buttons for
 * rewards, damage ranking, fighting and a fast-fight toggle. Open stores the
 * GuildBossDetailPopupData and calls RefreshWindowUI. RefreshWindowUI looks the boss up by BOSSID
 * in GuildManager's GuildBossInfoList and builds a boss instance at the listed level and rank to
 * list its skills. The prize button turns the matching GuildBossRewardInfoList rows into
 * GuildBossPrizePopupData for UIGuildBossPrizePopup. The fight button fills UISetTeamPosData from
 * the player's current attack lineup and opens UISetTeamPosPopup, and InitModel separately
 * rebuilds the boss model under _bossModel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using MMLib;
using MMLib.UI;
using BELVOLOR;

namespace BELVOLOR
{
    [UIWindow("GuildBossWindow/GuildBossDetailPopup", UIWindowType.Popup, 0, false)]
    public class UIGuildBossDetailPopup : UIBaseWindow
    {
		Text _title;
		GameObject _closeButton;
        Transform _bossModel;
        Image _bossIcon;
		Text _bossNameLabel;
		Image _HPProgress;
		Text _HPLabel;
		Transform _skillBar;
		GameObject _prizeButton;
		GameObject _damageRankButton;
		GameObject _fightButton;
        GameObject _fastFightMark;
        GameObject _switchFastFightBtn;


		/// <summary>
		/// Set on each Open. Every boss lookup here keys on its BOSSID, and BOSSHPRate is read as
		/// thousandths of full HP.
		/// </summary>
		GuildBossDetailPopupData _uiData;
		/// <summary>
		/// Binds each field to a child found by path under this window's transform. Init and the
		/// refresh methods use these objects, so this must run before them, and a renamed prefab
		/// child breaks those lookups.
		/// </summary>
		protected override void LoadContent ()
		{
			_title = UIUtil.FindComponent<Text>(transform, "bg/title");
			_closeButton = UIUtil.FindComponent<Transform>(transform, "bg/closeButton").gameObject;
			_bossModel = UIUtil.FindComponent<Transform>(transform, "bg/content/boss/bossIcon/bossModel");
			_bossNameLabel = UIUtil.FindComponent<Text>(transform, "bg/content/boss/bossBottomBg/bossNameLabel");
			_HPProgress = UIUtil.FindComponent<Image>(transform, "bg/content/remainHp/progressBar/HPProgress");
			_HPLabel = UIUtil.FindComponent<Text>(transform, "bg/content/remainHp/progressBar/HPLabel");
			_skillBar = UIUtil.FindComponent<Transform>(transform, "bg/content/bossSkill/skillBar");
			_prizeButton = UIUtil.FindComponent<Transform>(transform, "bg/content/prizeButton").gameObject;
			_damageRankButton = UIUtil.FindComponent<Transform>(transform, "bg/content/damageRankButton").gameObject;
			_fightButton = UIUtil.FindComponent<Transform>(transform, "bg/content/fightButton").gameObject;
            _bossIcon = UIUtil.FindComponent<Image>(transform, "bg/content/boss/bossIcon");

            _fastFightMark = UIUtil.FindComponent<Transform>(transform, "bg/content/fastFight/checkmark").gameObject;
            _switchFastFightBtn = UIUtil.FindComponent<Transform>(transform, "bg/content/fastFight").gameObject;
		}
			
		protected override void Init ()
		{
			base.Init ();
			UIEventListener.Get(_closeButton).OnClick = On_closeButton_Click;
			UIEventListener.Get(_prizeButton).OnClick = On_prizeButton_Click;
			UIEventListener.Get(_damageRankButton).OnClick = On_damageRankButton_Click;
			UIEventListener.Get(_fightButton).OnClick = On_fightButton_Click;
            // The toggle only flips once the player's current stage reaches the unlock stage of
            // ModuleUnlockType.跳过战斗. The checkmark is then set from the stored LocalConfig value
            // rather than flipped locally, so it always matches the saved setting.
            UIEventListener.Get(_switchFastFightBtn).OnClick = (_, __) =>
            {
                int mustStage = CommonConfig.Instance.GetUnlockStageByModuleId(ModuleUnlockType.跳过战斗);
                if (User.Me.CurStageId >= mustStage)
                {
                    User.Me.SwitchGuildBossFastFightStatus();
                    _fastFightMark.SetActive(User.Me.LocalConfig.GuildBossFastFight);
                }
                else
                {
                    // Below the unlock stage, nothing changes and a short message names the
                    // required stage, looked up through StageManager.
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_Hypnus_57", StageManager.Instance.GetStageInfoById(mustStage).LocalName));
                }
            };
		}

		public override void Open (UIBaseData baseData)
		{
			base.Open (baseData);
			// The as-cast leaves _uiData null for any other data type, and RefreshWindowUI would
			// then fail on its first BOSSID lookup, so callers must pass GuildBossDetailPopupData.
			_uiData = baseData as GuildBossDetailPopupData;

            RefreshWindowUI();
			// Plays tween 1 on the window's UITweenAnimationController; the prefab must carry that
			// component, since GetComponent returns null otherwise.
			gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false);
		}

        /// <summary>
        /// Replaces the boss model: it finds SpeBossId for BOSSID, releases the objects already
        /// under _bossModel to ObjectManager, and instantiates the template's ShowModelPath there.
        /// The model gets scale 150, local position (0, -150, -500) and a 180-degree turn about Y.
        /// A UIModelShowAniamtion is added if missing and played.
        /// </summary>
        public void InitModel()
        {
            GuildBossInfo bossInfo = GuildManager.Instance.GuildBossInfoList.Find(t => t.GBossId == _uiData.BOSSID);
            int specialBossId = bossInfo.SpeBossId;
            SpeBossInfoTemplate bossData = MonsterManager.Instance.GetTemplateSpeBossInfo(specialBossId);
            //先删除之前自己的模型
            for (int i = 0; i < _bossModel.childCount; i++)
            {
                Transform t = _bossModel.GetChild(i);
                ObjectManager.Instance.ReleaseObject(t.gameObject);
            }
            var model = ObjectManager.Instance.Instantiate(bossData.BaseConfigInfo.ShowModelPath, _bossModel);
            model.transform.localScale = new Vector3(150f, 150f, 150f);
            model.transform.localPosition = new Vector3(0f, -150f, -500f);
            model.transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
            model.layer = LayerMask.NameToLayer("UI");
            UIModelShowAniamtion MoveAnimation = model.GetComponent<UIModelShowAniamtion>();
            if (MoveAnimation == null)
            {
                MoveAnimation = model.AddComponent<UIModelShowAniamtion>();
            }
            MoveAnimation.Play();
            // GetComponentsInChildren includes the root, so the model itself is set again here;
            // with the default includeInactive false, inactive descendants keep their old layer.
            var childs = model.GetComponentsInChildren<Transform>();
            foreach(var t in childs)
            {
                t.gameObject.layer = LayerMask.NameToLayer("UI");
            }
        }

		/// <summary>
		/// Rebuilds the popup from _uiData: it clears skill items, syncs the fast-fight checkmark,
		/// creates one BossSkillItem per skill, and fills icon, name, HP and title. It requires
		/// BOSSID to exist in GuildBossInfoList, because Find returns null otherwise and the
		/// property reads throw.
		/// </summary>
		public void RefreshWindowUI()
		{
            //先删除skillitem内所有子节点
            for (int i = 0; i < _skillBar.childCount; i++)
            {
                Transform t = _skillBar.GetChild(i);
                ObjectManager.Instance.ReleaseObject(t.gameObject);
            }
            _fastFightMark.SetActive(User.Me.LocalConfig.GuildBossFastFight);

            List<SkillInfoTemplate> _skills = new List<SkillInfoTemplate>();
            // The same Find runs three times, and each reads the first entry whose GBossId equals
            // BOSSID, so SpeBossId, BossLevel and BossRank come from one entry.
            int specialBossId = GuildManager.Instance.GuildBossInfoList.Find(t => t.GBossId == _uiData.BOSSID).SpeBossId;
            int bossLevel = GuildManager.Instance.GuildBossInfoList.Find(t => t.GBossId == _uiData.BOSSID).BossLevel;
            int bossRank = GuildManager.Instance.GuildBossInfoList.Find(t => t.GBossId == _uiData.BOSSID).BossRank;
            var bossData = MonsterManager.Instance.GetNewSpeBossInstance(specialBossId);
            SpeBossInfoTemplate templateBossinfo = MonsterManager.Instance.GetTemplateSpeBossInfo(specialBossId);

            // LoadUserData comes before RefreshSkills so the skills are refreshed with the level
            // and rank just taken from the guild boss entry.
            SpeBossUserData Data = new SpeBossUserData();
            Data.Level = bossLevel;
			Data.Rank = bossRank;
            bossData.LoadUserData(Data);

            bossData.RefreshSkills();


            foreach(var skill in bossData.MySkillArray)
            {
                _skills.Add(skill);
            }

            for (int i = 0; i < _skills.Count; i++)
            {
                // Each skill gets a fresh BossSkillItem prefab under _skillBar, reset to local
                // origin and unit scale after RefreshUI fills it.
                GameObject numObj = ObjectManager.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/GuildBossWindow/BossSkillItem.prefab", _skillBar);
                GuildBossSkillItem _item = new GuildBossSkillItem();
                _item.SetTransform(numObj);
                _item.RefreshUI(_skills[i]);

                _item.transform.localPosition = new Vector3(0f, 0f, 0f);
                _item.transform.localScale = new Vector3(1f, 1f, 1f);
            }

            _bossIcon.sprite = UISpriteManager.Instance.GetSpriteByPath(templateBossinfo.IconPath);

            _bossNameLabel.text = templateBossinfo.LocalName;
            // BOSSHPRate is in thousandths: 875 shows as "87.5%" and fills the bar to 0.875, and
            // 1000 fills it completely.
            _HPLabel.text = string.Format("{0}%", (float)(_uiData.BOSSHPRate / 10.0f));
            _HPProgress.fillAmount = _uiData.BOSSHPRate / 1000f;

            // The title is the Local_CS_JG_152 localized format filled with the boss id.
            this._title.text = LocalizationHelper.FormatString("Local_CS_JG_152", _uiData.BOSSID);
		}

		protected override void InitEventListener ()
		{
			// Both channels are removed in RemoveEventListener with the same delegates, so the two
			// methods must stay paired.
			HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
			HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
		}

		protected override void RemoveEventListener ()
		{
			HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
			HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
		}

		// buttonEvent
		void On_closeButton_Click(GameObject obj, PointerEventData eventData)
		{
			DQWindowManager.Instance.CloseWindow<UIGuildBossDetailPopup>();
		}

		/// <summary>
		/// Splits this boss's reward rows. The first row with OrderUp 0 becomes eachInfo, and every
		/// row with nonzero OrderUp becomes a rank bracket from OrderUp to OrderBottom. Each row
		/// yields exactly two rewards, from slots 1 and 2. UIGuildBossPrizePopup reads eachInfo
		/// unchecked, so a boss with no OrderUp 0 row fails there.
		/// </summary>
		void On_prizeButton_Click(GameObject obj, PointerEventData eventData)
		{
            GuildBossPrizePopupData Data = new GuildBossPrizePopupData();
            Data.eachInfo = GuildManager.Instance.GuildBossRewardInfoList.Find(t => t.BossID == _uiData.BOSSID && t.OrderUp == 0);

            Data.allInfo = new List<CommonPrizeLineData>();
            var all = GuildManager.Instance.GuildBossRewardInfoList.FindAll(t => t.BossID == _uiData.BOSSID && t.OrderUp != 0);
            foreach(var each in all)
            {
                CommonPrizeLineData tmpData = new CommonPrizeLineData();
                tmpData.RankFrom = each.OrderUp;
                tmpData.RankTo = each.OrderBottom;
                CommonReward reward1 = CommonRewardHelper.SetCommonRewardFromData(each.RewardType1, each.RewardID1, each.RewardValue1);
                tmpData.RewardList.Add(reward1);
                CommonReward reward2 = CommonRewardHelper.SetCommonRewardFromData(each.RewardType2, each.RewardID2, each.RewardValue2);
                tmpData.RewardList.Add(reward2);

                Data.allInfo.Add(tmpData);
            }

            DQWindowManager.Instance.OpenWindow<UIGuildBossPrizePopup>(Data);
        }
        
        // 请求本次Boss当前的伤害排行
		void On_damageRankButton_Click(GameObject obj, PointerEventData eventData)
		{
            CS2GSHandler.ReqGetCurrentGuildBossDamageRank();
		}

        // 请求打开SetTeamPos
		void On_fightButton_Click(GameObject obj, PointerEventData eventData)
		{
            // Like RefreshWindowUI, this needs BOSSID to be present in GuildBossInfoList.
            int specialBossId = GuildManager.Instance.GuildBossInfoList.Find(t => t.GBossId == _uiData.BOSSID).SpeBossId;

            UISetTeamPosData posdata = new UISetTeamPosData();
            posdata.ChooseType = HeroCountryType.All;
            // The team screen opens in attack mode against the boss template, with all hero
            // countries selectable. The current attack pet serves as both initial and current pet.
            posdata.HeroDatas = CommonUtil.GetTeamPosList(User.Me.GetHeroes());
            posdata.Type = TeamPosType.ATTACK;
            posdata.OpenSource = TeamPosSourceType.GUILD_BOSS_FIGHT;
            posdata.enemyType = SetTeamPosDataEnemyTeamType.VSBOSS;
            posdata.bossInfo = MonsterManager.Instance.GetTemplateSpeBossInfo(specialBossId);
            MMLogger.Log("准备展示的BOSS信息" + posdata.bossInfo.LocalName);
            posdata.InitPet = User.Me.GetPetBattleInfo(TeamPosType.ATTACK);
            posdata.CurrentPet = posdata.InitPet;
            //筛选已经处于任意一个队位置的英雄
            for (int i = 1; i < 6; i++)
            {
                // Attack positions 1 to 5 map to positionInfo indexes 0 to 4. For example, the
                // hero at position 3 lands in positionInfo[2], while an empty position stores null
                // and adds nothing to InPositionHeroUserId.
                var findHero = posdata.HeroDatas.Find(t => t.GetTeamPosId(TeamPosType.ATTACK) == i);
                posdata.positionInfo[i - 1] = findHero;
                if (findHero != null)
                {
                    posdata.InPositionHeroUserId.Add(findHero.UserHeroId);
                }
            }
            DQWindowManager.Instance.OpenWindow<UISetTeamPosPopup>(posdata);
		}

		// event
		void HandleUI2UIMessage(System.Object sender, MMMessageEventArgs e)
		{
			int msgId = e.MsgId;
            switch (msgId)
            {

            }
		}

		void HandleLogic2UIMessage(System.Object sender, MMMessageEventArgs e)
		{
			int msgId = e.MsgId;
            switch (msgId)
            {

            }
		}
    }
}
