using MMLib;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using MMLib.UI;

namespace BELVOLOR
{
    //聊天窗口
    [UIWindow("ChatWindow/ChatWindow", UIWindowType.Popup, 900, false)]
    public class UIChatWindow : UIBaseWindow
    {
        private LoopScrollRect _chatScroll;
        private Button _worldChatTag;
        private Button _guildChatTag;
        private Button _recruitChatTag;
        private Button _closeButton;
        private Button _voiceButton;
        private Button _emotionButton;
        private Button _sendButton;
        private InputField _inputField;
        private Image _emotionBar;
        private Image _mask;
        private Transform voiceBar;
        private Transform voiceHint;
        private Text _worldTagText, _guildTagText, _recruitTagText;
        private RectTransform _contentBar;//用来计算自动调节大小
        private Transform _normalPart;
        private Transform _recruitPart;
        private ChatEmotionPrefabUI[] emotionPanel;
        private ChatWindowData _pageData;
        private string chatLinePrefabPath;
        private string recruitChatLinePrefabPath;
        //点
        private GameObject normalRoomNewTag;//世界聊天
        private Text normalRoomNewText;
        private GameObject guildRoomNewTag;//公会聊天
        private Text guildRoomNewText;
        private GameObject recRoomNewTag;//招募聊天
        private Text recRoomNewText;

        /// <summary>
        /// Holds the last text sent from this window instance. It starts empty, and an empty
        /// message never gets this far, so the first real message never matches it.
        /// </summary>
        string lastOutStr = string.Empty;  //防止重复发言的记录变量
        //录音
        System.DateTime startTime = System.DateTime.Now;                                                                               
        Vector3 _position;
        int length;

        protected override void LoadContent()
        {
            _normalPart = UIUtil.FindComponent<Transform>(transform, "bg/bottomBar/NormalPart");
            _recruitPart = UIUtil.FindComponent<Transform>(transform, "bg/bottomBar/RecruitPart");
            _chatScroll = UIUtil.FindComponent<LoopScrollRect>(transform, "bg/contentBar/chatScroll");
            _worldChatTag = UIUtil.FindComponent<Button>(transform, "bg/topBar/tagBar/worldChatTag");
            _guildChatTag = UIUtil.FindComponent<Button>(transform, "bg/topBar/tagBar/guildChatTag");
            _recruitChatTag = UIUtil.FindComponent<Button>(transform, "bg/topBar/tagBar/recruitChatTag");
            _closeButton = UIUtil.FindComponent<Button>(transform, "bg/topBar/closeButton");
            _voiceButton = UIUtil.FindComponent<Button>(_normalPart, "voiceButton");
            _emotionButton = UIUtil.FindComponent<Button>(_normalPart, "emotionButton");
            _sendButton = UIUtil.FindComponent<Button>(transform, "bg/bottomBar/sendButton");
            _inputField = UIUtil.FindComponent<InputField>(_normalPart, "inputField");
            _emotionBar = UIUtil.FindComponent<Image>(_normalPart, "emotionCanvas/emotionBar");
            _mask = UIUtil.FindComponent<Image>(_normalPart, "emotionCanvas/emotionBar/mask");
            voiceBar = UIUtil.FindComponent<Transform>(_normalPart, "voiceBar");
            voiceHint = UIUtil.FindComponent<Transform>(transform, "bg/voiceHint");
            _worldTagText = UIUtil.FindComponent<Text>(_worldChatTag.transform, "Text");
            _guildTagText = UIUtil.FindComponent<Text>(_guildChatTag.transform, "Text");
            _recruitTagText = UIUtil.FindComponent<Text>(_recruitChatTag.transform, "Text");
            _contentBar = UIUtil.FindComponent<RectTransform>(transform, "bg/contentBar");

            normalRoomNewTag = UIUtil.FindComponent<Transform>(transform, "bg/topBar/tagBar/worldChatTag/newTag").gameObject;
            normalRoomNewText = UIUtil.FindComponent<Text>(transform, "bg/topBar/tagBar/worldChatTag/newTag/countLabel");
            guildRoomNewTag = UIUtil.FindComponent<Transform>(transform, "bg/topBar/tagBar/guildChatTag/newTag").gameObject;
            guildRoomNewText = UIUtil.FindComponent<Text>(transform, "bg/topBar/tagBar/guildChatTag/newTag/countLabel");
            recRoomNewTag = UIUtil.FindComponent<Transform>(transform, "bg/topBar/tagBar/recruitChatTag/newTag").gameObject;
            recRoomNewText = UIUtil.FindComponent<Text>(transform, "bg/topBar/tagBar/recruitChatTag/newTag/countLabel");
        }

        protected override void Init()
        {
            base.Init();
            #region 按钮事件绑定
            //关闭窗口
            UIEventListener.Get(_closeButton.gameObject).OnClick = delegate(GameObject a, PointerEventData b)
            {
                DQWindowManager.Instance.CloseWindow<UIChatWindow>();
            };

            //世界聊天
            UIEventListener.Get(_worldChatTag.gameObject).OnClick = delegate(GameObject a, PointerEventData b)
            {
                // Each tab assumes ChatRoomList holds world, guild and recruit at indices 0, 1 and
                // 2. Clicking the tab that is already active does nothing.
                if (_pageData.CurrentRoomKey == _pageData.ChatRoomList[0].RoomKey)
                    return;

                // Switching only sends the request. The room key and lists change when the server
                // answers with message 80.
                EnterRoom(_pageData.ChatRoomList[0].RoomKey);
            };

            //公会聊天
            UIEventListener.Get(_guildChatTag.gameObject).OnClick = delegate(GameObject a, PointerEventData b)
            {
                if (_pageData.CurrentRoomKey == _pageData.ChatRoomList[1].RoomKey)
                    return;

                // 判断是否已经加入公会
                if (_pageData.ChatRoomList[1].RoomKey == "")
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_59"));
                    return;
                }

                EnterRoom(_pageData.ChatRoomList[1].RoomKey);
            };

            //招募聊天
            UIEventListener.Get(_recruitChatTag.gameObject).OnClick = delegate(GameObject a, PointerEventData b)
            {
                if (_pageData.CurrentRoomKey == _pageData.ChatRoomList[2].RoomKey)
                    return;

                EnterRoom(_pageData.ChatRoomList[2].RoomKey);
            };

            //发送消息,招募频道之外进行禁止词汇替换
            UIEventListener.Get(_sendButton.gameObject).OnClick = delegate(GameObject a, PointerEventData b)
            {
                System.DateTime lastChatTime = GS2CSHandler.BlackBoard.GetInfo<System.DateTime>("LastChatTime", new System.DateTime());
                System.TimeSpan ts = System.DateTime.Now - lastChatTime;

                // The 15-second cooldown applies to every room except the guild room, which has no
                // cooldown. If "LastChatTime" has never been written, the default DateTime makes
                // the elapsed span huge, so the first send always passes.
                if (ts.TotalSeconds < 15 && _pageData.CurrentRoomKey != _pageData.ChatRoomList[1].RoomKey)
                {
                    // Shows the whole seconds left to wait. For example, 9.4 seconds elapsed gives
                    // 15 - 9 = 6.
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_151", 15 - (int)ts.TotalSeconds));
                    return;
                }

                string text = _inputField.text;

                // In the recruit room the typed text is ignored. The message is built entirely
                // from the sender's guild data, so no filter, repeat, emoticon or level check runs
                // on it.
                if (_pageData.CurrentRoomKey == _pageData.ChatRoomList[2].RoomKey)
                {
                    //用于判定，如果有公会，就发送带公会的信息
                    if (User.Me.MyGuildData == null || User.Me.MyGuildData.MyGuildAuthority == GuildAuthorEnum.Member)
                    {
                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_109"));
                        return;
                    }
                    // 无公会官职
                    if (User.Me.MyGuildData.GuildRank == -1)
                        text = LocalizationHelper.FormatString("Local_CS_JG_196", User.Me.MyGuildData.GuildLevel, User.Me.MyGuildData.GuildName);
                    else
                        text = LocalizationHelper.FormatString("Local_CS_JG_110", User.Me.MyGuildData.GuildLevel, User.Me.MyGuildData.GuildName, User.Me.MyGuildData.GuildRank);
                }
                else
                {
                    //文本发送替换内容过滤,防止发送无意义字符给服务器缓存
                    //替换后没有任何内容，直接忽略本次发送
                    text = text.Replace("\n", "");
                    // This removes only runs of exactly three spaces. Single, double and leftover
                    // spaces stay in the text.
                    text = text.Replace("   ", "");

                    // The forbidden-word filter runs before the empty and repeat checks. Those
                    // checks therefore compare the filtered text, not what the user typed.
                    text = HUSingleton<UserNameManager>.Instance.CopeWithForbiddenWord(text);

                    // A message that is empty after replacement and filtering is dropped silently,
                    // with no hint, and the input field keeps its contents.
                    if (text == string.Empty)
                    {
                        return;
                    }


                    // The repeat check compares against the last text actually requested. It
                    // applies across rooms, because lastOutStr is one field for the whole window.
                    if (text == lastOutStr)
                    {
                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_60"));
                        return;
                    }

                    // More than three emoticons in one message are rejected. Exactly three is
                    // allowed.
                    if(HUSingleton<EmotionManager>.Instance.CountEmotion(text)>3)
                    {
                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_62"));
                        return;
                    }
                    // The level limit is checked last, so lower-level players see the earlier
                    // hints first. Recruit posts never reach this check.
                    if (User.Me.Level < 15)
                    {
                        UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_61"));
                        return;
                    }
                }
                CS2GSHandler.ReqSendChatMessage(text, _pageData.CurrentRoomKey);

                // lastOutStr is updated only after the request is issued, so rejected attempts do
                // not count as the previous message.
                lastOutStr = text;  //记录输入的数据
                _inputField.text = "";
            };

            //表情按钮
            UIEventListener.Get(_emotionButton.gameObject).OnClick = delegate(GameObject a, PointerEventData b)
            {
                _emotionBar.gameObject.SetActive(true);
            };

            //切换输入类型
            UIEventListener.Get(_voiceButton.gameObject).OnClick = delegate(GameObject a, PointerEventData b)
            {
                _pageData.isTextInputMode = !_pageData.isTextInputMode;
                RefreshWindow();
            };

            //录音
            UIEventListener.Get(voiceBar.gameObject).OnDown = delegate(GameObject a, PointerEventData b)
            {
                // Voice is not allowed in the recruit room. OnUp repeats the same test, so no stop
                // or cancel is sent for a recording that never started.
                if (_pageData.CurrentRoomKey == _pageData.ChatRoomList[2].RoomKey)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_83"));
                    return;
                }
                HUSingleton<VoiceChatManager>.Instance.StartRecording();
                // Remembers the press position so the release can measure the vertical drag.
                _position = Input.mousePosition;
            };

            //发送\取消
            UIEventListener.Get(voiceBar.gameObject).OnUp = delegate(GameObject a, PointerEventData b)
            {
                if (_pageData.CurrentRoomKey == _pageData.ChatRoomList[2].RoomKey)
                    return;

                float deltaY = Input.mousePosition.y - _position.y;
                Debug.Log("deltaY = " + deltaY);
                // Releasing more than 25 pixels above the press point cancels the recording. Any
                // smaller or downward move sends it.
                if (deltaY > 25)
                {
                    HUSingleton<VoiceChatManager>.Instance.CancelRecording();
                    return;
                }
                else
                {
                    HUSingleton<VoiceChatManager>.Instance.StopRecording();
                }
            };
            //下拉框隐藏

            UIEventListener.Get(_mask.gameObject).OnClick = delegate(GameObject a, PointerEventData b)
            {
                _emotionBar.gameObject.SetActive(false);
            };
            #endregion

            chatLinePrefabPath = "Assets/Contents/Prefab/UIWindowPrefab/ChatWindow/ChatLinePrefab.prefab";
            recruitChatLinePrefabPath = "Assets/Contents/Prefab/UIWindowPrefab/ChatWindow/RecruitChatLinePrefab.prefab";
            //生成表情窗口
            emotionPanel = UIUtil.SetComponentsInChildren<ChatEmotionPrefabUI>(_emotionBar.transform.GetChild(1));
            GenerateEmotionPrefabs();
        }

        void GenerateEmotionPrefabs()
        {
            for (int i = 0; i < emotionPanel.Length; i++)
            {
                emotionPanel[i].InitEmo(_emotionBar.transform, HUSingleton<EmotionManager>.Instance.GetEmotionInfo(i));
            }
        }
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _pageData = baseData as ChatWindowData;

            // RefreshWindow runs first, using the room key passed in. Content is filled only after
            // the server confirms the room through message 80.
            RefreshWindow();
            EnterRoom(_pageData.CurrentRoomKey);
        }

        /// <summary>
        /// 刷新窗口
        /// </summary>
        void RefreshWindow()
        {
            // The voice toggle is hidden on every refresh, so voice mode can only be entered if
            // something else activates it.
            _voiceButton.gameObject.SetActive(false);
            // All three tabs are reset to the normal sprite here. The branch below then marks only
            // the current room's tab with the selected sprite.
            _worldChatTag.image.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Chat", "4.1_button_3");
            _guildChatTag.image.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Chat", "4.1_button_3");
            _recruitChatTag.image.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Chat", "4.1_button_3");
            _worldTagText.text = LocalizationHelper.FormatString("Local_CS_JG_141");
            if (User.Me.MyGuildData == null)
                _guildTagText.text = LocalizationHelper.FormatString("Local_CS_JG_167");
            else
                _guildTagText.text = _pageData.ChatRoomList[1].RoomName;
            _recruitTagText.text = LocalizationHelper.FormatString("Local_CS_JG_142");

            voiceHint.gameObject.SetActive(false);
            if (_pageData.CurrentRoomKey == _pageData.ChatRoomList[0].RoomKey)
            {
                _worldChatTag.image.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Chat", "4.1_button_2");
                _normalPart.gameObject.SetActive(true);
                _recruitPart.gameObject.SetActive(false);
            }
            else if (_pageData.CurrentRoomKey == _pageData.ChatRoomList[1].RoomKey)
            {
                _guildChatTag.image.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Chat", "4.1_button_2");
                _normalPart.gameObject.SetActive(true);
                _recruitPart.gameObject.SetActive(false);
            }
            else if (_pageData.CurrentRoomKey == _pageData.ChatRoomList[2].RoomKey)
            {
                _recruitChatTag.image.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Chat", "4.1_button_2");
                // The recruit room swaps the text/voice input area for the recruit part, because
                // its message comes from guild data.
                _normalPart.gameObject.SetActive(false);
                _recruitPart.gameObject.SetActive(true);
            }
            if (_pageData.isTextInputMode)
            {
                _voiceButton.image.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Chat", "4.1_button_6");
                _inputField.gameObject.SetActive(true);
                voiceBar.gameObject.SetActive(false);
            }
            else
            {
                _voiceButton.image.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Chat", "4.1_button_7");
                _inputField.gameObject.SetActive(false);
                voiceBar.gameObject.SetActive(true);
            }
        }


        /// <summary>
        /// 刷新聊天内容
        /// </summary>
        /// <param name="needSetBottom"></param>
        void RefreshContent(bool needSetBottom)
        {                                        //直接操作双列表添加数据和lineloop数据，然后自己用Scroll管理
            if (_pageData.CurrentRoomKey == _pageData.ChatRoomList[2].RoomKey)
            {
                // The line prefab is chosen per room before the data is prepared. The recruit room
                // uses its own line layout, and both pools keep 10 cells.
                _chatScroll.prefabSource = new LoopScrollPrefabSource()
                {
                    prefabName = recruitChatLinePrefabPath,
                    poolSize = 10,
                };
            }
            else
            {
                _chatScroll.prefabSource = new LoopScrollPrefabSource()
                {
                    prefabName = chatLinePrefabPath,
                    poolSize = 10,
                };
            }

            if (_pageData.CurrentRoomKey == _pageData.ChatRoomList[0].RoomKey)
            {
                // The loop list is rebuilt from scratch on every refresh, after sorting the lines
                // by time.
                _pageData.WorldChatLoopList.Clear();
                _pageData.WorldChatLineList.Sort(new ChatLineData.timeComparer());
                // Each line receives the send time of the line before it. The first line gets
                // DateTime.MinValue, meaning it has no predecessor.
                DateTime lastSender = DateTime.MinValue;
                foreach (ChatLineData line in _pageData.WorldChatLineList)
                {
                    _pageData.WorldChatLoopList.Add(new ChatLineLoopData(line, lastSender, _contentBar, false));
                    lastSender = line.SendTime;
                }

                _chatScroll.PrepareData(_pageData.WorldChatLoopList.ToArray());
                _chatScroll.SetDataHandler(DataHandler);
                // Keeps the reader's place when they have scrolled up (position below 0.9), the
                // refresh was not forced, and there are more than 5 lines. Otherwise the view
                // jumps to the newest line.
                if (_chatScroll.verticalNormalizedPosition<0.9 && !needSetBottom && _pageData.WorldChatLoopList.Count > 5)
                {
                    // The scroll position is saved before RefreshCells and restored after it,
                    // because refreshing can move the view.
                    float targetScrollY = _chatScroll.verticalNormalizedPosition;
                    _chatScroll.RefreshCells();
                    _chatScroll.verticalNormalizedPosition = targetScrollY;
                }
                else
                {
                    _chatScroll.RefillCellsFromEnd(0);
                }
                // Scrolling is enabled only when there are more than 3 lines.
                _chatScroll.vertical = _pageData.WorldChatLoopList.Count > 3;
                return;
            }
            if (_pageData.CurrentRoomKey == _pageData.ChatRoomList[1].RoomKey)
            {
                _pageData.GuildChatLoopList.Clear();
                _pageData.GuildChatLineList.Sort(new ChatLineData.timeComparer());

                DateTime lastSender = DateTime.MinValue;
                foreach (ChatLineData line in _pageData.GuildChatLineList)
                {
                    _pageData.GuildChatLoopList.Add(new ChatLineLoopData(line, lastSender, _contentBar, false));
                    lastSender = line.SendTime;
                }

                _chatScroll.PrepareData(_pageData.GuildChatLoopList.ToArray());
                _chatScroll.SetDataHandler(DataHandler);
                if (_chatScroll.verticalNormalizedPosition<0.9 && !needSetBottom && _pageData.GuildChatLoopList.Count > 5)
                {
                    float targetScrollY = _chatScroll.verticalNormalizedPosition;
                    _chatScroll.RefreshCells();
                    _chatScroll.verticalNormalizedPosition = targetScrollY;
                }
                else
                {
                    _chatScroll.RefillCellsFromEnd(0);
                }
                _chatScroll.vertical = _pageData.GuildChatLoopList.Count > 3;
                return;
            }
            if (_pageData.CurrentRoomKey == _pageData.ChatRoomList[2].RoomKey)
            {
                _pageData.RecruitChatLoopList.Clear();
                _pageData.RecruitLineList.Sort(new ChatLineData.timeComparer());
                // Recruit cells are cleared before refilling, because their prefab and handler
                // differ from the other rooms.
                _chatScroll.ClearCells();
                foreach (ChatLineData line in _pageData.RecruitLineList)
                {
                    _pageData.RecruitChatLoopList.Add(new RecruitChatLineLoopData(line));
                }

                _chatScroll.PrepareData(_pageData.RecruitChatLoopList.ToArray());
                _chatScroll.SetDataHandler(RecruitDataHandler);
                // The recruit view starts two lines from the end. For example, 10 lines start the
                // fill at index 8, and 2 or fewer start at 0.
                if (_pageData.RecruitChatLoopList.Count > 2)
                {
                    _chatScroll.RefillCells(_pageData.RecruitChatLoopList.Count - 2);
                }
                else
                {
                    _chatScroll.RefillCells(0);
                }
                _chatScroll.vertical = _pageData.RecruitChatLoopList.Count > 3;
            }
        }

        void HandleNewDot(int[] newestRecentID)
        {
            int[] recentReadTagIndex = GS2CSHandler.BlackBoard.GetInfo<int[]>("ChatIDTagArray", null);
            // Unread count is the newest ID minus the last read ID for each room. For example, 57
            // - 40 = 17.
            int normalDotCount = newestRecentID[0] - recentReadTagIndex[0];
            int guildDotCount = newestRecentID[1] - recentReadTagIndex[1];
            int recDotCount = newestRecentID[2] - recentReadTagIndex[2];

            // Zero or negative hides the dot, 1 to 20 shows the number, and anything above 20
            // shows "20+".
            if (normalDotCount <= 0)
                normalRoomNewTag.SetActive(false);
            else if (normalDotCount <= 20)
            {
                normalRoomNewTag.SetActive(true);
                normalRoomNewText.text = normalDotCount.ToString();
            }
            else
            {
                normalRoomNewTag.SetActive(true);
                normalRoomNewText.text = "20+";
            }

            if (guildDotCount <= 0)
                guildRoomNewTag.SetActive(false);
            else if (guildDotCount <= 20)
            {
                guildRoomNewTag.SetActive(true);
                guildRoomNewText.text = guildDotCount.ToString();
            }
            else
            {
                guildRoomNewTag.SetActive(true);
                guildRoomNewText.text = "20+";
            }

            if (recDotCount <= 0)
                recRoomNewTag.SetActive(false);
            else if (recDotCount <= 20)
            {
                recRoomNewTag.SetActive(true);
                recRoomNewText.text = recDotCount.ToString();
            }
            else
            {
                recRoomNewTag.SetActive(true);
                recRoomNewText.text = "20+";
            }
        }

        void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            // One shared view instance serves every cell. It is rebound to this cell's transform
            // before its events and content are set.
            ChatLinePrefabUI.Instance.ReloadContent(trans);   //重写引用view
            ChatLinePrefabUI.Instance.InitButtonEvents(data, index);//每刷新一次按钮事件重新注册（换了数据）
            ChatLinePrefabUI.Instance.Refresh(data[index]);
        }
        void RecruitDataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            RecruitChatLinePrefab.Instance.ReloadContent(trans);   //重写引用view
            RecruitChatLinePrefab.Instance.InitButtonEvents(data, index);//每刷新一次按钮事件重新注册（换了数据）
            RecruitChatLinePrefab.Instance.Refresh(data[index]);
        }
        void EnterRoom(string roomKey)
        {
            CS2GSHandler.ReqEnterChatRoom(roomKey);
        }


        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleNewLogic2UIMessage, "NewLogic2UI");
        }
        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleNewLogic2UIMessage, "NewLogic2UI");
        }

        void HandleNewLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            // An ID that is missing or not an int becomes 0, which matches no case.
            int msgID = e.MsgId as int? ?? default(int);
            switch (msgID)
            {
                case 15://新消息ID到达
                    int[] newestRecentID = GS2CSHandler.BlackBoard.GetInfo<int[]>("ChatIDNewComing", null);
                    HandleNewDot(newestRecentID);
                    break;
            }
        }

        void HandleUI2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            int msgID = eventArgs.MsgId as int? ?? default(int);
            switch (msgID)
            {
                case 30://输入表情
                    EmotionInfo emoinfo = (eventArgs as ChooseEmotionEventArgs).emotionInfo;
                    _inputField.text += emoinfo.EmoText;
                    break;
                case 31://聊天界面的新消息红点
                    ChatNewDotsRefreshEventArgs temp = eventArgs as ChatNewDotsRefreshEventArgs;
                    HandleNewDot(temp.newestID);
                    break;
                default:
                    break;
            }
        }

        void HandleLogic2UIMessage(object sender, MMMessageEventArgs eventArgs)
        {
            // Logic messages are ignored while the window is inactive, including new lines and
            // room-entry results.
            if (!this.gameObject.activeSelf)
                return;

            int msgID = eventArgs.MsgId as int? ?? default(int);
            switch (msgID)
            {
                default:
                    break;
                case 79://收到新消息
                    ChatLineData line = GS2CSHandler.BlackBoard.GetInfo<ChatLineData>("NewChatLineData", null);
                    int[] tempIDTagArray = GS2CSHandler.BlackBoard.GetInfo<int[]>("ChatIDTagArray", null);
                    // A new line goes into the list of the room currently shown. That room's read
                    // marker becomes the line's ID, so the open tab counts it as read.
                    if (_pageData.CurrentRoomKey == _pageData.ChatRoomList[0].RoomKey)
                    {
                        _pageData.WorldChatLineList.Add(line);
                        tempIDTagArray[0] = line.ChatLineRecentID;
                    }
                    else if (_pageData.CurrentRoomKey == _pageData.ChatRoomList[1].RoomKey)
                    {
                        _pageData.GuildChatLineList.Add(line);
                        tempIDTagArray[1] = line.ChatLineRecentID;
                    }
                    else if (_pageData.CurrentRoomKey == _pageData.ChatRoomList[2].RoomKey)
                    {
                        _pageData.RecruitLineList.Add(line);
                        tempIDTagArray[2] = line.ChatLineRecentID;
                    }
                    GS2CSHandler.BlackBoard.WriteInfo("ChatIDTagArray", tempIDTagArray);

                    // The player's own message always scrolls to the bottom. Other people's
                    // messages keep the reader's position when the rules in RefreshContent allow
                    // it.
                    if (line.SenderUserID == User.Me.UserId)
                    {
                        RefreshContent(true);
                    }
                    else
                        RefreshContent(false);
                    break;

                //进入聊天房间结果
                case 80:
                    List<ChatLineData> chatList = GS2CSHandler.BlackBoard.GetInfo<List<ChatLineData>>("NewChatCache", null);
                    string roomKey = GS2CSHandler.BlackBoard.GetInfo<string>("NewRoomCache", null);
                    int[] tempIDTagArray_ReceiveChats = GS2CSHandler.BlackBoard.GetInfo<int[]>("ChatIDTagArray", null);
                    int[] tempRecentIDArray = GS2CSHandler.BlackBoard.GetInfo<int[]>("NewChatCacheRecentIDArray", null);
                    //覆盖
                    _pageData.CurrentRoomKey = roomKey;
                    if (roomKey == _pageData.ChatRoomList[0].RoomKey)
                    {
                        _pageData.WorldChatLineList = chatList;
                        // Entering a room marks its newest ID as read.
                        tempIDTagArray_ReceiveChats[0] = tempRecentIDArray[0];
                    }
                    else if (roomKey == _pageData.ChatRoomList[1].RoomKey)
                    {
                        _pageData.GuildChatLineList = chatList;
                        tempIDTagArray_ReceiveChats[1] = tempRecentIDArray[1];
                    }
                    else if (roomKey == _pageData.ChatRoomList[2].RoomKey)
                    {
                        _pageData.RecruitLineList = chatList;
                        tempIDTagArray_ReceiveChats[2] = tempRecentIDArray[2];
                    }
                    GS2CSHandler.BlackBoard.WriteInfo("ChatIDTagArray", tempIDTagArray_ReceiveChats);
                    //RefreshView
                    RefreshWindow();
                    //scrollbar是否滚动到最底端
                    RefreshContent(true);
                    // Broadcasts the newest IDs as message 31 so the unread dots refresh against
                    // the read markers just written.
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new ChatNewDotsRefreshEventArgs(31, tempRecentIDArray));
                    break;
                case 86: //开始录音
                    voiceHint.gameObject.SetActive(true);
                    voiceBar.GetComponent<Image>().sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Chat", "4.1_3");
                    startTime = DateTime.Now;
                    break;
                case 87: //停止录音
                    voiceHint.gameObject.SetActive(false);
                    voiceBar.GetComponent<Image>().sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Chat", "4.1_3_2");
                    // Recording length is the whole seconds between the start and stop events.
                    // Message 82 sends it with the file ID.
                    length = ((DateTime.Now - startTime).TotalSeconds).ToInt();
                    break;
                //因为录音时间过短而停止录音
                case 88:
                    voiceHint.gameObject.SetActive(false);
                    voiceBar.GetComponent<Image>().sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Chat", "4.1_3_2");
                    break;
                case 82: //录音结束
                    string fileId = GS2CSHandler.BlackBoard.GetInfo<string>("NewVoiceFileID", null);
                    //发送语音聊天消息
                    CS2GSHandler.ReqSendVoiceChatMessage(_pageData.CurrentRoomKey, fileId, length);
                    break;
                case 83: //文件不存在
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_57"));
                    break;
                case 85: //录音时间过长
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_58"));
                    break;
                case 89: //开始播放语音
                    string fid1 = GS2CSHandler.BlackBoard.GetInfo<string>("StartPlayingVoice", null);
                    // Only world and guild lines are searched, since voice cannot be recorded in
                    // the recruit room.
                    foreach (var item in _pageData.WorldChatLoopList)
                    {
                        if (fid1 == item.chatLine.FileID)
                        {
                            item.isPlaying = true;
                        }
                    }

                    foreach (var item in _pageData.GuildChatLoopList)
                    {
                        if (fid1 == item.chatLine.FileID)
                        {
                            item.isPlaying = true;
                        }
                    }
                    // Only the time/state text of visible cells is redrawn, not the whole list.
                    _chatScroll.RefreshCells(ChatLinePrefabUI.Instance.RefreshTimeText);
                    break;
                case 90: //停止播放语音
                    string fid0 = GS2CSHandler.BlackBoard.GetInfo<string>("StartPlayingVoice", null);
                    foreach (var item in _pageData.WorldChatLoopList)
                    {
                        if (fid0 == item.chatLine.FileID)
                        {
                            item.isPlaying = false;
                        }
                    }

                    foreach (var item in _pageData.GuildChatLoopList)
                    {
                        if (fid0 == item.chatLine.FileID)
                        {
                            item.isPlaying = false;
                        }
                    }
                    _chatScroll.RefreshCells(ChatLinePrefabUI.Instance.RefreshTimeText);
                    break;
            }
        }
    }
}
