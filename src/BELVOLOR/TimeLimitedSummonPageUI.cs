/*
 * Runs one time-limited summon activity page. RefreshActivityPage loads widgets and handlers
 * through Init and LoadContent and copies the player's advanced summon ticket count into the data.
 * It then sets each button's cost and discount badge from that count, and fills the countdown,
 * description and art from the data's SummonData. RefreshTime redraws only the countdown. The
 * summon handlers pay from the count User.Me.GetItemNum(4) returns when it is high enough, and
 * otherwise check diamonds.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class TimeLimitedSummonPageUI : DecorateMono
    {
        /// <summary>
        /// Set by RefreshActivityPage and read by RefreshTime and the click handlers. The refresh
        /// methods also write its AdvTicketRemain and RemainSec.
        /// </summary>
        TimeLimitedSummonData thisActivityData;

        Image bgImage;
        Image nameImage;
        Image desImage;
        Image restrictImage;

        GameObject _detailInfoButton;
        GameObject _summonOnceButton;
        GameObject _summonTenceButton;

        Image _summonOnceIcon;
        Image _summonTenceIcon;
        Text _summmonOncePrice;
        Text _summonTencePrice;

        GameObject _summonOnceOff;
        GameObject _summonTenceOff;

        /// <summary>
        /// Written only when their badge is shown.
        /// </summary>
        Text _summonOnceOffLabel;
        Text _summonTenceOffLabel;

        Text _remainSecLabel;
        Text _simpleDesLabel;

        bool _isInit = false;

        /// <summary>
        /// LoadContent must come first, since the handlers attach to the objects it finds. The
        /// detail popup reads SummonData.DetailInfo at click time, so it follows the latest data.
        /// </summary>
        void Init()
        {
            LoadContent();

            UIEventListener.Get(_detailInfoButton).OnClick = delegate
            {
                MessageBoxPopupData _msg = new MessageBoxPopupData();
                _msg.MessageType = MessageBoxType.白框提示板适配高度;
                _msg.Title = "";
                _msg.Content = LocalizationHelper.FormatString(thisActivityData.SummonData.DetailInfo);

                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(_msg);
            };

            // A positive GetItemNum(4) count sends the request at once; otherwise
            // IsDiamondEnough(OncePrice) must pass, and with neither the click does nothing.
            // OncePrice goes to the "summonPrice" blackboard entry on both paths.
            UIEventListener.Get(_summonOnceButton).OnClick = delegate
            {
                if(User.Me.GetItemNum(4) > 0)
                {
                    GS2CSHandler.BlackBoard.WriteInfo("summonPrice", thisActivityData.OncePrice);
                    CS2GSHandler.ReqTimeLimitedSummon(thisActivityData.ActivityID, (int)RotationSummonFreq.单抽);
                }
                else if (User.Me.IsDiamondEnough(thisActivityData.OncePrice))
                {
                    GS2CSHandler.BlackBoard.WriteInfo("summonPrice", thisActivityData.OncePrice);
                    CS2GSHandler.ReqTimeLimitedSummon(thisActivityData.ActivityID, (int)RotationSummonFreq.单抽);
                }
            };

            // Needs at least 10 of that item before falling back to a diamond check with
            // TencePrice.
            UIEventListener.Get(_summonTenceButton).OnClick = delegate
            {
                if (User.Me.GetItemNum(4) >= 10)
                {
                    GS2CSHandler.BlackBoard.WriteInfo("summonPrice", thisActivityData.TencePrice);
                    CS2GSHandler.ReqTimeLimitedSummon(thisActivityData.ActivityID, (int)RotationSummonFreq.十连抽);
                }
                else if (User.Me.IsDiamondEnough(thisActivityData.TencePrice))
                {
                    GS2CSHandler.BlackBoard.WriteInfo("summonPrice", thisActivityData.TencePrice);
                    CS2GSHandler.ReqTimeLimitedSummon(thisActivityData.ActivityID, (int)RotationSummonFreq.十连抽);
                }
            };
        }

        /// <summary>
        /// Paths are relative to this page's transform and must match its hierarchy. The buttons
        /// here are the timeLimitedSummon ones.
        /// </summary>
        void LoadContent()
        {
            bgImage = UIUtil.FindComponent<Image>(transform, "activityBg");
            nameImage = UIUtil.FindComponent<Image>(transform, "activityBg/nameImage");
            _detailInfoButton = UIUtil.FindComponent<Transform>(transform, "activityBg/detailButton").gameObject;
            _summonOnceButton = UIUtil.FindComponent<Transform>(transform, "activityBg/timeLimitedSummonOneButton").gameObject;
            _summonTenceButton = UIUtil.FindComponent<Transform>(transform, "activityBg/timeLimitedSummonTenButton").gameObject;
            _summmonOncePrice = UIUtil.FindComponent<Text>(transform, "activityBg/timeLimitedSummonOneButton/summonCost/summonCostValue");
            _summonTencePrice = UIUtil.FindComponent<Text>(transform, "activityBg/timeLimitedSummonTenButton/summonCost/summonCostValue");
            _summonOnceIcon = UIUtil.FindComponent<Image>(transform, "activityBg/timeLimitedSummonOneButton/summonCost/icon");
            _summonTenceIcon = UIUtil.FindComponent<Image>(transform, "activityBg/timeLimitedSummonTenButton/summonCost/icon");
            _summonOnceOff = UIUtil.FindComponent<Transform>(transform, "activityBg/timeLimitedSummonOneButton/summonCost/discountBg").gameObject;
            _summonTenceOff = UIUtil.FindComponent<Transform>(transform, "activityBg/timeLimitedSummonTenButton/summonCost/discountBg").gameObject;
            _summonOnceOffLabel = UIUtil.FindComponent<Text>(transform, "activityBg/timeLimitedSummonOneButton/summonCost/discountBg/discountText");
            _summonTenceOffLabel = UIUtil.FindComponent<Text>(transform, "activityBg/timeLimitedSummonTenButton/summonCost/discountBg/discountText");
            _remainSecLabel = UIUtil.FindComponent<Text>(transform, "activityBg/remainTimeLabel");
            _simpleDesLabel = UIUtil.FindComponent<Text>(transform, "activityBg/simpleDesBg/simpleDesLabel");

            desImage = UIUtil.FindComponent<Image>(transform, "activityBg/desImage");
            restrictImage = UIUtil.FindComponent<Image>(transform, "activityBg/limitedIcon");
        }

        public void RefreshActivityPage(TimeLimitedSummonData data)
        {
            if (!_isInit)
            {
                Init();
            }
            thisActivityData = data;

            // Copying the ticket count once means both cost decisions below use the same value.
            thisActivityData.AdvTicketRemain = User.Me.AdvanSummonTicket;

            // Badges start hidden. Each reappears only on its diamond-price path with a non-zero
            // discount, so a button priced in tickets never shows one.
            _summonOnceOff.SetActive(false);
            _summonTenceOff.SetActive(false);

            // No tickets shows OncePrice with 1_ico_2 and any discount. Any other count shows "1"
            // with 1_ico_6.
            if (thisActivityData.AdvTicketRemain == 0)
            {
                if (thisActivityData.OnceOff != 0)
                {
                    _summonOnceOff.SetActive(true);
                    _summonOnceOffLabel.text = LocalizationHelper.FormatString("Local_CS_JG_150", thisActivityData.OnceOff);
                }

                _summonOnceIcon.sprite= MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_ico_2");
                _summmonOncePrice.text = thisActivityData.OncePrice.ToString();
            }
            else
            {
                _summonOnceIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_ico_6");
                _summmonOncePrice.text = "1";
            }

            // Example: with 4 tickets the single button shows 1 and no badge, while this one shows
            // TencePrice, plus a badge when TenceOff is non-zero.
            if(thisActivityData.AdvTicketRemain >= 10)
            {
                _summonTenceIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_ico_6");
                _summonTencePrice.text = "10";
            }
            else
            {
                if (thisActivityData.TenceOff != 0)
                {
                    _summonTenceOff.SetActive(true);
                    _summonTenceOffLabel.text = LocalizationHelper.FormatString("Local_CS_JG_150", thisActivityData.TenceOff);
                }

                _summonTenceIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_ico_2");
                _summonTencePrice.text = thisActivityData.TencePrice.ToString();
            }

            // Builds the same Local_CS_JG_184 text as RefreshTime, but without its clamp.
            _remainSecLabel.text = LocalizationHelper.FormatString("Local_CS_JG_184", UIUtil.FormatSecDisplay((int)thisActivityData.RemainSec));
            _simpleDesLabel.text = LocalizationHelper.FormatString(thisActivityData.SummonData.SimpleDes);

            // Name and background art come from SummonData paths; the restrict and description
            // images use fixed local paths.
            nameImage.sprite = MMSingleton<UISpriteManager>.Instance.GetLocalSpriteByPath(thisActivityData.SummonData.DesSpritePath);
            restrictImage.sprite = MMSingleton<UISpriteManager>.Instance.GetLocalSpriteByPath("2.5.2_14_1");
            desImage.sprite = MMSingleton<UISpriteManager>.Instance.GetLocalSpriteByPath("2.5.2_16_1");

            bgImage.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(thisActivityData.SummonData.TexturePath);
        }

        /// <summary>
        /// Needs a prior RefreshActivityPage. A negative RemainSec is zeroed in the stored data
        /// before display.
        /// </summary>
        public void RefreshTime()
        {
            if (thisActivityData.RemainSec < 0)
            {
                thisActivityData.RemainSec = 0;
            }
            _remainSecLabel.text = LocalizationHelper.FormatString("Local_CS_JG_184", UIUtil.FormatSecDisplay((int)thisActivityData.RemainSec));
        }
    }
}
