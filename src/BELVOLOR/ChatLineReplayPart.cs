/*
 * Shows one shared battle replay inside a chat row: two names, the share text, and a watch button
 * that sends a replay request to the server. RefreshUI must be the entry point, because it lazily
 * finds the child components and wires the button before any text is set.
 */
using UnityEngine;
using UnityEngine.UI;
using MLLib = MMLib.UI;

namespace BELVOLOR
{
    public class ChatLineReplayPart : MLLib.DecorateMono
    {
        private ReplayShareInfo replayInfo;
        private Text ContentText;
        private Text Name1;
        private Text Name2;
        private Button WatchButton;

        private bool isInit = false;
        private void Init()
        {
            LoadContent();
            isInit = true;
            // The handler reads replayInfo at click time, so it plays whatever RefreshUI stored
            // last; source types not listed do nothing.
            UIEventListener.Get(WatchButton.gameObject).OnClick = (go, eventData) =>
            {
                switch (replayInfo.SourceType)
                {
                    case ReplayShareSource.竞技场:
                        CS2GSHandler.ReqArenaReplays(replayInfo.replayID, 3);
                        break;
                    case ReplayShareSource.公会战:
                        CS2GSHandler.ReqPlayGuildBattleReplay(replayInfo.replayID, 4);
                        break;
                    case ReplayShareSource.比武:
                        CS2GSHandler.ReqPlayAutoArenaReplay(replayInfo.replayID, 6);
                        break;
                    case ReplayShareSource.进阶竞技场:
                        CS2GSHandler.ReqPlaySeniorArenaReplay(replayInfo.replayID, 8);
                        break;
                }
            };
        }

        private void LoadContent()
        {
            // Paths are relative to this object, and all four components sit under contentBg.
            ContentText = UIUtil.FindComponent<Text>(transform, "contentBg/contentText");
            Name1 = UIUtil.FindComponent<Text>(transform, "contentBg/name1");
            Name2 = UIUtil.FindComponent<Text>(transform, "contentBg/name2");
            WatchButton = UIUtil.FindComponent<Button>(transform, "contentBg/watchButton");
        }

        public void RefreshUI(ReplayShareInfo info)
        {
            if(!isInit)
            {
                Init();
            }
            replayInfo = info;
            ContentText.text = info.shareText;
            Name1.text = info.myName;
            Name2.text = info.enemyName;
        }
    }
}
