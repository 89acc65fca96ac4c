/*
 * Binds one comment record to a pooled cell of a looping scroll list and sends the player's like
 * or dislike vote on it. The list's data handler calls ReloadContent on a cell's transform, then
 * InitButtonEvents, then Refresh. All three calls go through the single static Instance, so the
 * cached component fields point at whichever cell was bound last. The click closures capture the
 * comment record itself. Binding the last entry of the data array also casts UI2UI event 90 so the
 * owner can fetch more comments. The cell background grows with the message text, while GetSize
 * reports a fixed size to the list.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// 武将评论 Item 的 loopData
    /// </summary>
    public class UICommentItemLoopData : UnityEngine.UI.LoopScrollBaseData
    {
        /// <summary>
        /// Record shown by this cell. It is stored by reference, so later changes to the record are
        /// seen on the next Refresh.
        /// </summary>
        public UICommentItemData EvaluationItemData;

        public UICommentItemLoopData(UICommentItemData evaluationItemData)
        {
            EvaluationItemData = evaluationItemData;
        }

        /// <summary>
        /// Fixed extent reported to the loop scroll list for every comment cell. It does not follow
        /// the background height that SetBgFit sets from the text.
        /// </summary>
        public override float GetSize()
        {
            return 130f;
        }
    }

    /// <summary>
    /// 武将评论 Item 的数据
    /// </summary>
    public class UICommentItemData
    {
        public int recordId;
        public int heroBaseId;
        public string userName;
        public string mes;
        public int goodCount;
        public int badCount;
        /// <summary>
        /// The viewer's current vote on this comment. It decides which count panel gets the second
        /// sprite and which vote click is allowed.
        /// </summary>
        public CommentOperation commentOperation;
        /// <summary>
        /// Candidate flag only: the hot sign shows when this is true and goodCount is at least
        /// _showHotLimit (10), so 9 likes keep it hidden.
        /// </summary>
        public bool isHot;
    }

    /// <summary>
    /// 武将评论 界面的 Item
    /// 长度不定 要进行动态长度的设置
    /// </summary>
    public class UICommentItem : LoopMonoBase
    {
        Text _userName;
        Text _mes;
        Text _goodCount;
        Image _goodPanelBg;
        Text _badCount;
        Image _badPanelBg;
        GameObject _hotSign;

        /// <summary>
        /// Root RectTransform of the cell, found with an empty path and resized by SetBgFit.
        /// </summary>
        RectTransform _bgRect;

        /// <summary>
        /// Height of one line of message text. Taller text grows the background: a preferred height
        /// of 87 gives 125 + (87 - 29) = 183.
        /// </summary>
        float _textHeight = 29f;
        float _bgHeight = 125f;
        private int _showHotLimit = 10;

        /// <summary>
        /// Shared binder whose fields are overwritten on each ReloadContent, so per cell the order
        /// must be ReloadContent, then InitButtonEvents, then Refresh.
        /// </summary>
        public static UICommentItem Instance = new UICommentItem();

        public override void InitButtonEvents(UnityEngine.UI.LoopScrollBaseData[] data, int index)
        {
            UICommentItemData commentData = (data[index] as UICommentItemLoopData).EvaluationItemData;

            // 刷新下一页消息
            if (data.Length == index + 1)
            {
                // Binding the last entry, for example index 19 of 20, asks the popup through UI2UI
                // event 90 for the next page. This fires every time that last cell is bound again.
                MMLogger.Log("请求下一页消息");
                HUSingleton<MMMessageSystem>.Instance.CastEvent(90, "UI2UI");
            }

            // 点赞 按钮事件
            UIEventListener.Get(_goodPanelBg.gameObject).OnClick = (obj, eventArgs) =>
            {
                // A dislike must be withdrawn before liking. While the dislike is set, a localized
                // hint is shown and nothing is sent.
                if (commentData.commentOperation == CommentOperation.不喜欢)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_155"));
                    return;
                }

                // A second like on an already liked comment sends 无态度 to withdraw the vote;
                // otherwise 点赞 is sent. The local record is left unchanged here.
                CommentOperation operation = commentData.commentOperation == CommentOperation.点赞 ? CommentOperation.无态度 : CommentOperation.点赞;
                CS2GSHandler.ReqHeroCommentOperation(commentData.heroBaseId,commentData.recordId, (int)operation);
            };

            // 不喜欢 按钮事件
            UIEventListener.Get(_badPanelBg.gameObject).OnClick = (obj, eventArgs) =>
            {
                // A like must be withdrawn before disliking. While the like is set, a localized
                // hint is shown and nothing is sent.
                if (commentData.commentOperation == CommentOperation.点赞)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_156"));
                    return;
                }

                // Same toggle for dislike: 不喜欢 goes back to 无态度, and any other state becomes 不喜欢.
                CommentOperation operation = commentData.commentOperation == CommentOperation.不喜欢 ? CommentOperation.无态度 : CommentOperation.不喜欢;
                CS2GSHandler.ReqHeroCommentOperation(commentData.heroBaseId, commentData.recordId, (int)operation);
            };
        }

        /// <summary>
        /// Caches the cell's child components by path. It must run for a cell before
        /// InitButtonEvents and Refresh on that cell.
        /// </summary>
        public override void ReloadContent(Transform trans)
        {
            _userName = UIUtil.FindComponent<Text>(trans, "userName");
            _mes = UIUtil.FindComponent<Text>(trans, "message");

            _goodCount = UIUtil.FindComponent<Text>(trans, "goodPanel/count");
            _goodPanelBg = UIUtil.FindComponent<Image>(trans, "goodPanel");

            _badCount = UIUtil.FindComponent<Text>(trans, "badPanel/count");
            _badPanelBg = UIUtil.FindComponent<Image>(trans, "badPanel");

            _hotSign = UIUtil.FindComponent<Transform>(trans, "hotSign").gameObject;

            _bgRect = UIUtil.FindComponent<RectTransform>(trans, "");
        }

        /// <summary>
        /// Writes the record's name, message and counts into the cell, sets the vote highlight and
        /// hot sign, then resizes the background to fit the message.
        /// </summary>
        public override void Refresh(UnityEngine.UI.LoopScrollBaseData data)
        {
            UICommentItemData userData = (data as UICommentItemLoopData).EvaluationItemData;

            _userName.text = userData.userName;
            _mes.text = userData.mes;
            _goodCount.text = userData.goodCount.ToString();
            _badCount.text = userData.badCount.ToString();
            SetCountBg(userData.commentOperation);
            _hotSign.SetActive(userData.isHot&&userData.goodCount>=_showHotLimit);

            // preferredHeight reflects the message assigned above, so the message text has to be
            // set before this call.
            SetBgFit(_mes.preferredHeight);
        }

        /// <summary>
        /// Puts the first sprite on both panels, then puts the second sprite on the panel matching
        /// the vote. A reused cell therefore keeps no highlight from its previous record. 无态度 falls
        /// to default and leaves both panels plain.
        /// </summary>
        void SetCountBg(CommentOperation operation)
        {
            _goodPanelBg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_5_25_1");
            _badPanelBg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_5_25_1");
            switch (operation)
            {
                case CommentOperation.点赞:
                    _goodPanelBg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_5_25_2");
                    break;
                case CommentOperation.不喜欢:
                    _badPanelBg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_5_25_2");
                    break;
                default:
                    break;
            }
        }

        void SetBgFit(float textRectHeight)
        {
            // Extra height is the text's overflow beyond one line, clamped at zero, so short
            // messages keep the 125 base height.
            float offsetY= textRectHeight - _textHeight > 0 ? textRectHeight - _textHeight : 0;

            // The width is kept from the current rect; only the height changes.
            _bgRect.sizeDelta = new Vector2(_bgRect.rect.width, _bgHeight+ offsetY); 
        }
    }
}
