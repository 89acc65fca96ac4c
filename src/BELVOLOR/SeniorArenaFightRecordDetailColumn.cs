/*
 * Fills one game's column in the fight record detail popup: the result icon and text, both teams'
 * hero slots, each side's summed power, and the replay and share buttons. RefreshUI runs a
 * one-time Init on first use, which binds the child components and adds the button listeners. It
 * then stores the column data, which the button handlers read later. Hero slots come from the
 * children of the myTeam and eTeam transforms and are filled in list order.
 */
using MMLib;
using MMLib.UI;
using UnityEngine.UI;
namespace BELVOLOR
{
    public class SeniorArenaFightRecordDetailColumn : DecorateMono
    {
        private Image _resultIcon;

        private Text _resultText;

        private Text _myPower;

        private Text _ePower;

        private Button _replayButton;

        private Button _shareButton;

        private UnityEngine.Transform _myTeam;

        private UnityEngine.Transform _eTeam;

        private FightPositionHeroItemPrefabUI[] myHeroItems;

        private FightPositionHeroItemPrefabUI[] enemyHeroItems;

        private SeniorArenaFightRecordDetailColumnData thisData;

        /// <summary>
        /// Guards Init so the button listeners are added only once, however often RefreshUI runs.
        /// </summary>
        private bool _isInit;

        private void Init()
        {
            // LoadContent must run before AddListener, because the buttons are found there.
            LoadContent();
            _replayButton.onClick.AddListener(OnReplayButtonClicked);
            _shareButton.onClick.AddListener(OnShareButtonClicked);
            _isInit = true;
        }

        private void LoadContent()
        {
            _resultIcon = UIUtil.FindComponent<Image>(transform, "resultIcon");
            _resultText = UIUtil.FindComponent<Text>(transform, "resultIcon/resultText");
            _myPower = UIUtil.FindComponent<Text>(transform, "myPower");
            _ePower = UIUtil.FindComponent<Text>(transform, "ePower");
            _replayButton = UIUtil.FindComponent<Button>(transform, "replayButton");
            _shareButton = UIUtil.FindComponent<Button>(transform, "shareButton");
            _myTeam = UIUtil.FindComponent<UnityEngine.Transform>(transform, "myTeam");
            _eTeam = UIUtil.FindComponent<UnityEngine.Transform>(transform, "eTeam");
            myHeroItems = UIUtil.SetComponentsInChildren<FightPositionHeroItemPrefabUI>(_myTeam);
            enemyHeroItems = UIUtil.SetComponentsInChildren<FightPositionHeroItemPrefabUI>(_eTeam);
        }

        public void RefreshUI(SeniorArenaFightRecordDetailColumnData data)
        {
            if (!_isInit)
            {
                Init();
            }
            thisData = data;
            // A null entry in the hero list shows an empty slot. The list must be no longer than
            // myHeroItems, or indexing throws.
            for (int i = 0; i < thisData.myHeroList.Count; i++)
            {
                if (thisData.myHeroList[i] == null)
                {
                    myHeroItems[i].RefreshUI(null, 0);
                }
                else
                {
                    myHeroItems[i].RefreshUI(thisData.myHeroList[i].HeroTemplate, thisData.myHeroList[i].Level);
                }
            }
            // Slots past the end of the list are cleared so no hero from a previous refresh
            // remains; for example, 3 heroes in 5 slots blanks slots 3 and 4.
            for (int j = thisData.myHeroList.Count; j < myHeroItems.Length; j++)
            {
                myHeroItems[j].RefreshUI(null, 0);
            }
            for (int k = 0; k < thisData.enemyHeroList.Count; k++)
            {
                if (thisData.enemyHeroList[k] == null)
                {
                    enemyHeroItems[k].RefreshUI(null, 0);
                }
                else
                {
                    enemyHeroItems[k].RefreshUI(thisData.enemyHeroList[k].HeroTemplate, thisData.enemyHeroList[k].Level);
                }
            }
            for (int l = thisData.enemyHeroList.Count; l < enemyHeroItems.Length; l++)
            {
                enemyHeroItems[l].RefreshUI(null, 0);
            }
            // Both the icon and the label follow isMeWin, using the same sprite names and text
            // keys as the fight record line.
            if (thisData.isMeWin)
            {
                _resultIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_result_1");
                _resultText.text = LocalizationHelper.FormatString("Local_CS_JG_27");
            }
            else
            {
                _resultIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_result_2");
                _resultText.text = LocalizationHelper.FormatString("Local_CS_JG_28");
            }
            SetTotalFightPower();
        }

        /// <summary>
        /// Sums Power over the non-null heroes on each side, giving the same totals as the column
        /// data's MyPower and EnemyPower. An empty list shows 0.
        /// </summary>
        private void SetTotalFightPower()
        {
            int enemyPower = 0;
            for (int i = 0; i < thisData.enemyHeroList.Count; i++)
            {
                if (thisData.enemyHeroList[i] != null)
                {
                    enemyPower += thisData.enemyHeroList[i].Power;
                }
            }
            _ePower.text = LocalizationHelper.FormatString("Local_CS_JG_127", enemyPower);
            int myPower = 0;
            for (int j = 0; j < thisData.myHeroList.Count; j++)
            {
                if (thisData.myHeroList[j] != null)
                {
                    myPower = myPower + thisData.myHeroList[j].Power;
                }
            }
            _myPower.text = LocalizationHelper.FormatString("Local_CS_JG_127", myPower);
        }

        private void OnReplayButtonClicked()
        {
            // Requests playback of the stored replay id, tagged with the senior arena replay type.
            CS2GSHandler.ReqPlaySeniorArenaReplay(thisData.replayID, (int)UIPvpFightWindowData.ReplayType.SENIOR_ARENA);
        }

        private void OnShareButtonClicked()
        {
            // The nested replayInfo initializer has no 'new', so it sets fields on the object the
            // popup data already holds. The two room key strings are passed to the share popup
            // unchanged.
            ReplaySharePopupData data = new ReplaySharePopupData
            {
                replayInfo =
                {
                    myName = thisData.MyName,
                    enemyName = thisData.EnemyName,
                    replayID = thisData.replayID,
                    SourceType = ReplayShareSource.进阶竞技场
                },
                worldRoomKey = "WorldChatRoom:",
                guildRoomKey = "GuildChatRoom:"
            };
            DQWindowManager.Instance.OpenWindow<UIReplaySharePopup>(data);
        }
    }
}
