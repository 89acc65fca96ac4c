/*
 * Shows a read-only profile of an arena champion: the caller supplies friend-page info plus round,
 * district and room names, and the popup draws five team slots, head icon and frame, name, ID,
 * guild, level, total power and a round line. A tap on the background mask closes it. Init builds
 * the slot array from _HeroPart, so LoadContent must have resolved that child before the slots are
 * looked up.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// Input for the champion popup; DistrictName and RoomName are localization keys, formatted
    /// when drawn.
    /// </summary>
    public class AutoArenaChampionDetailPopupData : UIBaseData
    {
        public FriendDetailPageInfo Info;
        public int ChampionRound;
        public string DistrictName;
        public string RoomName;

    }

    [UIWindow("AutoArenaWindow/AutoArenaChampionDetailPopup", UIWindowType.Popup)]
    public class UIAutoArenaChampionDetailPopup : UIBaseWindow
    {
        private Transform _HeroPart;
        private Image _headIcon;
        private Text _nameLabel, _levelLabel, _IDLabel, _guildNameLabel;

        private Text _fightPowerLabel;

        private FightPositionHeroItemPrefabUI[] heroes;
        private AutoArenaChampionDetailPopupData _pageData;
        private Image mask;
        private Text instructionLabel;
        private Image frame;
        protected override void LoadContent()
        {
            _HeroPart = UIUtil.FindComponent<Transform>(transform, "bg/HeroPart");
            _headIcon = UIUtil.FindComponent<Image>(transform, "bg/commonInfo/frame/iconMask/headIcon");
            _nameLabel = UIUtil.FindComponent<Text>(transform, "bg/commonInfo/nameLabel");
            _levelLabel = UIUtil.FindComponent<Text>(transform, "bg/commonInfo/levelLabel");
            _IDLabel = UIUtil.FindComponent<Text>(transform, "bg/commonInfo/IDLabel");
            _guildNameLabel = UIUtil.FindComponent<Text>(transform, "bg/commonInfo/guildNameLabel");
            _fightPowerLabel = UIUtil.FindComponent<Text>(transform, "bg/totalFightPowerBar/fightPowerLabel");
            mask = UIUtil.FindComponent<Image>(transform, "mask");
            instructionLabel = UIUtil.FindComponent<Text>(transform, "bg/extraPart/dateLabel");
            frame = UIUtil.FindComponent<Image>(transform, "bg/commonInfo/frame/frame");
        }

        protected override void Init()
        {
            base.Init();
            // RefreshUI indexes slots 0 to 4, so the hero part needs at least five slot children.
            heroes = UIUtil.SetComponentsInChildren<FightPositionHeroItemPrefabUI>(_HeroPart);
            UIEventListener.Get(mask.gameObject).OnClick = (a, b) =>
            {
                DQWindowManager.Instance.CloseWindow<UIAutoArenaChampionDetailPopup>();
            };
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _pageData = baseData as AutoArenaChampionDetailPopupData;
            RefreshUI();
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation((int)UITweenAnimationType.Open);
        }

        private void RefreshUI()
        {
            // Every slot is cleared first, so any slots past the fifth stay empty.
            for (int i=0;i<heroes.Length;i++)
            {
                heroes[i].RefreshUI((ITeamPosHero)null);
            }

            for(int i=0;i< 5;i++)
            {
                // A hero id of 0 marks an empty position and is drawn with no template and level
                // 0.
                if(_pageData.Info.HeroIDArray[i] == 0)
                {
                    heroes[i].RefreshUI((HeroInfoTemplate)null,0);
                }
                else
                {
                    heroes[i].RefreshUI(HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(_pageData.Info.HeroIDArray[i]), _pageData.Info.HeroLevelArray[i]);
                }
            }
            _fightPowerLabel.text = LocalizationHelper.FormatString("Local_CS_JG_16", _pageData.Info.TotalPower);
            _headIcon.sprite = UIUtil.GetHeadIconSprite(_pageData.Info.userPD.HeadIconId);
            frame.sprite = UIUtil.GetHeroHeadFrameSprite(_pageData.Info.userPD.HeadFrameId);
            _nameLabel.text = _pageData.Info.Name;
            // An empty ID hides the ID label; otherwise it reads "ID " followed by the id.
            if (_pageData.Info.FriendUserID == "")
            {
                _IDLabel.gameObject.SetActive(false);
            }
            else
            {
                _IDLabel.gameObject.SetActive(true);
                _IDLabel.text = string.Format("ID {0}", _pageData.Info.FriendUserID);
            }
            _guildNameLabel.text = _pageData.Info.GuildName;
            _levelLabel.text = _pageData.Info.Level.ToString();
            // Fills the round line with the round number and the localized district and room
            // names.
            instructionLabel.text = LocalizationHelper.FormatString("Local_CS_JG_200", _pageData.ChampionRound, LocalizationHelper.FormatString(_pageData.DistrictName), LocalizationHelper.FormatString(_pageData.RoomName));
        }
    }

}
