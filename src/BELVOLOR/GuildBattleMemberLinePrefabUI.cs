/*
 * Renders one row of a loop-scroll list for choosing guild battle members. ReloadContent caches
 * child widgets by path under the row's transform and has to run before Refresh or
 * InitButtonEvents touch them. Refresh fills the row from the GuildBattleMemberData inside the row
 * data. InitButtonEvents wires the check button to broadcast a ChooseBattleMemberEventArgs
 * carrying that member's ID. The row never changes IsSelect itself; it only mirrors it with the
 * tick.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    class GuildBattleMemberLinePrefabUI : LoopMonoBase
    {
        public static GuildBattleMemberLinePrefabUI Instance = new GuildBattleMemberLinePrefabUI();
        Image icon;
        Image frame;
        Text nameLabel;
        Text levelLabel;
        Text powerLabel;
        Image selectItem;
        Image tick;
        Text instructionLabel;

        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            // The lambda captures info for this index, so a click reports the member that was
            // bound when InitButtonEvents last ran.
            GuildBattleMemberData info = (data[index] as GuildBattleMemberLineLoopData).memberData;
            UIEventListener.Get(selectItem.gameObject).OnClick = (go, eventData) =>
            {
                // The args' constructor puts this on the UI2UI channel with the ChooseBattleMember
                // id; whatever handles that event decides how selection changes.
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new ChooseBattleMemberEventArgs((int) UIGuildBattleController.UEvent.ChooseBattleMember, info.MemberID));
            };
        }

        public override void ReloadContent(Transform transform)
        {
            icon = UIUtil.FindComponent<Image>(transform, "bg/frame/iconMask/headIcon");
            frame = UIUtil.FindComponent<Image>(transform, "bg/frame/frame");
            nameLabel = UIUtil.FindComponent<Text>(transform, "bg/nameLabel");
            levelLabel = UIUtil.FindComponent<Text>(transform, "bg/levelLabel");
            powerLabel = UIUtil.FindComponent<Text>(transform, "bg/powerLabel");
            selectItem = UIUtil.FindComponent<Image>(transform, "bg/checkButton");
            tick = UIUtil.FindComponent<Image>(transform, "bg/checkButton/tick");
            instructionLabel = UIUtil.FindComponent<Text>(transform, "bg/errorReason");
        }

        public override void Refresh(LoopScrollBaseData data)
        {
            GuildBattleMemberData info = (data as GuildBattleMemberLineLoopData).memberData;
            // ShortType 0 shows the check button with the tick following IsSelect. Any nonzero
            // ShortType hides the button and shows a localized reason in its place.
            if (info.ShortType == 0)
            {
                instructionLabel.gameObject.SetActive(false);
                selectItem.gameObject.SetActive(true);
                if (info.IsSelect)
                {
                    tick.gameObject.SetActive(true);
                }
                else
                {
                    tick.gameObject.SetActive(false);
                }
            }
            else
            {
                instructionLabel.gameObject.SetActive(true);
                selectItem.gameObject.SetActive(false);
                // Only 1 and 2 assign a text; any other nonzero value leaves the label with the
                // text it already had.
                switch (info.ShortType)
                {
                    case 1:
                        instructionLabel.text = LocalizationHelper.FormatString("Local_CS_JG_117");
                        break;
                    case 2:
                        instructionLabel.text = LocalizationHelper.FormatString("Local_CS_JG_116");
                        break;
                }
            }

            // Portrait, frame and stats are filled for every row, whatever its ShortType.
            icon.sprite = UIUtil.GetHeadIconSprite(info.pdData.HeadIconId);
            frame.sprite = UIUtil.GetHeroHeadFrameSprite(info.pdData.HeadFrameId);
            nameLabel.text = info.Name;
            levelLabel.text = info.Level.ToString();
            powerLabel.text = info.FightPower.ToString();
        }
    }
}
