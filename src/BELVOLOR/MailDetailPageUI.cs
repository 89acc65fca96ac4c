/*
 * Shows one mail in a detail panel, and also defines the mail record, a sort order for mail lists,
 * and an event payload that carries a mail between UI parts. RefreshUI must be called to show a
 * mail. Its first call looks up the child widgets and wires the close and receive buttons, which
 * then act on the mail stored by the latest RefreshUI. Reward slots are pooled in rewardList and
 * reused across calls, with at most four shown at once. MailCompare puts unreceived mail before
 * received mail and orders the rest by SendTime, latest first.
 */
using System.Collections;
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class MailDetailPageUI : DecorateMono
    {
        /// <summary>
        /// Pool of reward slot views. It grows to the largest number of slots any mail has needed
        /// (at most four) and is never shrunk; unused slots are only hidden.
        /// </summary>
        List<CommonRewardItemUI> rewardList = new List<CommonRewardItemUI>();
        private Text titleLabel;
        private Text sendTimeLabel;
        private Button recieveButton;
        private Button closeButton;
        private MailData thisMail;
        private Text senderNameLabel;
        private Text contentLabel;
        private Transform staticText;
        private Transform etcText;
        private Transform itemParent;

        /// <summary>
        /// Guards the one-time widget lookup and button wiring that init does on the first
        /// RefreshUI.
        /// </summary>
        private bool _isInit = false;
        void init()
        {
            LoadContent();
            _isInit = true;
            UIEventListener.Get(closeButton.gameObject).OnClick = (a, b) =>
            {
                gameObject.SetActive(false);
            };
            UIEventListener.Get(recieveButton.gameObject).OnClick = (a, b) =>
            {
                // If the rewards were already received or nothing is attached, the panel just
                // closes without a server request, so the request goes out only for mail with
                // unclaimed rewards.
                if (thisMail.IsRecieved || thisMail.RewardList.Count == 0)
                {
                    gameObject.SetActive(false);
                    return;
                }
                CS2GSHandler.ReqGetMailReward(thisMail.MailID);
                gameObject.SetActive(false);
            };
        }
        void LoadContent()
        {
            titleLabel = UIUtil.FindComponent<Text>(transform, "MailDetailPage/title");
            sendTimeLabel = UIUtil.FindComponent<Text>(transform, "MailDetailPage/content/dateLabel");
            itemParent = UIUtil.FindComponent<Transform>(transform, "MailDetailPage/content/itemParent");
            recieveButton = UIUtil.FindComponent<Button>(transform, "MailDetailPage/checkButton");
            closeButton = UIUtil.FindComponent<Button>(transform, "MailDetailPage/closeButton");
            senderNameLabel = UIUtil.FindComponent<Text>(transform, "MailDetailPage/content/senderLabel");
            staticText = UIUtil.FindComponent<Transform>(transform, "MailDetailPage/content/staticText");
            etcText = UIUtil.FindComponent<Transform>(transform, "MailDetailPage/content/etcText");
            contentLabel = UIUtil.FindComponent<Text>(transform, "MailDetailPage/content/contentLabel");
        }

        public void RefreshUI(MailData data)
        {
            if (!_isInit)
            {
                init();
            }
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1);
            thisMail = data;
            titleLabel.text = data.Title;
            // Keeps only the text before the first space of SendTime; a string without spaces is
            // shown whole.
            sendTimeLabel.text = data.SendTime.Split(' ')[0];
            senderNameLabel.text = data.SenderName;
            staticText.gameObject.SetActive(false);
            etcText.gameObject.SetActive(false);
            contentLabel.text = data.Content;
            if (data.RewardList.Count > 0)
            {
                staticText.gameObject.SetActive(true);
            }
            // With more than four rewards the extra marker is shown, since only four slots are
            // drawn. For example, six rewards show slots 0 to 3 plus etcText.
            if (data.RewardList.Count > 4)
            {
                etcText.gameObject.SetActive(true);
            }
            
            // Every pooled slot is hidden first, so slots left over from a mail with more rewards
            // don't stay visible.
            foreach(var item in rewardList)
            {
                item.gameObject.SetActive(false);
            }
            for (int i = 0; i < data.RewardList.Count && i < 4; i++)
            {
                if(i < rewardList.Count)
                {
                    rewardList[i].gameObject.SetActive(true);
                    rewardList[i].RefreshUI(data.RewardList[i]);
                }
                else
                {
                    // No pooled slot exists for this index yet, so one is instantiated under
                    // itemParent and added to the pool for later calls.
                    var go = MMSingleton<ObjectManager>.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab", itemParent);
                    var com = new CommonRewardItemUI();
                    com.SetTransform(go);
                    com.RefreshUI(data.RewardList[i]);
                    com.transform.localPosition = new Vector3(0, 0, 0);
                    com.transform.localScale = new Vector3(1, 1, 1);
                    rewardList.Add(com);
                }
            }
        }
    }

    public class MailData
    {
        public int MailID;//用于领取附件，领取时发ID给服务器
        public string MailTag;//用于判断当前邮件类型
        public string Title;
        public string Content;
        public string SenderName;
        public string SendTime;
        public bool IsRecieved;
        public List<CommonReward> RewardList = new List<CommonReward>();
    }


    /// <summary>
    /// Sort order: nulls first, then unreceived before received. Within the same state, SendTime is
    /// compared as strings in descending order, so the timestamp that sorts later comes first.
    /// </summary>
    public class MailCompare : IComparer<MailData>
    {
        public int Compare(MailData x, MailData y)
        {
            if (null == x && null == y)
                return 0;
            if (null == x)
                return -1;
            if (null == y)
                return 1;
            if (x.IsRecieved == y.IsRecieved)
                return y.SendTime.CompareTo(x.SendTime);
            if (x.IsRecieved == true)
                return 1;

            return -1;
        }
    }

    /// <summary>
    /// Event payload that carries a MailData on the "UI2UI" channel under the caller's message id.
    /// </summary>
    public class CheckMailDetailEventArgs : MMMessageEventArgs
    {
        public MailData mailData;
        public CheckMailDetailEventArgs(int msgId, MailData data) : base(msgId, "UI2UI")
        {
            mailData = data;
        }
    }
}
