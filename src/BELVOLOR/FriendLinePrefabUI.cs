/*
 * Renders one row of the friend list, showing the friend's portrait, badge, level and last-login
 * time, and sends receive, send, fight and detail requests for that friend. ReloadContent must run
 * first to bind the child components by path. InitButtonEvents then loads the grey material and
 * binds the click handlers to the friend at the given index. Refresh paints the row and greys the
 * ticket buttons, and because it uses the grey material it expects InitButtonEvents to have run
 * before it.
 */
namespace BELVOLOR
{
    using MMLib;
    using MMLib.UI;
    using UnityEngine;
    using UnityEngine.UI;

    public class FriendLinePrefabUI : LoopMonoBase
    {
        public static FriendLinePrefabUI Instance = new FriendLinePrefabUI();

        private Image icon;
        private Image frame;
        private Text nameLabel;
        private Text levelLabel;
        private Text offlineTimeLabel;
        private Button recieveButton;
        private Button sendButton;
        private Button fightButton;
        private Image bg;
        private Image _pbIcon;
        private Image _pbIconLevel;

        /// <summary>
        /// Grey look for ticket buttons that can't be used. It is null until InitButtonEvents loads
        /// it, and in that case Refresh's grey state shows the default material.
        /// </summary>
        private Material grey;

        public override void InitButtonEvents(UnityEngine.UI.LoopScrollBaseData[] data, int index)
        {
            // Runs on each bind and overwrites the field with the loaded material each time.
            grey = MMSingleton<ResourceManager>.Instance.Load<Material>("Assets/Contents/Mat/MatGrayImage.mat",EUnloadResType.eAsset,300f);
            var tmpData = data[index] as FriendLineLoopData;
            var info = tmpData.info;
            // Each handler captures info from data[index] at bind time, and = replaces any handler
            // from an earlier bind, so a row shown for another friend has to be bound again to
            // send that friend's ID.
            UIEventListener.Get(recieveButton.gameObject).OnClick = (a, b) =>
                {
                    CS2GSHandler.ReqReceiveFriendTicket(info.BaseInfo.FriendID);
                }; 
            UIEventListener.Get(sendButton.gameObject).OnClick = (a, b) =>
            {
                CS2GSHandler.ReqSendFriendTicket(info.BaseInfo.FriendID);
            }; 
            UIEventListener.Get(bg.gameObject).OnClick = (a, b) => {
                CS2GSHandler.ReqGetFriendDetailInfo(info.BaseInfo.FriendID);
            };
            // Refresh never changes the fight button's visibility or look, so it is always
            // clickable.
            UIEventListener.Get(fightButton.gameObject).OnClick = (a, b) =>
            {
                CS2GSHandler.ReqFriendFight(info.BaseInfo.FriendID);
            };
        }
        public override void ReloadContent(Transform transform)
        {
            icon = UIUtil.FindComponent<Image>(transform, "bg/frame/iconMask/headIcon");
            frame = UIUtil.FindComponent<Image>(transform, "bg/frame/frame");
            nameLabel = UIUtil.FindComponent<Text>(transform, "bg/nameLabel");
            levelLabel = UIUtil.FindComponent<Text>(transform, "bg/levelLabel");
            offlineTimeLabel = UIUtil.FindComponent<Text>(transform, "bg/offLineLabel");
            // Unlike the other paths, the three buttons are looked up directly under the row root,
            // not under bg.
            recieveButton = UIUtil.FindComponent<Button>(transform, "recieveButton");
            sendButton = UIUtil.FindComponent<Button>(transform, "sendButton");
            fightButton = UIUtil.FindComponent<Button>(transform, "fightButton");
            bg = UIUtil.FindComponent<Image>(transform, "bg");
            _pbIcon = UIUtil.FindComponent<Image>(transform, "bg/frame/pbIcon");
            _pbIconLevel = UIUtil.FindComponent<Image>(transform, "bg/frame/pbIcon/iconLevel");
        }
        public override void Refresh(UnityEngine.UI.LoopScrollBaseData data)
        {
            FriendInfo info = (data as FriendLineLoopData).info;
            icon.sprite = UIUtil.GetHeadIconSprite(info.BaseInfo.pdData.HeadIconId);
            frame.sprite = UIUtil.GetHeroHeadFrameSprite(info.BaseInfo.pdData.HeadFrameId);
            nameLabel.text = info.BaseInfo.Name;
            levelLabel.text = info.BaseInfo.Level.ToString();

            // A badge id of zero or less hides the badge, and the level image under it goes with
            // it.
            if (info.BaseInfo.pdData.PrivilegeBadgeId <= 0)
            {
                _pbIcon.gameObject.SetActive(false);
            }
            else
            {
                _pbIcon.gameObject.SetActive(true);
                _pbIcon.sprite = UIUtil.GetPbIconByDisplayData(info.BaseInfo.pdData);
                _pbIconLevel.sprite = UIUtil.GetPbIconLevelByDisplayData(info.BaseInfo.pdData);
            }
            // Same rule as the deletion row: under 3 minutes uses a no-argument key, under 1440
            // passes hours and minutes (90 gives 1 and 30), and otherwise passes whole days (2880
            // gives 2).
            if (info.BaseInfo.LastLoginMinutes < 1440)
            {
                if (info.BaseInfo.LastLoginMinutes < 3)
                {
                    offlineTimeLabel.text = LocalizationHelper.FormatString("Local_CS_JG_72");
                }
                else
                {
                    offlineTimeLabel.text = LocalizationHelper.FormatString("Local_CS_JG_30",
                        info.BaseInfo.LastLoginMinutes / 60, info.BaseInfo.LastLoginMinutes % 60);
                }
            }
            else
            {
                offlineTimeLabel.text = LocalizationHelper.FormatString("Local_CS_JG_31", info.BaseInfo.LastLoginMinutes / 1440);
            }
            // The receive button appears only when the friend has sent a ticket. Once that ticket
            // is received the button stays visible but greyed, and turning raycastTarget off stops
            // UI raycasts from hitting the Image, so pointer events no longer reach the button
            // through it.
            if (info.HasHimSendToMe)
            {
                recieveButton.gameObject.SetActive(true);
                if (info.HasRecieved)
                {
                    recieveButton.transform.GetComponent<Image>().raycastTarget = false;
                    recieveButton.transform.GetComponent<Image>().material = grey;
                }
                else
                {
                    recieveButton.transform.GetComponent<Image>().raycastTarget = true;
                    // Every branch sets both raycastTarget and material, so a refreshed row drops
                    // a grey state left from earlier data; a null material makes the Image fall
                    // back to the default UI material.
                    recieveButton.transform.GetComponent<Image>().material = null;
                }
            }
            else
            {
                recieveButton.gameObject.SetActive(false);
            }

            // The send button is always visible. It is greyed and made non-clickable only after a
            // ticket has already gone to this friend.
            if (info.HasMeSendToHim)
            {
                sendButton.transform.GetComponent<Image>().raycastTarget = false;
                sendButton.transform.GetComponent<Image>().material = grey;
            }
            else
            {
                sendButton.transform.GetComponent<Image>().raycastTarget = true;
                sendButton.transform.GetComponent<Image>().material = null;
            }
        }
    }
}
