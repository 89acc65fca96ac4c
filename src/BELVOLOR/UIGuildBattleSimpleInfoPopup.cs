/*
 * Displays a small card about one guild in the guild battle: icon, name, district, level, order,
 * power and a member description. RefreshUI copies all of these from
 * GuildBattleSimpleInfoPopupData, so Open must receive that data type. Clicking the mask closes
 * the popup.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class GuildBattleSimpleInfoPopupData : UIBaseData
    {
        public int iconID;

        /// <summary>
        /// Shown as given with no formatting, so the caller builds the member text.
        /// </summary>
        public string memberDes;

        public string name;

        public string districtName;

        public int level;

        /// <summary>
        /// Written into the rank label.
        /// </summary>
        public int order;

        public long power;
    }

    [UIWindow("GuildBattleWindow/GuildBattleSimpleInfoPopup", UIWindowType.Popup, 900, false)]
    public class UIGuildBattleSimpleInfoPopup : UIBaseWindow
    {
        private Image _mask;

        private Text _powerLabel;

        private Text _rankLabel;

        private Text _levelLabel;

        private Text _guildMemberCount;

        private Image _guildIcon;

        private Text _guildNameLabel;

        private Text _guildDistinctLabel;

        private GuildBattleSimpleInfoPopupData _uidata;

        protected override void LoadContent()
        {
            _mask = UIUtil.FindComponent<Image>(transform, "mask");
            _powerLabel = UIUtil.FindComponent<Text>(transform, "bg/static2/powerLabel");
            _rankLabel = UIUtil.FindComponent<Text>(transform, "bg/static1/rankLabel");
            _levelLabel = UIUtil.FindComponent<Text>(transform, "bg/static/levelLabel");
            _guildMemberCount = UIUtil.FindComponent<Text>(transform, "bg/static6/guildMemberCount");
            _guildIcon = UIUtil.FindComponent<Image>(transform, "bg/guildIcon");
            _guildNameLabel = UIUtil.FindComponent<Text>(transform, "bg/guildNameLabel");
            _guildDistinctLabel = UIUtil.FindComponent<Text>(transform, "bg/guildDistinctLabel");
        }

        protected override void Init()
        {
            base.Init();
            // Clicking the mask image is the only way this code closes the popup.
            UIEventListener.Get(_mask.gameObject).OnClick = delegate (UnityEngine.GameObject a, UnityEngine.EventSystems.PointerEventData b)
            {
                DQWindowManager.Instance.CloseWindow<UIGuildBattleSimpleInfoPopup>();
            };
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uidata = (baseData as GuildBattleSimpleInfoPopupData);
            RefreshUI();
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, null);
        }

        public void RefreshUI()
        {
            // The numbers use plain ToString with no separators, so a power of 1250000 shows as
            // 1250000.
            _powerLabel.text = _uidata.power.ToString();
            _rankLabel.text = _uidata.order.ToString();
            _levelLabel.text = _uidata.level.ToString();
            _guildMemberCount.text = _uidata.memberDes;
            _guildDistinctLabel.text = _uidata.districtName;
            _guildNameLabel.text = _uidata.name;
            _guildIcon.sprite = UIUtil.GetGuildIconSprite(_uidata.iconID);
        }
    }
}
