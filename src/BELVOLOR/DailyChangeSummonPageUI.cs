/*
 * Runs one daily-rotating summon activity page. RefreshActivityPage loads widgets and button
 * handlers through Init and LoadContent, then stores the data and fills in discount badges, both
 * countdowns, artwork and each button's cost. RefreshTime later redraws only the countdowns from
 * that stored data. The handlers read thisActivityData when clicked, so they act on the latest
 * data, and a summon request goes out only when there are enough advanced summon tickets or
 * diamonds.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class DailyChangeSummonPageUI : DecorateMono
    {
        /// <summary>
        /// Set by RefreshActivityPage; RefreshTime reads it and may rewrite its timers, and the
        /// click handlers read it, so neither should run before the first RefreshActivityPage.
        /// </summary>
        DailyChangeSummonData thisActivityData;

        Image bgImage;
        Image nameImage;
        Image desImage;
        Image restrictImage;

        GameObject _instructionButton;
        GameObject _detailInfoButton;
        GameObject _summonOnceButton;
        GameObject _summonTenceButton;

        Text _summmonOncePrice;
        Text _summonTencePrice;

        GameObject _summonOnceOff;
        GameObject _summonTenceOff;

        Image onceIcon;
        Image tenceIcon;

        Text _remainSecLabel;
        Text _activityRemainSec;
        Text _simpleDesLabel;

        bool _isInit = false;

        /// <summary>
        /// Needs RefreshActivityPage to have run first, since both the labels and thisActivityData
        /// come from it. Negative times are set to zero in the stored data itself, so an
        /// overshooting countdown shows zero and later calls also see zero.
        /// </summary>
        public void RefreshTime()
        {
            if (thisActivityData.RoundRemainSec < 0)
            {
                thisActivityData.RoundRemainSec = 0;
            }
            if(thisActivityData.ActivityRemainSec < 0)
            {
                thisActivityData.ActivityRemainSec = 0;
            }
            _remainSecLabel.text = UIUtil.FormatSecDisplay((int)thisActivityData.RoundRemainSec);
            _activityRemainSec.text = UIUtil.FormatSecDisplay((int)thisActivityData.ActivityRemainSec);
        }

        /// <summary>
        /// Init comes first because it fills the widget fields every later line writes to. Storing
        /// the data afterwards is fine, because the handlers read the field only at click time.
        /// </summary>
        public void RefreshActivityPage(DailyChangeSummonData data)
        {
            if (!_isInit)
            {
                Init();
            }
            thisActivityData = data;

            // Both badges are hidden first so one left on by earlier data is cleared. Each is
            // shown again only when its discount is non-zero, and its text is not changed here.
            _summonOnceOff.SetActive(false);
            _summonTenceOff.SetActive(false);
            if (thisActivityData.OnceOff != 0)
            {
                _summonOnceOff.SetActive(true);
            }
            if (thisActivityData.TenceOff != 0)
            {
                _summonTenceOff.SetActive(true);
            }

            // Unlike RefreshTime, this does not clamp negative values before formatting.
            _remainSecLabel.text = UIUtil.FormatSecDisplay((int)thisActivityData.RoundRemainSec);
            _activityRemainSec.text = UIUtil.FormatSecDisplay((int)thisActivityData.ActivityRemainSec);
            _simpleDesLabel.text = LocalizationHelper.FormatString(thisActivityData.Describe);

            // Only the background depends on the data, through bgTextureID. The restrict,
            // description and name images use fixed local sprite paths.
            bgImage.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(UIUtil.GetDailyChangeSummonBackgroundTexturePath(thisActivityData.bgTextureID));
            restrictImage.sprite = MMSingleton<UISpriteManager>.Instance.GetLocalSpriteByPath("2.5.2_14_1");
            desImage.sprite = MMSingleton<UISpriteManager>.Instance.GetLocalSpriteByPath("2.5.2_16_2");
            nameImage.sprite = MMSingleton<UISpriteManager>.Instance.GetLocalSpriteByPath("2.5.2_15_2");

            // The zero-price check comes before the ticket check, so a zero OncePrice shows the
            // Local_CS_ZYY_3 text even when tickets are held. Otherwise, no tickets shows
            // OncePrice with 1_ico_2, and any other count shows "1" with 1_ico_6. Example:
            // OncePrice 150 with 0 tickets shows 150, and with 3 tickets shows 1.
            if (thisActivityData.OncePrice == 0)
            {
                onceIcon.sprite= MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_ico_2");
                _summmonOncePrice.text = LocalizationHelper.FormatString("Local_CS_ZYY_3");
            }
            else
            {
                if (User.Me.AdvanSummonTicket == 0)
                {
                    onceIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_ico_2");
                    _summmonOncePrice.text = thisActivityData.OncePrice.ToString();
                }
                else
                {
                    onceIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_ico_6");
                    _summmonOncePrice.text = "1";
                }
            }

            // The ten-summon cost switches to "10" with 1_ico_6 only at 10 or more tickets. With 3
            // tickets the single button already shows 1, but this one still shows TencePrice.
            if (User.Me.AdvanSummonTicket >= 10)
            {
                tenceIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_ico_6");
                _summonTencePrice.text = "10";
            }
            else
            {
                tenceIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_ico_2");
                _summonTencePrice.text = thisActivityData.TencePrice.ToString();
            }
        }

        /// <summary>
        /// Each lookup uses a path under this object's transform, so the paths must match the
        /// page's hierarchy below activityBg.
        /// </summary>
        void LoadContent()
        {
            bgImage = UIUtil.FindComponent<Image>(transform, "activityBg");
            _instructionButton = UIUtil.FindComponent<Transform>(transform, "activityBg/moreInfoButton").gameObject;
            _detailInfoButton = UIUtil.FindComponent<Transform>(transform, "activityBg/detailButton").gameObject;
            _summonOnceButton = UIUtil.FindComponent<Transform>(transform, "activityBg/SummonOneButton").gameObject;
            _summonTenceButton = UIUtil.FindComponent<Transform>(transform, "activityBg/SummonTenButton").gameObject;
            _summmonOncePrice = UIUtil.FindComponent<Text>(transform, "activityBg/SummonOneButton/summonCost/summonCostValue");
            _summonTencePrice = UIUtil.FindComponent<Text>(transform, "activityBg/SummonTenButton/summonCost/summonCostValue");
            _summonOnceOff = UIUtil.FindComponent<Transform>(transform, "activityBg/SummonOneButton/summonCost/discountBg").gameObject;
            _summonTenceOff = UIUtil.FindComponent<Transform>(transform, "activityBg/SummonTenButton/summonCost/discountBg").gameObject;
            _remainSecLabel = UIUtil.FindComponent<Text>(transform, "activityBg/roundRemainTimeLabel");
            _activityRemainSec = UIUtil.FindComponent<Text>(transform, "activityBg/activityRemainTimeLabel");
            _simpleDesLabel = UIUtil.FindComponent<Text>(transform, "activityBg/simpleDesBg/upLabel");
            onceIcon = UIUtil.FindComponent<Image>(transform, "activityBg/SummonOneButton/summonCost/icon");
            tenceIcon = UIUtil.FindComponent<Image>(transform, "activityBg/SummonTenButton/summonCost/icon");

            desImage = UIUtil.FindComponent<Image>(transform, "activityBg/desImage");
            restrictImage = UIUtil.FindComponent<Image>(transform, "activityBg/limitedIcon");
            nameImage = UIUtil.FindComponent<Image>(transform, "activityBg/nameImage");
        }

        void Init()
        {
            LoadContent();

            // Both info buttons open a UIMessageBoxPopup of type 白框提示板适配高度. This one has no title
            // and shows the Local_CS_JG_204 text.
            UIEventListener.Get(_detailInfoButton).OnClick = delegate
            {
                MessageBoxPopupData _msg = new MessageBoxPopupData();
                _msg.MessageType = MessageBoxType.白框提示板适配高度;
                _msg.Title = "";
                _msg.Content = LocalizationHelper.FormatString("Local_CS_JG_204");

                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(_msg);
            };

            UIEventListener.Get(_instructionButton).OnClick = delegate
            {
                MessageBoxPopupData _msg = new MessageBoxPopupData();
                _msg.MessageType = MessageBoxType.白框提示板适配高度;
                _msg.Title = LocalizationHelper.FormatString("Local_CS_JG_206");
                _msg.Content = LocalizationHelper.FormatString("Local_CS_JG_205");

                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(_msg);
            };

            // Tickets are checked first, so holding at least one skips the diamond check.
            // Otherwise IsDiamondEnough(OncePrice) must pass, and when both fail the click does
            // nothing. Both paths store OncePrice under "summonPrice" on the blackboard before the
            // request.
            UIEventListener.Get(_summonOnceButton).OnClick = delegate
            {
                if (User.Me.AdvanSummonTicket >= 1)
                {
                    GS2CSHandler.BlackBoard.WriteInfo("summonPrice", thisActivityData.OncePrice);
                    CS2GSHandler.ReqDailyChangeSummon(thisActivityData.ActivityID, (int)RotationSummonFreq.单抽);
                }
                else if (User.Me.IsDiamondEnough(thisActivityData.OncePrice))
                {
                    GS2CSHandler.BlackBoard.WriteInfo("summonPrice", thisActivityData.OncePrice);
                    CS2GSHandler.ReqDailyChangeSummon(thisActivityData.ActivityID, (int)RotationSummonFreq.单抽);
                }
            };

            // Same order with a 10-ticket threshold and TencePrice. With 9 tickets, the diamond
            // check decides.
            UIEventListener.Get(_summonTenceButton).OnClick = delegate
            {
                if (User.Me.AdvanSummonTicket >= 10)
                {
                    GS2CSHandler.BlackBoard.WriteInfo("summonPrice", thisActivityData.TencePrice);
                    CS2GSHandler.ReqDailyChangeSummon(thisActivityData.ActivityID, (int)RotationSummonFreq.十连抽);
                }
                else if (User.Me.IsDiamondEnough(thisActivityData.TencePrice))
                {
                    GS2CSHandler.BlackBoard.WriteInfo("summonPrice", thisActivityData.TencePrice);
                    CS2GSHandler.ReqDailyChangeSummon(thisActivityData.ActivityID, (int)RotationSummonFreq.十连抽);
                }
            };
        }
    }
}
