/*
 * Renders one row of a looping chat list. It picks the sender's own layout (myMsg) or the layout
 * for everyone else (otherMsg), and inside it shows text, voice or replay content. ReloadContent
 * must run first to cache the child widgets and the LayoutElement that Refresh resizes.
 * InitButtonEvents then binds voice playback and avatar taps to the row's data. Refresh skips the
 * redraw when the row is bound again to the same data object with the same sender, content and
 * playing flag, except for replay lines. RefreshTimeText looks up the voice icon and spine on a
 * given transform and toggles only them.
 */
using BELVOLOR;
using MMLib;
using MMLib.UI;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class ChatLinePrefabUI : LoopMonoBase
    {
        /// <summary>
        /// Set by Refresh to the text bubble height (TotalHeight + 25) for plain text lines; voice
        /// and replay lines keep whatever value was last written.
        /// </summary>
        public int BgHeight = 50;

        #region o Content
        private Text timeLabel;
        private Transform otherMsg;
        private Text oSenderNameLabel;
        private Image oSenderIcon;
        private Text oContent;
        private Transform oContentBg;
        private Transform oVoiceBg;
        private Text oVoiceLengthLabel;
        private Image oHeadFrame;
        private ChatLineReplayPart oReplay;
        #endregion

        #region my Content
        private Transform myMsg;
        private Text mySenderNameLabel;
        private Image mySenderIcon;
        private Text myContent;
        private Transform myContentBg;
        private Transform myVoiceBg;
        private Text myVoiceLengthLabel;
        private Image myHeadFrame;
        private ChatLineReplayPart myReplay;
        #endregion   

        /// <summary>
        /// Icon and spine pairs are shown alternately: the spine while the line's voice is playing,
        /// the static icon otherwise.
        /// </summary>
        private Transform myVoiceIcon;
        private Transform oVoiceIcon;
        private Transform myVoiceSpine;
        private Transform oVoiceSpine;

        private Transform myDistrict;
        private Transform oDistrict;
        private Text myDistrictLabel;
        private Text oDistrictLabel;

        public static ChatLinePrefabUI Instance = new ChatLinePrefabUI();

        /// <summary>
        /// Added by SetComponent onto each side's content Text in ReloadContent; Refresh uses them
        /// to lay out emotion labels from the loop data.
        /// </summary>
        private ChatLineText myChatLineText;
        private ChatLineText oChatLineText;

        #region 头像框
        Image my_pbIcon;
        Image my_pbIconLevel;
        #endregion
        #region 头像框
        Image o_pbIcon;
        Image o_pbIconLevel;
        #endregion

        //跟上一个人发言相同的人，不刷新
        private string lastID;
        /// <summary>
        /// Together with lastID, lets Refresh skip a row that is bound to the same line again.
        /// </summary>
        private string lastContent;
        /// <summary>
        /// Compared by reference in Refresh, so a new ChatLineLoopData with identical sender and
        /// content still forces a full redraw.
        /// </summary>
        private ChatLineLoopData lastData;
        /// <summary>
        /// Cached isPlaying, so starting or stopping voice playback on the same line makes Refresh
        /// redraw the row.
        /// </summary>
        private bool lastPlaying;

        /// <summary>
        /// The handlers capture loopdata for this index. Both voice backgrounds share one
        /// behaviour, and the isPlaying they pass is read when the click happens, not when the
        /// handler is bound.
        /// </summary>
        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            
            ChatLineLoopData loopdata = data[index] as ChatLineLoopData;

            UIEventListener.Get(myVoiceBg.gameObject).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
            {
                GetVoiceMessage(loopdata.chatLine, loopdata.isPlaying);
            };
            UIEventListener.Get(oVoiceBg.gameObject).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
            {
                GetVoiceMessage(loopdata.chatLine, loopdata.isPlaying);
            };

            UIEventListener.Get(oSenderIcon.gameObject).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
            {
                GS2CSHandler.BlackBoard.WriteInfo("SimpleDetailWindowStatus", true);
                //点击头像，进入对象详情界面
                int minDistrictID = LS2CSHandler.BlackBoard.GetInfo<Login.ResLoginDistrict>("DistrictInfo").DistrictID;
                // The sender's district label string is compared with the player's own district id
                // as text. A sender from another district gets a detail popup built from the chat
                // line's own data. A sender from the same district triggers a server request for
                // rank detail instead.
                if (loopdata.chatLine.SenderDistrictLabel != minDistrictID.ToString())
                {
                    FriendSuperSimpleDetailPopupData ssdData = new FriendSuperSimpleDetailPopupData();
                    // Formatted from the player's minDistrictID, so an id of 12 gives "S12".
                    ssdData.DistrictLabel = string.Format("S{0}", minDistrictID);
                    ssdData.allowExtraAction = true;
                    ssdData.Info = new FriendDetailPageInfo();
                    ssdData.Info.userPD = loopdata.chatLine.senderPD;
                    ssdData.Info.Name = loopdata.chatLine.SenderName;
                    ssdData.Info.FriendUserID = loopdata.chatLine.SenderUserID;
                    ssdData.Info.HeroIDArray = loopdata.chatLine.HeroIDArray;
                    ssdData.Info.HeroLevelArray = loopdata.chatLine.HeroLevelArray;
                    DQWindowManager.Instance.OpenWindow<UIFriendSuperSimpleDetailPopup>(ssdData);
                }
                else
                {
                    CS2GSHandler.ReqRankUserDetail(loopdata.chatLine.SenderUserID);
                }
            };
        }

        /// <summary>
        /// Paths must match the row prefab hierarchy. The otherMsg and myMsg halves mirror each
        /// other, so a prefab change needs both groups of lookups updated.
        /// </summary>
        public override void ReloadContent(Transform transform)
        {
            timeLabel = UIUtil.FindComponent<Text>(transform, "timeLabel");

            otherMsg = UIUtil.FindComponent<Transform>(transform, "otherMsg");
            oSenderNameLabel = UIUtil.FindComponent<Text>(transform, "otherMsg/nameLabel");
            oDistrict = UIUtil.FindComponent<Transform>(transform, "otherMsg/nameLabel/dis");
            oDistrictLabel = UIUtil.FindComponent<Text>(transform, "otherMsg/nameLabel/dis/disLabel");
            oSenderIcon = UIUtil.FindComponent<Image>(transform, "otherMsg/userIcon/mask/icon");
            oContent = UIUtil.FindComponent<Text>(transform, "otherMsg/contentBg/content");
            oContentBg = UIUtil.FindComponent<Transform>(transform, "otherMsg/contentBg");
            oVoiceBg = UIUtil.FindComponent<Transform>(transform, "otherMsg/voiceContentBg");
            oVoiceLengthLabel = UIUtil.FindComponent<Text>(transform, "otherMsg/voiceContentBg/lengthText");
            oHeadFrame = UIUtil.FindComponent<Image>(transform, "otherMsg/userIcon/frame");
            oVoiceIcon = UIUtil.FindComponent<Transform>(transform, "otherMsg/voiceContentBg/icon");
            oVoiceSpine = UIUtil.FindComponent<Transform>(transform, "otherMsg/voiceContentBg/spine");
            oChatLineText = UIUtil.SetComponent<ChatLineText>(transform, "otherMsg/contentBg/content");
            oReplay = UIUtil.SetComponent<ChatLineReplayPart>(transform, "otherMsg/replayBg");
            o_pbIcon = UIUtil.FindComponent<Image>(transform, "otherMsg/userIcon/pbIcon");
            o_pbIconLevel = UIUtil.FindComponent<Image>(transform, "otherMsg/userIcon/pbIcon/iconLevel");

            myMsg = UIUtil.FindComponent<Transform>(transform, "myMsg");
            mySenderNameLabel = UIUtil.FindComponent<Text>(transform, "myMsg/nameLabel");
            myDistrict = UIUtil.FindComponent<Transform>(transform, "myMsg/nameLabel/dis");
            myDistrictLabel = UIUtil.FindComponent<Text>(transform, "myMsg/nameLabel/dis/disLabel");
            mySenderIcon = UIUtil.FindComponent<Image>(transform, "myMsg/userIcon/mask/icon");
            myContent = UIUtil.FindComponent<Text>(transform, "myMsg/contentBg/content");
            myContentBg = UIUtil.FindComponent<Transform>(transform, "myMsg/contentBg");
            myVoiceBg = UIUtil.FindComponent<Transform>(transform, "myMsg/voiceContentBg");
            myVoiceLengthLabel = UIUtil.FindComponent<Text>(transform, "myMsg/voiceContentBg/lengthText");
            myHeadFrame = UIUtil.FindComponent<Image>(transform, "myMsg/userIcon/frame");
            myVoiceIcon = UIUtil.FindComponent<Transform>(transform, "myMsg/voiceContentBg/icon");
            myVoiceSpine = UIUtil.FindComponent<Transform>(transform, "myMsg/voiceContentBg/spine");
            myChatLineText = UIUtil.SetComponent<ChatLineText>(transform, "myMsg/contentBg/content");
            myReplay = UIUtil.SetComponent<ChatLineReplayPart>(transform, "myMsg/replayBg");
            my_pbIcon = UIUtil.FindComponent<Image>(transform, "myMsg/userIcon/pbIcon");
            my_pbIconLevel = UIUtil.FindComponent<Image>(transform, "myMsg/userIcon/pbIcon/iconLevel");

            // Cached here because Refresh writes preferredHeight on every redraw.
            myElement = transform.gameObject.GetComponent<LayoutElement>();
        }

        private LayoutElement myElement;
        /// <summary>
        /// 刷新界面
        /// </summary>
        /// <param name="ldata"></param>
        public override void Refresh(LoopScrollBaseData ldata)
        {
            ChatLineLoopData loopData = ldata as ChatLineLoopData;

            // For example, a row rebound to the same ChatLineLoopData with matching sender,
            // content and isPlaying returns at once. A 录像 line never takes this shortcut, so its
            // replay part refreshes every time.
            if (lastID == loopData.chatLine.SenderUserID
                && lastContent == loopData.chatLine.Content
                && ReferenceEquals(lastData, loopData)
                && lastPlaying == loopData.isPlaying
                && loopData.chatLine.ChatType != ChatLineTypeEnum.录像)
            {
                return;
            }
            else
            {
                // The cache is updated before any drawing happens.
                lastID = loopData.chatLine.SenderUserID;
                lastContent = loopData.chatLine.Content;
                lastData = loopData;
                lastPlaying = loopData.isPlaying;
            }

            // Processes the raw content before the size and TotalWidth/TotalHeight reads below,
            // all of which come from the same loopData.
            loopData.CutAndShowEmotionLabel(loopData.chatLine.Content);

            // Both the layout element and the row's RectTransform get the same height, so the list
            // layout and the row rect agree.
            myElement.preferredHeight = loopData.GetSize();
            myElement.gameObject.transform.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, loopData.GetSize());

            
            DateTime lastTime = loopData.lastTime;
            ChatLineData contentData = loopData.chatLine;
            // A MinValue lastTime means there is no previous line; using SendTime then makes the
            // gap zero, so no time label is shown.
            if (lastTime==DateTime.MinValue)
            {
                lastTime = contentData.SendTime;
            }
            // For example, a previous line at 10:00:00 and this one at 10:05:01 give 301 seconds,
            // over the limit, so the label appears. A gap of exactly 300 seconds hides it.
            if ((contentData.SendTime - lastTime).TotalSeconds > 300)
            {
                timeLabel.gameObject.SetActive(true);
                string hour;
                // Hours and minutes under 10 are zero-padded by hand, so 9:05 shows as "09 : 05".
                if (contentData.SendTime.Hour >= 10) hour = contentData.SendTime.Hour.ToString();
                else
                    hour = string.Format("0{0}", contentData.SendTime.Hour.ToString());
                    
                string minute;
                if (contentData.SendTime.Minute >= 10) minute = contentData.SendTime.Minute.ToString();
                else
                    minute = string.Format("0{0}", contentData.SendTime.Minute.ToString());
                timeLabel.text = string.Format("{0} : {1}", hour, minute);
            }
            else
            {
                timeLabel.gameObject.SetActive(false);
            }
            // Lines whose sender id equals the logged-in user's id use the myMsg half; all others
            // use otherMsg.
            if (contentData.SenderUserID == User.Me.UserId)
            {
                myMsg.gameObject.SetActive(true);
                otherMsg.gameObject.SetActive(false);
                // All three content holders are hidden first and only the one matching ChatType is
                // re-enabled, because the same row object is reused for lines of different types.
                myContentBg.gameObject.SetActive(false);
                myVoiceBg.gameObject.SetActive(false);
                myReplay.gameObject.SetActive(false);
                mySenderIcon.sprite = UIUtil.GetHeadIconSprite(contentData.senderPD.HeadIconId);
                myHeadFrame.sprite = UIUtil.GetHeroHeadFrameSprite(contentData.senderPD.HeadFrameId);
                mySenderNameLabel.text = contentData.SenderName;
                float NameLength = loopData.CalculatePrintedSize(contentData.SenderName).x;
                // Places the district tag relative to the printed name width; a name 100 units
                // wide puts it at x = -48.
                myDistrict.GetComponent<RectTransform>().anchoredPosition = new Vector2(52 - NameLength, 0);
                myDistrictLabel.text = string.Format("S{0}", contentData.SenderDistrictLabel);
                // On this side the badge comes from User.Me.MyPDData, not from the line's
                // senderPD; a badge id of zero or less hides the icon.
                if (User.Me.MyPDData.PrivilegeBadgeId <= 0)
                {
                    my_pbIcon.gameObject.SetActive(false);
                }
                else
                {
                    my_pbIcon.gameObject.SetActive(true);
                    my_pbIcon.sprite = UIUtil.GetPbIconByDisplayData(User.Me.MyPDData);
                    my_pbIconLevel.sprite = UIUtil.GetPbIconLevelByDisplayData(User.Me.MyPDData);
                }

                if (contentData.ChatType == ChatLineTypeEnum.普通)
                {
                    myContentBg.gameObject.SetActive(true);
                    //销毁表情
                    Transform emotionSize = myContent.transform;
                    // Releases only active children back to ObjectManager; inactive children stay
                    // under the content text.
                    for (int i = 0; i < emotionSize.childCount; i++)
                    {
                        Transform tranChild = emotionSize.GetChild(i);
                        if(tranChild != null && tranChild.gameObject.activeSelf)
                        {
                            MMSingleton<ObjectManager>.Instance.ReleaseObject(tranChild.gameObject);
                        }
                    }
                    // Content is assigned only so ShowEmotionLabel can work from it; it is cleared
                    // right after that call.
                    myContent.text = contentData.Content;
                    myChatLineText.ShowEmotionLabel(loopData);
                    //rtl替换了表情占位字节 需要重新刷新文字
                    myContent.text = "";

                    // The bubble is the measured text size plus padding; text 300 wide and 40 high
                    // gives a 345 by 65 background.
                    myContentBg.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, loopData.TotalWidth + 45);
                    myContentBg.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, loopData.TotalHeight + 25);
                    // Pushes my text toward the right within a 420-unit span; text 300 wide starts
                    // at x = 120.
                    float calThisTextWidth = 420 - loopData.TotalWidth;
                    myContent.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(calThisTextWidth, -11.5f, 0);
                    BgHeight = loopData.TotalHeight + 25;
                }
                else if (contentData.ChatType == ChatLineTypeEnum.语音)
                {
                    myVoiceBg.gameObject.SetActive(true);

                    // The length is followed by two apostrophes, so 8 displays as 8''.
                    myVoiceLengthLabel.text = string.Format("{0}''", contentData.VoiceMsgLength);

                }
                else if (contentData.ChatType == ChatLineTypeEnum.录像)
                {
                    myReplay.gameObject.SetActive(true);
                    // The replay part is redrawn from the line's replayInfo; this is also why the
                    // replay type bypasses the skip check above.
                    myReplay.RefreshUI(contentData.replayInfo);
                }
            }
            else
            {
                myMsg.gameObject.SetActive(false);
                otherMsg.gameObject.SetActive(true);
                oContentBg.gameObject.SetActive(false);
                oVoiceBg.gameObject.SetActive(false);
                oReplay.gameObject.SetActive(false);
                oSenderIcon.sprite = UIUtil.GetHeadIconSprite(contentData.senderPD.HeadIconId);
                oHeadFrame.sprite = UIUtil.GetHeroHeadFrameSprite(contentData.senderPD.HeadFrameId);

                oSenderNameLabel.text = contentData.SenderName;
                float NameLength = loopData.CalculatePrintedSize(contentData.SenderName).x;
                // Mirror of the my side: a name 100 units wide puts the tag at x = 48.
                oDistrict.GetComponent<RectTransform>().anchoredPosition = new Vector2(-52 + NameLength, 0);
                oDistrictLabel.text= string.Format("S{0}", contentData.SenderDistrictLabel);
                // Unlike the my side, the badge here is read from the sender's own senderPD.
                if (contentData.senderPD.PrivilegeBadgeId <= 0)
                {
                    o_pbIcon.gameObject.SetActive(false);
                }
                else
                {
                    o_pbIcon.gameObject.SetActive(true);
                    o_pbIcon.sprite = UIUtil.GetPbIconByDisplayData(contentData.senderPD);
                    o_pbIconLevel.sprite = UIUtil.GetPbIconLevelByDisplayData(contentData.senderPD);
                }

                if (contentData.ChatType == ChatLineTypeEnum.普通)
                {
                    oContentBg.gameObject.SetActive(true);
                    // The child count is read once, before any child is released.
                    int cCount = oContent.transform.childCount;
                    //销毁表情
                    for (int i = 0; i < cCount; i++)
                    {
                        Transform tranChild = oContent.transform.GetChild(i);
                        if (tranChild != null && tranChild.gameObject.activeSelf)
                        {
                            MMSingleton<ObjectManager>.Instance.ReleaseObject(tranChild.gameObject);
                        }
                    }
                    oContent.text = contentData.Content;
                    oChatLineText.ShowEmotionLabel(loopData);
                    //rtl替换了表情占位字节 需要重新刷新文字
                    oContent.text = "";
                    // Same padding as the my side, but the text keeps the position set in the
                    // prefab instead of being shifted.
                    oContentBg.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, loopData.TotalWidth + 45);
                    oContentBg.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, loopData.TotalHeight + 25);
                    BgHeight = loopData.TotalHeight + 25;
                }
                else if (contentData.ChatType == ChatLineTypeEnum.语音)
                {
                    oVoiceBg.gameObject.SetActive(true);
                    oVoiceLengthLabel.text = string.Format("{0}''", contentData.VoiceMsgLength);
                }
                else if (contentData.ChatType == ChatLineTypeEnum.录像)
                {
                    oReplay.gameObject.SetActive(true);
                    oReplay.RefreshUI(contentData.replayInfo);
                }
            }

            // Applied to both halves whatever the sender, so the hidden half already matches the
            // playing state.
            if (!loopData.isPlaying)
            {
                oVoiceIcon.gameObject.SetActive(true);
                myVoiceIcon.gameObject.SetActive(true);
                oVoiceSpine.gameObject.SetActive(false);
                myVoiceSpine.gameObject.SetActive(false);
            }
            else
            {
                oVoiceIcon.gameObject.SetActive(false);
                myVoiceIcon.gameObject.SetActive(false);
                oVoiceSpine.gameObject.SetActive(true);
                myVoiceSpine.gameObject.SetActive(true);
            }

            
        }

        /// <summary>
        ///  刷新当前处于正在播放语音模式中的transform
        /// </summary>
        /// <param name="trans"></param>
        /// <param name="data"></param>
        /// <param name="index"></param>
        public void RefreshTimeText(Transform trans, LoopScrollBaseData[] data, int index)
        {
            // The four objects are looked up on trans instead of taken from the cached fields, so
            // this works on whatever row transform the caller passes in.
            ChatLineLoopData loopData = data[index] as ChatLineLoopData;

            Transform oVoiceIcon = UIUtil.FindComponent<Transform>(trans, "otherMsg/voiceContentBg/icon");
            Transform oVoiceSpine = UIUtil.FindComponent<Transform>(trans, "otherMsg/voiceContentBg/spine");
            Transform myVoiceIcon = UIUtil.FindComponent<Transform>(trans, "myMsg/voiceContentBg/icon");
            Transform myVoiceSpine = UIUtil.FindComponent<Transform>(trans, "myMsg/voiceContentBg/spine");
            // Same toggle as the end of Refresh, without redrawing the rest of the row or touching
            // the skip cache.
            if (loopData.isPlaying)
            {
                oVoiceIcon.gameObject.SetActive(false);
                myVoiceIcon.gameObject.SetActive(false);
                oVoiceSpine.gameObject.SetActive(true);
                myVoiceSpine.gameObject.SetActive(true);
            }
            else
            {
                oVoiceIcon.gameObject.SetActive(true);
                myVoiceIcon.gameObject.SetActive(true);
                oVoiceSpine.gameObject.SetActive(false);
                myVoiceSpine.gameObject.SetActive(false);
            }

        }

        /// <summary>
        /// 获取音频
        /// </summary>
        /// <param name="thisChatLine"></param>
        /// <param name="_isVoicePlaying"></param>
        private void GetVoiceMessage(ChatLineData thisChatLine,bool _isVoicePlaying)
        {
            // Only voice lines react. If the line is playing, playback stops; otherwise the file
            // id is passed as a string to start playback.
            if (thisChatLine.ChatType == ChatLineTypeEnum.语音)
            {
                if (_isVoicePlaying)
                {
                    MMLib.HUSingleton<VoiceChatManager>.Instance.StopPlaying();
                }
                else
                {
                    MMLib.HUSingleton<VoiceChatManager>.Instance.TryPlayRecordedFile(thisChatLine.FileID.ToString());
                }
            }
        }

    }
}
