/*
 * Renders one row of the friend-deletion list and reports clicks on it. The loop scroll list calls
 * ReloadContent to bind the row's child components by path, InitButtonEvents to hook clicks for a
 * given index, and Refresh to paint data; the last two both need ReloadContent to have run first.
 * Clicking the check bar casts a ChooseDeleteFriendEventArgs carrying the friend's ID on the UI2UI
 * channel, and clicking the background requests that friend's detail info.
 */
namespace BELVOLOR
{
    using MMLib;
    using MMLib.UI;
    using UnityEngine;
    using UnityEngine.UI;

    public class FriendDeleteLinePrefabUI : LoopMonoBase
    {
        public static FriendDeleteLinePrefabUI Instance = new FriendDeleteLinePrefabUI();

        private Image icon;
        private Image frame;
        private Text nameLabel;
        private Text levelLabel;
        private Text powerLabel;
        private Text offlineTimeLabel;
        private Image tickBar;
        private GameObject tick;
        private Image bg;
        private Image _pbIcon;
        private Image _pbIconLevel;


        public override void InitButtonEvents(UnityEngine.UI.LoopScrollBaseData[] data, int index)
        {
            // The handlers below capture this row's info, so they act on the friend at index when
            // the row was bound; OnClick is assigned with =, so binding again replaces the earlier
            // handler instead of adding a second one.
            FriendBaseInfo info = (data[index] as FriendDeleteLineLoopData).info;
            UIEventListener.Get(tickBar.gameObject).OnClick = (a, b) =>
            {
                // The tick is not toggled here; it only changes when Refresh reads isSelect from
                // the loop data.
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new ChooseDeleteFriendEventArgs((int)MSG_UI2UI.MSG_UI2UI_CHOOSE_TICKBAR_LINE, info.FriendID));
            };
            UIEventListener.Get(bg.gameObject).OnClick = (a, b) => {
                CS2GSHandler.ReqGetFriendDetailInfo(info.FriendID);
            };
        }
        public override void ReloadContent(Transform transform)
        {
            icon = UIUtil.FindComponent<Image>(transform, "bg/frame/iconMask/headIcon");
            frame = UIUtil.FindComponent<Image>(transform, "bg/frame/frame");
            nameLabel = UIUtil.FindComponent<Text>(transform, "bg/nameBg/nameLabel");
            levelLabel = UIUtil.FindComponent<Text>(transform, "bg/staticText/levelLabel");
            offlineTimeLabel = UIUtil.FindComponent<Text>(transform, "bg/staticText3/offLineLabel");
            powerLabel = UIUtil.FindComponent<Text>(transform, "bg/staticText2/powerLabel");
            tickBar = UIUtil.FindComponent<Image>(transform, "bg/checkButton");
            tick = UIUtil.FindComponent<Transform>(transform, "bg/checkButton/tick").gameObject;
            bg = UIUtil.FindComponent<Image>(transform, "bg");
            _pbIcon = UIUtil.FindComponent<Image>(transform, "bg/frame/pbIcon");
            _pbIconLevel = UIUtil.FindComponent<Image>(transform, "bg/frame/pbIcon/iconLevel");
        }
        public override void Refresh(UnityEngine.UI.LoopScrollBaseData data)
        {
            FriendBaseInfo info = (data as FriendDeleteLineLoopData).info;
            icon.sprite = UIUtil.GetHeadIconSprite(info.pdData.HeadIconId);
            frame.sprite = UIUtil.GetHeroHeadFrameSprite(info.pdData.HeadFrameId);
            nameLabel.text = info.Name;
            levelLabel.text = info.Level.ToString();

            // A badge id of zero or less hides the whole badge, level image included, because
            // _pbIconLevel sits under _pbIcon.
            if(info.pdData.PrivilegeBadgeId <= 0)
            {
                _pbIcon.gameObject.SetActive(false);
            }
            else
            {
                _pbIcon.gameObject.SetActive(true);
                _pbIcon.sprite = UIUtil.GetPbIconByDisplayData(info.pdData);
                _pbIconLevel.sprite = UIUtil.GetPbIconLevelByDisplayData(info.pdData);
            }
            
            // Minutes since last login pick the label: under 3 uses a key with no arguments, 3 to
            // 1439 passes hours and leftover minutes, and 1440 or more passes whole days. For
            // example 150 gives 2 and 30, 1440 gives 1 day, and 3000 gives 2 days by integer
            // division.
            if (info.LastLoginMinutes < 1440)
            {
                if (info.LastLoginMinutes < 3)
                {
                    offlineTimeLabel.text = LocalizationHelper.FormatString("Local_CS_JG_72");
                }
                else
                {
                    offlineTimeLabel.text = LocalizationHelper.FormatString("Local_CS_JG_30",
                        info.LastLoginMinutes/60, info.LastLoginMinutes%60);
                }
            }
            else
            {
                offlineTimeLabel.text = LocalizationHelper.FormatString("Local_CS_JG_31",
                        info.LastLoginMinutes/1440);
            }
            // Both states are set explicitly, so a row refreshed with different data doesn't keep
            // a tick from its previous data.
            if ((data as FriendDeleteLineLoopData).isSelect)
            {
                tick.gameObject.SetActive(true);
            }
            else
            {
                tick.gameObject.SetActive(false);
            }
        }
    }

    public class ChooseDeleteFriendEventArgs : MMMessageEventArgs
    {
        public long friendID;
        /// <summary>
        /// The caller picks the message id while the channel is fixed to UI2UI, so listeners on
        /// that channel tell this event apart by MsgId.
        /// </summary>
        public ChooseDeleteFriendEventArgs(int msgId, long ID) : base(msgId, ChannelNameDefinition.UI2UI.ToString())
        {
            friendID = ID;
        }
    }
}
