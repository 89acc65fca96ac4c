/*
 * Shows a boss encounter: the boss icon, its skills, a coin reward, and fight and refresh buttons.
 * Open and OpenRefresh both redraw from FortressBossPopupData, and Open also plays the opening
 * tween. The refresh button uses item 2003 from the shared fortress user data and is shown only
 * while the player holds at least one. Fight stores the boss on the blackboard under
 * "FortressBossInfo" and then posts message 7 on the "Fortress_U2U" channel.
 */
using MMLib;
using UnityEngine;
using UnityEngine.UI;
using MMLib.UI;

namespace BELVOLOR
{
    public class FortressBossPopupData : UIBaseData
    {
        public SpeBossInfo BossInfo;

        public int RewardCoinNum;
    }

    [UIWindow("FortressWindow/FortressBossPopup", UIWindowType.Popup, allowOpenRefresh: true)]
    public class UIFortressBossPopup : UIBaseWindow
    {
        private GameObject _closeButton;
        private GameObject _refreshButton;
        private GameObject _fightButton;

        private Image _bossIcon;
        private Text _titleLabel;
        private Text _desLabel;
        private GuildBossSkillItem[] _bossSkillItems;
        private Text _rewardCoinLabel;

        private FortressBossPopupData _uiData;


        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData = baseData as FortressBossPopupData;
            RefreshWindowUI();
            GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false);
        }

        /// <summary>
        /// Lets new boss data redraw the open popup without replaying the tween.
        /// </summary>
        public override void OpenRefresh(UIBaseData baseData)
        {
            _uiData = baseData as FortressBossPopupData;
            RefreshWindowUI();
        }

        protected override void LoadContent()
        {
            _closeButton = UIUtil.FindComponent<Transform>(transform, "bg/closeButton").gameObject;
            _titleLabel = UIUtil.FindComponent<Text>(transform, "bg/titleBg/title");
            _desLabel = UIUtil.FindComponent<Text>(transform, "bg/content/des");
            _bossIcon = UIUtil.FindComponent<Image>(transform, "bg/content/teamPanel/monsterBg/bossIcon");
            _rewardCoinLabel = UIUtil.FindComponent<Text>(transform, "bg/content/reward/coinLabel");
            _refreshButton = UIUtil.FindComponent<Transform>(transform, "bg/bottomBar/refreshButton").gameObject;
            _fightButton = UIUtil.FindComponent<Transform>(transform, "bg/bottomBar/fightButton").gameObject;
            var teamPanel = UIUtil.FindComponent<Transform>(transform, "bg/content/teamPanel/monsterBg/skillBar");
            // The number of skill widgets is fixed by the children under skillBar.
            _bossSkillItems = UIUtil.SetComponentsInChildren<GuildBossSkillItem>(teamPanel);
        }

        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(_closeButton.gameObject).OnClick = delegate
            {
                DQWindowManager.Instance.CloseWindow<UIFortressBossPopup>();
            };

            UIEventListener.Get(_refreshButton.gameObject).OnClick = delegate
            {
                // Sends the inventory position of item 2003, not its id, looked up from the user
                // data at click time.
                CS2GSHandler_Fortress.ReqUseFortressItem(UISingletonBaseData<UIFortressWindowData>.Instance.UserData.GetItemPositionByID(2003));
            };

            UIEventListener.Get(_fightButton.gameObject).OnClick = delegate
            {
                // The boss is wrapped in a one-element array and written before the event is cast,
                // so the entry is already in place when message 7 goes out.
                GS2CSHandler.BlackBoard.WriteInfo("FortressBossInfo", new SpeBossInfo[] { _uiData.BossInfo });
                HUSingleton<MMMessageSystem>.Instance.CastEvent(7, "Fortress_U2U");
            };
        }

        private void RefreshWindowUI()
        {
            var skillArray = _uiData.BossInfo.MySkillArray;
            // With three skill widgets and two skills, the third widget is hidden; skills beyond
            // the widget count are not shown.
            for (int i = 0; i < _bossSkillItems.Length; i++)
            {
                if (i < skillArray.Length)
                {
                    _bossSkillItems[i].gameObject.SetActive(true);
                    _bossSkillItems[i].RefreshUI(skillArray[i]);
                }
                else
                {
                    _bossSkillItems[i].gameObject.SetActive(false);
                }
            }

            // Recomputed on every refresh, so once the last item 2003 is used, a later refresh
            // hides the button.
            var refreshItemNum = UISingletonBaseData<UIFortressWindowData>.Instance.UserData.GetItemNumByID(2003);
            _refreshButton.gameObject.SetActive(refreshItemNum > 0);

            _desLabel.text = LocalizationHelper.FormatString("Local_CS_JG_232");
            _titleLabel.text = LocalizationHelper.FormatString("Local_CS_JG_229");

            _bossIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_uiData.BossInfo.SpeBossTemplate.IconPath);
            _rewardCoinLabel.text = _uiData.RewardCoinNum.ToString();
        }
    }
}
