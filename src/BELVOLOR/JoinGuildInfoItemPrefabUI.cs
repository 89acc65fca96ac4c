/*
 * Binds and refreshes one row of a recycled guild recommendation list from GuildRecLoopLineData.
 * ReloadContent caches the row's widgets by path. Refresh fills the name, icon, member count,
 * level, rank, total power and entry rule from the row's GuildShowData. InitButtonEvents makes the
 * apply button send a join request for that row's guild.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class JoinGuildInfoItemPrefabUI : LoopMonoBase
    {
        public static JoinGuildInfoItemPrefabUI Instance = new JoinGuildInfoItemPrefabUI();
        
        private Text _guildNameLabel;

        private Text _levelLabel;

        private Text _rankLabel;

        private Text _powerLabel;

        private Text _enterNeedLabel2;

        private Image _guildIcon;

        private Text _memberCountLabel2;

        private Button _applyButton;

        private RectTransform bg;

        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            var thisData = data[index] as GuildRecLoopLineData;
            var gdata = thisData.guildData;

            // Assigned with =, so binding a reused row again replaces the handler. The join
            // request is sent at once with no confirmation, using the guild ID captured at bind
            // time.
            UIEventListener.Get(_applyButton.gameObject).OnClick = delegate(GameObject a, PointerEventData b)
            {
                CS2GSHandler.ReqJoinGuild(gdata.GuildID);
            };
        }

        public override void ReloadContent(Transform transform)
        {
            _enterNeedLabel2 = UIUtil.FindComponent<Text>(transform, "bg/infoPart/static3/needEnterLabel");
            _guildNameLabel = UIUtil.FindComponent<Text>(transform, "bg/nameBg/nameLabel");
            _levelLabel = UIUtil.FindComponent<Text>(transform, "bg/infoPart/static/levelLabel");
            _rankLabel = UIUtil.FindComponent<Text>(transform, "bg/infoPart/static1/rankLabel");
            _powerLabel = UIUtil.FindComponent<Text>(transform, "bg/infoPart/static2/powerLabel");
            _guildIcon = UIUtil.FindComponent<Image>(transform, "bg/leftPart/guildIcon");
            _memberCountLabel2 = UIUtil.FindComponent<Text>(transform, "bg/leftPart/memberBg/memberCountLabel");
            _applyButton = UIUtil.FindComponent<Button>(transform, "bg/applyButton");
            bg = UIUtil.FindComponent<RectTransform>(transform, "");
        }

        public override void Refresh(LoopScrollBaseData gdata)
        {
            var data = gdata as GuildRecLoopLineData;
            var thisData = data.guildData;
            _guildNameLabel.text = thisData.GuildName;
            _guildIcon.sprite = UIUtil.GetGuildIconSprite(thisData.GuildIconID);
            // Shows current over maximum members, for example 12/30.
            _memberCountLabel2.text = $"{thisData.GuildCurrentMember}/{thisData.GuildMaxMember}";
            _levelLabel.text = thisData.GuildLevel.ToString();
            // A GuildOrder of -1 shows the Local_CS_JG_54 text instead of a number.
            if (thisData.GuildOrder == -1)
            {
                _rankLabel.text = LocalizationHelper.FormatString("Local_CS_JG_54");
            }
            else
            {
                _rankLabel.text = thisData.GuildOrder.ToString();
            }

            _powerLabel.text = thisData.GuildTotalPower.ToString();

            // AcceptAll and RefuseAll get fixed texts. Any other entry type shows Local_CS_JG_153
            // with GuildNeedPower passed unscaled, unlike the settings page, which multiplies it
            // by 10000.
            if (thisData.GuildEnterType == GuildEnterTypeEnum.AcceptAll)
            {
                _enterNeedLabel2.text = LocalizationHelper.FormatString("Local_CS_JG_93");
            }
            else if (thisData.GuildEnterType == GuildEnterTypeEnum.RefuseAll)
            {
                _enterNeedLabel2.text = LocalizationHelper.FormatString("Local_CS_JG_94");
            }
            else
            {
                _enterNeedLabel2.text = LocalizationHelper.FormatString("Local_CS_JG_153",thisData.GuildNeedPower);
            }
        }
    }
}
