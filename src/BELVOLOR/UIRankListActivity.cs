/*
 * Renders a ranking activity panel: banner, description, countdown, hero models for the top ranks,
 * the player's own rank, and a ranking layout. RefreshUI runs Init once, fills the banner from
 * iconId and looks up the ActivityType in CommonConfig. That type decides the hero icon, the
 * own-rank label and the layout. The single layout shows one merged list; the double layout shows
 * a reward-tier list and a ranking list. UIRankListActivityData carries the server lists plus the
 * loop-data lists, which are rebuilt on every refresh. Each scroll view routes its cells through a
 * shared static row instance.
 */
using System;
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    [Serializable]
    public class UIRankListActivityData
    {
        public int iconId;
        public string des;
        public int activityId;
        public int timeRemain;
        public ActivityModleType activityModleType;
        public int showHeroBaseId;
        public CommonRankLineData myRankData;
        public List<CommonPrizeLineData> rewardRankList;
        public List<CommonRankLineData> rankList;
        
        /// <summary>
        /// These lists start empty and are cleared and rebuilt by UIRankListActivity each refresh,
        /// so they never accumulate across refreshes.
        /// </summary>
        public List<UISingleRankItemData> singleRankList = new List<UISingleRankItemData>();
        public List<UIRewardRankItemLoopData> rewardRankListLoopData = new List<UIRewardRankItemLoopData>();
        public List<UIRankItemLoopData> rankListLoopData = new List<UIRankItemLoopData>();
        public List<UISingleRankItemLoopData> singleRankListLoopData = new List<UISingleRankItemLoopData>();
        /// <summary>
        /// Keyed by a reward tier's RankFrom and read through GetRankPowerLimit when building
        /// single-layout rows.
        /// </summary>
        public Dictionary<int, int> rankPowerLimitDic = new Dictionary<int, int>();
    }

    public class UIRankListActivity : DecorateMono
    {
        private Image _title;
        private Image _activityBanner;
        private StyleText _des;
        private Text _timeRemain;

        private Text _myRankStaticShow;
        private Text _myRankValue;
        private Text _myRankId;
        
        private GameObject _selectedHeroShow;
        private Image _heroIcon;

        private GameObject _doubleRanking;
        private GameObject _singleRanking;
        private LoopVerticalScrollRect _rewardRankListScrollRect;
        private LoopVerticalScrollRect _rankListScrollRect;
        private LoopVerticalScrollRect _singleRankListScrollRect;
        private Transform _modelShowPanel;
        private UIRankHeroShow[] _modelUIList;

        /// <summary>
        /// Used only for ActivityType.七日战力排行榜: a rank above it is shown as "200+".
        /// </summary>
        private int rankMax = 200;

        private bool _isInit;
        private UIRankListActivityData _activityData;

        void Init()
        {
            LoadContent();
            _isInit = true;
        }

        void LoadContent()
        {
            _title = UIUtil.FindComponent<Image>(transform, "activityBanner/title");
            _activityBanner = UIUtil.FindComponent<Image>(transform, "activityBanner");
            _des = UIUtil.FindComponent<StyleText>(transform, "activityBanner/Des");
            _timeRemain = UIUtil.FindComponent<Text>(transform, "activityBanner/TimeRemain");
            _doubleRanking = UIUtil.FindComponent<Transform>(transform, "rankShow/DoubleRank").gameObject;
            _singleRanking = UIUtil.FindComponent<Transform>(transform, "rankShow/SingleRank").gameObject;
            _rewardRankListScrollRect = UIUtil.FindComponent<LoopVerticalScrollRect>(transform, "rankShow/DoubleRank/RewardRankList/rewardRankScroll");
            _rankListScrollRect = UIUtil.FindComponent<LoopVerticalScrollRect>(transform, "rankShow/DoubleRank/RankList/RankScroll");
            _myRankStaticShow = UIUtil.FindComponent<Text>(transform, "rankShow/MyRankShow/myData/staticShow");
            _myRankValue = UIUtil.FindComponent<Text>(transform, "rankShow/MyRankShow/myData/rankValue");
            _myRankId = UIUtil.FindComponent<Text>(transform, "rankShow/MyRankShow/myRank/rankId");
            _singleRankListScrollRect = UIUtil.FindComponent<LoopVerticalScrollRect>(transform, "rankShow/SingleRank/RankList/RankScroll");

            // Each scroll view gets its row prefab and a pool of 10 before any data is prepared.
            _rewardRankListScrollRect.prefabSource = new LoopScrollPrefabSource()
            {
                prefabName = "Assets/Contents/Prefab/UIWindowPrefab/ActivityPopup/rewardRankItem.prefab",
                poolSize = 10,
            };
            
            _rankListScrollRect.prefabSource = new LoopScrollPrefabSource()
            {
                prefabName = "Assets/Contents/Prefab/UIWindowPrefab/ActivityPopup/rankItem.prefab",
                poolSize = 10,
            };
            
            _singleRankListScrollRect.prefabSource = new LoopScrollPrefabSource()
            {
                prefabName = "Assets/Contents/Prefab/UIWindowPrefab/ActivityPopup/singleRankingItem.prefab",
                poolSize = 10,
            };
            
            _modelShowPanel = UIUtil.FindComponent<Transform>(transform, "rankShow/HeroPositions");
            // Hero slots found under HeroPositions. Slot i shows rank i+1.
            _modelUIList = UIUtil.SetComponentsInChildren<UIRankHeroShow>(_modelShowPanel);
            _selectedHeroShow = UIUtil.FindComponent<Transform>(transform, "activityBanner/showHero").gameObject;
            _heroIcon = UIUtil.FindComponent<Image>(transform, "activityBanner/showHero/icon");
        }

        public void RefreshUI(UIRankListActivityData data)
        {
            if (!_isInit)
                Init();
            _activityData = data;
            _title.sprite = UIUtil.GetActivityTitleSprite(_activityData.iconId);
            _activityBanner.sprite = UIUtil.GetActivityBannerSprite(_activityData.iconId);
            _des.text = _activityData.des;
            _des.FontColorStyle = UIUtil.GetActivityBannerDesColor(_activityData.iconId);
            _des.UpdateColor();
            _des.UpdateSize();
            ActivityType activityType = HUSingleton<CommonConfig>.Instance.GetActiviyTypeById(_activityData.iconId);
            _selectedHeroShow.SetActive(false);
            // Only for ActivityType.单英雄等级榜 and ActivityType.单英雄战力排行榜 is the hero icon shown; it is
            // hidden just above for every other type.
            if (activityType == ActivityType.单英雄等级榜 || activityType == ActivityType.单英雄战力排行榜)
            {
                _selectedHeroShow.SetActive(true);
                // The template id appends the digit 4 to the base id: 1005 becomes 10054.
                int showHeroInAvatarId = int.Parse(_activityData.showHeroBaseId +"4");
                HeroInfoTemplate template = HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(showHeroInAvatarId);
                _heroIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(template.IconPath);
            }
            

            // A positive time is broadcast as UpdateTimeRemaining; zero or less goes straight to
            // RefreshTimeUI.
            if (_activityData.timeRemain > 0)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new UISetActivityTimeEventArgs((int)EventManager.UpdateTimeRemaining, _activityData.timeRemain));
            }
            else
                RefreshTimeUI(_activityData.timeRemain);
            
            // GetRankItemData returns null when no entry has that rank, and UIRankHeroShow blanks
            // the slot for null.
            for (int i = 0; i < _modelUIList.Length; i++)
            {
                _modelUIList[i].RefreshUI(GetRankItemData(i+1));
            }
            _myRankValue.text = _activityData.myRankData.Score.ToString();
            // A negative rank shows localized text in place of a number.
            if (_activityData.myRankData.Rank < 0)
            {
                _myRankId.text = LocalizationHelper.FormatString("Local_CS_ZYY_195");
            }
            else
            {
                // For example, Rank 250 in ActivityType.七日战力排行榜 shows "200+", while Rank 250 in
                // other types shows "250".
                if (activityType == ActivityType.七日战力排行榜 && _activityData.myRankData.Rank > rankMax)
                {
                    _myRankId.text = $"{rankMax}+";
                }
                else
                    _myRankId.text = _activityData.myRankData.Rank.ToString();
            }
            
            SetMyRankStaticText(_activityData.iconId);

            // ActivityType.单英雄战力排行榜 and ActivityType.七日战力排行榜 use the single layout; every other
            // type uses the double layout.
            bool isSigleRank = activityType == ActivityType.单英雄战力排行榜 || activityType == ActivityType.七日战力排行榜 ? true : false;
            RefreshRankingUI(isSigleRank);

        }

        /// <summary>
        /// Shows one layout container and hides the other. The single layout builds only the merged
        /// list; the double layout builds the reward-tier and ranking lists.
        /// </summary>
        void RefreshRankingUI(bool isSingleRanking)
        {
            _singleRanking.SetActive(isSingleRanking);
            _doubleRanking.SetActive(!isSingleRanking);
            
            if (isSingleRanking)
            {
                CreateSingleRanKItem();
                return;
            }
            
            CreateRewardRanKItem();
            CreateRankItem();
        }
        
        /// <summary>
        /// Frees the model in each hero slot through UIRankHeroShow.ReleaseHero.
        /// </summary>
        public void ReleaseAllHeros()
        {
            for (int i = 0; i < _modelUIList.Length; i++)
            {
                _modelUIList[i].ReleaseHero();
            }
        }
        
        /// <summary>
        /// Looks the type up again from iconId. A type with no case leaves the label's previous
        /// text unchanged.
        /// </summary>
        void SetMyRankStaticText(int iconId)
        {
            ActivityType activityType = HUSingleton<CommonConfig>.Instance.GetActiviyTypeById(iconId);
            switch (activityType)
            {
                case ActivityType.充值排行榜:
                    _myRankStaticShow.text = LocalizationHelper.FormatString("Local_CS_ZYY_177");
                    break;
                case ActivityType.钻石消耗榜:
                    _myRankStaticShow.text = LocalizationHelper.FormatString("Local_CS_ZYY_178");
                    break;
                case ActivityType.抽卡排行榜:
                    _myRankStaticShow.text = LocalizationHelper.FormatString("Local_CS_ZYY_180");
                    break;
                case ActivityType.单英雄等级榜:
                    _myRankStaticShow.text = LocalizationHelper.FormatString("Local_CS_ZYY_179");
                    break;
                case ActivityType.单英雄战力排行榜:
                case ActivityType.七日战力排行榜:
                    _myRankStaticShow.text = LocalizationHelper.FormatString("Local_CS_ZYY_189");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The sign check reads _activityData.timeRemain, but the text formats timeLeft, so
        /// RefreshUI must have set _activityData first. A negative stored time shows fixed text. A
        /// timeLeft of exactly 0 logs and casts RefreshActivityList.
        /// </summary>
        public void RefreshTimeUI(int timeLeft)
        {
            if (_activityData.timeRemain < 0)
            {
                _timeRemain.text = LocalizationHelper.FormatString("Local_CS_ZYY_95");
            }
            else
            {
                _timeRemain.text = UIUtil.GetActivityDayTimeFormat(timeLeft);
                if (timeLeft == 0)
                {
                    MMLogger.Log("该活动结束");
                    HUSingleton<MMMessageSystem>.Instance.CastEvent((int)EventManager.RefreshActivityList, "UI2UI");
                }

            }
        }

        /// <summary>
        /// Clears the cells and loop data, rebuilds one loop item per reward tier, hands over an
        /// array copy, sets the handler and refills.
        /// </summary>
        void CreateRewardRanKItem()
        {
            _rewardRankListScrollRect.ClearCells();
            _activityData.rewardRankListLoopData.Clear();
            for (int i = 0; i < _activityData.rewardRankList.Count; i++)
            {
                _activityData.rewardRankListLoopData.Add(new UIRewardRankItemLoopData(_activityData.rewardRankList[i]));
            }

            _rewardRankListScrollRect.PrepareData(_activityData.rewardRankListLoopData.ToArray());
            _rewardRankListScrollRect.SetDataHandler(RewardRankDataHandler);
            _rewardRankListScrollRect.RefillCells();
            // Scrolling is enabled only from 6 rows up: 5 rows stay fixed, 6 rows scroll.
            _rewardRankListScrollRect.vertical = _activityData.rewardRankListLoopData.Count < 6 ? false : true;
        }

        void RewardRankDataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            // ReloadContent must come first because InitButtonEvents and Refresh use the widget
            // fields it sets for this cell.
            UIRewardRankItem.Instance.ReloadContent(trans);
            UIRewardRankItem.Instance.InitButtonEvents(data, index);
            UIRewardRankItem.Instance.Refresh(data[index]);
        }
        
        /// <summary>
        /// Builds one merged row per reward tier. Each row pairs the tier with the ranking entry
        /// whose Rank equals the tier's RankFrom and with the power limit for that RankFrom. A tier
        /// starting at rank 4 gets the rank-4 entry, or null if none exists.
        /// </summary>
        void CreateSingleRanKItem()
        {
            _singleRankListScrollRect.ClearCells();
            _activityData.singleRankListLoopData.Clear();
            // Both lists are cleared so repeated refreshes don't append duplicate rows.
            _activityData.singleRankList.Clear();
            for (int i = 0; i < _activityData.rewardRankList.Count; i++)
            {
                int powerLimit = GetRankPowerLimit(_activityData.rewardRankList[i].RankFrom);
                CommonRankLineData rankData = GetRankItemData(_activityData.rewardRankList[i].RankFrom);
                _activityData.singleRankList.Add(new UISingleRankItemData()
                {
                    rankData = rankData,
                    rewardData = _activityData.rewardRankList[i],
                    limitPower = powerLimit
                });
            }

            for (int i = 0; i < _activityData.singleRankList.Count; i++)
            {
                _activityData.singleRankListLoopData.Add(new UISingleRankItemLoopData(_activityData.singleRankList[i]));
            }
            
            
            _singleRankListScrollRect.PrepareData(_activityData.singleRankListLoopData.ToArray());
            _singleRankListScrollRect.SetDataHandler(SingleRankDataHandler);
            _singleRankListScrollRect.RefillCells();
            _singleRankListScrollRect.vertical = _activityData.singleRankListLoopData.Count < 6 ? false : true;
        }
        
        void SingleRankDataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            // This follows the same call order as RewardRankDataHandler.
            UISingleRankItem.Instance.ReloadContent(trans);
            UISingleRankItem.Instance.InitButtonEvents(data, index);
            UISingleRankItem.Instance.Refresh(data[index]);
        }

        void CreateRankItem()
        {
            _rankListScrollRect.ClearCells();
            _activityData.rankListLoopData.Clear();
            for (int i = 0; i < _activityData.rankList.Count; i++)
            {
                _activityData.rankListLoopData.Add(new UIRankItemLoopData(_activityData.rankList[i]));
            }

            _rankListScrollRect.PrepareData(_activityData.rankListLoopData.ToArray());
            _rankListScrollRect.SetDataHandler(RankDataHandler);
            _rankListScrollRect.RefillCells();
            _rankListScrollRect.vertical = _activityData.rankListLoopData.Count < 6 ? false : true;
        }

        void RankDataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            // This follows the same call order as RewardRankDataHandler.
            UIRankItem.Instance.ReloadContent(trans);
            UIRankItem.Instance.InitButtonEvents(data, index);
            UIRankItem.Instance.Refresh(data[index]);
        }

        int GetRankPowerLimit(int key)
        {
            int power = -1;
            // A missing key returns 0, because TryGetValue assigns the default to the out variable
            // and overwrites the -1.
            _activityData.rankPowerLimitDic.TryGetValue(key, out power);
            return power;
        }

        /// <summary>
        /// Linear search that returns the first entry with a matching Rank, or null when none
        /// matches or the list is empty.
        /// </summary>
        CommonRankLineData GetRankItemData(int rank)
        {
            for (int i = 0; i < _activityData.rankList.Count; i++)
            {
                if (_activityData.rankList[i].Rank == rank)
                    return _activityData.rankList[i];
            }

            return null;
        }
    }
}
