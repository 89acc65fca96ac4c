/*
 * Shows a read-only summary of one guild in a popup and lets the player ask to join it. A caller
 * opens the window with a GuildSimpleDetailPopupData; Open stores it in _uidata, RefreshUI copies
 * its fields into the labels and icon, and then the window's tween animation plays. LoadContent
 * has to run before Init and Open, because both use the component references it looks up by child
 * path. The join button's handler reads _uidata when it is clicked, so it acts on whatever data
 * the latest Open supplied.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// Payload passed to Open. GuildData starts as an empty GuildShowData, so RefreshUI still has a
    /// non-null guild to read when a caller sets only GuildDes.
    /// </summary>
    public class GuildSimpleDetailPopupData : UIBaseData
    {
        public GuildShowData GuildData = new GuildShowData();
        /// <summary>
        /// Description text for guildDesLabel. It is kept apart from GuildData and copied to the
        /// label unchanged.
        /// </summary>
        public string GuildDes;
    }

    [UIWindow("GuildWindow/GuildSimpleDetailPopup", UIWindowType.Popup, 0)]
    class UIGuildSimpleDetailPopup : UIBaseWindow
    {
        Text guildNameLabel;

        Text guildMemberCountLabel;
        Text guildLevelLabel;
        Text guildTotalPowerLabel;
        Text guildEnterDemandLabel;
        Text guildRankLabel;
        Text guildDesLabel;
        Image guildIcon;

        Image applyButton;

        Transform mask;

        /// <summary>
        /// Set by each Open call and read by both RefreshUI and the join-button handler.
        /// </summary>
        GuildSimpleDetailPopupData _uidata;
        protected override void LoadContent()
        {
            guildNameLabel = UIUtil.FindComponent<Text>(transform, "bg/guildNameLabel");
            guildMemberCountLabel = UIUtil.FindComponent<Text>(transform, "bg/static6/guildMemberCount");
            guildLevelLabel = UIUtil.FindComponent<Text>(transform, "bg/static/levelLabel");
            guildTotalPowerLabel = UIUtil.FindComponent<Text>(transform, "bg/static2/powerLabel");
            guildEnterDemandLabel = UIUtil.FindComponent<Text>(transform, "bg/static3/needEnterLabel");
            guildDesLabel = UIUtil.FindComponent<Text>(transform, "bg/static5/guildDesLabel");
            guildIcon = UIUtil.FindComponent<Image>(transform, "bg/guildIcon");
            applyButton = UIUtil.FindComponent<Image>(transform, "bg/joinButton");
            guildRankLabel = UIUtil.FindComponent<Text>(transform, "bg/static1/rankLabel");

            mask = UIUtil.FindComponent<Transform>(transform, "mask");
        }

        protected override void Init()
        {
            base.Init();
            // The join click runs three checks in order: the stage gate first, then whether the
            // player already has a guild, and only then a join request for GuildData.GuildID. A
            // player below the unlock stage sees the stage message even if they already belong to
            // a guild.
            UIEventListener.Get(applyButton.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                int unlockStageId = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(ModuleUnlockType.公会);
                if (User.Me.CurStageId < unlockStageId)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_112"));
                    return;
                }
                // Any non-null MyGuildData blocks the request and shows a message instead, and no
                // request is sent.
                if (User.Me.MyGuildData != null)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_105"));
                }
                else
                {
                    CS2GSHandler.ReqJoinGuild(_uidata.GuildData.GuildID);
                }
            };

            // Clicking the mask behind the panel closes this popup through the window manager.
            UIEventListener.Get(mask.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                DQWindowManager.Instance.CloseWindow<UIGuildSimpleDetailPopup>();
            };
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // Callers must pass a GuildSimpleDetailPopupData. The as cast gives null for any other
            // type, and RefreshUI reads _uidata without a check.
            _uidata = baseData as GuildSimpleDetailPopupData;



            RefreshUI();
            // Animation index 1 plays after the labels are filled, so the panel animates in with
            // its final text.
            this.gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false);

        }

        private void RefreshUI()
        {
            guildIcon.sprite = UIUtil.GetGuildIconSprite(_uidata.GuildData.GuildIconID);
            guildNameLabel.text = _uidata.GuildData.GuildName;
            // The member count shows current over maximum; for example, 12 current and 30 max
            // gives "12/30".
            guildMemberCountLabel.text = string.Format("{0}/{1}", _uidata.GuildData.GuildCurrentMember, _uidata.GuildData.GuildMaxMember);
            guildLevelLabel.text = _uidata.GuildData.GuildLevel.ToString();
            guildRankLabel.text = _uidata.GuildData.GuildOrder.ToString();
            guildTotalPowerLabel.text = _uidata.GuildData.GuildTotalPower.ToString();
            // AcceptAll and RefuseAll each map to a fixed localized text. Every other entry type
            // falls to the last branch, which formats GuildNeedPower into its text.
            if(_uidata.GuildData.GuildEnterType == GuildEnterTypeEnum.AcceptAll)
            {
                guildEnterDemandLabel.text = LocalizationHelper.FormatString("Local_CS_JG_93");
            }
            else if(_uidata.GuildData.GuildEnterType == GuildEnterTypeEnum.RefuseAll)
            {
                guildEnterDemandLabel.text = LocalizationHelper.FormatString("Local_CS_JG_94");
            }
            else
            {
                guildEnterDemandLabel.text = LocalizationHelper.FormatString("Local_CS_JG_95", _uidata.GuildData.GuildNeedPower);
            }
            
            guildDesLabel.text = _uidata.GuildDes;
        }
    }
}
