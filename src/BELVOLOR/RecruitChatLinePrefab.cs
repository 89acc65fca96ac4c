/*
 * Displays one row of the guild recruitment list. ReloadContent caches the row's child components,
 * Refresh fills them from the row's ChatLineData, and InitButtonEvents binds the apply button to a
 * guild info request. RecruitChatLineLoopData carries the message and reports the row height.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// 公会招募frame列表的每行预制
    /// </summary>
    public class RecruitChatLinePrefab : LoopMonoBase
    {
        public static RecruitChatLinePrefab Instance = new RecruitChatLinePrefab();
        private Image headIcon;
        private Image frame; //头像框
        private Text nameLabel;
        private Transform contentBg;
        private Text content;
        private Button applyButton;
        private ChatLineText chatLine;

        private Image _pbIcon;
        private Image _pbIconLevel;
        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            // The guild ID is read when the button is bound, so a click asks for the guild of the
            // row at this index.
            var guildID = (data[index] as RecruitChatLineLoopData).chatLine.BelongGuildID;
            
            UIEventListener.Get(applyButton.gameObject).OnClick = delegate
            {
                CS2GSHandler.ReqSearchRecruitGuildInfo(guildID);
            };
        }

        public override void ReloadContent(Transform transform)
        {
            headIcon = UIUtil.FindComponent<Image>(transform, "userIcon/mask/icon");
            frame = UIUtil.FindComponent<Image>(transform, "userIcon/frame");
            nameLabel = UIUtil.FindComponent<Text>(transform, "nameLabel");
            contentBg = UIUtil.FindComponent<Transform>(transform, "contentBg");
            content = UIUtil.FindComponent<Text>(transform, "contentBg/content");
            applyButton = UIUtil.FindComponent<Button>(transform, "contentBg/applyButton");
            // Attaches or gets a ChatLineText on the same object whose Text shows the message.
            chatLine = UIUtil.SetComponent<ChatLineText>(transform, "contentBg/content");
            
            _pbIcon = UIUtil.FindComponent<Image>(transform, "userIcon/pbIcon");
            _pbIconLevel = UIUtil.FindComponent<Image>(transform, "userIcon/pbIcon/iconLevel");
        }

        public override void Refresh(LoopScrollBaseData ldata)
        {
            ChatLineData data = (ldata as RecruitChatLineLoopData).chatLine;

            headIcon.sprite = UIUtil.GetHeadIconSprite(data.senderPD.HeadIconId);
            frame.sprite = UIUtil.GetHeroHeadFrameSprite(data.senderPD.HeadFrameId);
            nameLabel.text = data.SenderName;
            content.text = data.Content;
            
            // A badge ID of 0 or below hides the badge; otherwise both the badge and its level
            // image come from the sender's display data.
            if (data.senderPD.PrivilegeBadgeId <= 0)
            {
                _pbIcon.gameObject.SetActive(false);
            }
            else
            {
                _pbIcon.gameObject.SetActive(true);
                _pbIcon.sprite = UIUtil.GetPbIconByDisplayData(data.senderPD);
                _pbIconLevel.sprite = UIUtil.GetPbIconLevelByDisplayData(data.senderPD);
            }
        }
    }

    public class RecruitChatLineLoopData : LoopScrollBaseData
    {
        public ChatLineData chatLine;

        public override float GetSize()
        {
            // Every recruit row reports the same height, whatever the message length.
            return 260;
        }
        public RecruitChatLineLoopData(ChatLineData data)
        {
            this.chatLine = data;
        }
    }
}
