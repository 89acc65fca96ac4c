/*
 * Shows the result popup after a summon: either one reward card, or up to ten cards revealed one
 * at a time, plus confirm and draw-again buttons. RefreshSummonSuccessUI is the entry point, and
 * on its first call it runs Initialize, which finds the child widgets, creates the particle effect
 * once and wires both buttons. Ten-draw cards are revealed by ShowCoroutine, which waits on
 * _getSignal before each card. ShowHeroItem clears that flag when a hero opens the high-star page,
 * and SetWaitSignal lets other code resume the sequence. The draw-again handler reads the summon
 * activity ID and type from the blackboard to choose which request to send.
 */
namespace BELVOLOR
{
    using DG.Tweening;
    using MMLib;
    using MMLib.UI;
    using Spine.Unity;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.EventSystems;
    using UnityEngine.UI;

    public class UISummonSuccessPop : DecorateMono
    {
        /// <summary>
        /// Gate for ShowCoroutine: while it is false, the next ten-draw card is held back until
        /// SetWaitSignal(true) is called.
        /// </summary>
        private bool _getSignal;
        private Image _confirmBtn;
        private Image _againBtn;
        private Image _againCostIcon;
        private Text _againText;
        private Text _againCostValue;
        private Transform _bg;
        private Transform _contentPanel;
        private Transform _oneContent;
        private Transform _tenContent;
        private string _effectPath;
        private ParticlePlayer _effect;
        private string _summonItemPath;
        private bool _isInit;
        private UISummonType _summonType;
        private int _againCost;
        private SkeletonGraphic _wing;
        private GameObject mainPart;
        private CanvasGroup mainPartCanvas;
        private CommonRewardItemUI oneHeroItem;
        /// <summary>
        /// Reused ten-draw card views: filled once with up to ten entries, then refreshed in place
        /// on later draws.
        /// </summary>
        private List<CommonRewardItemUI> tenceItemExist = new List<CommonRewardItemUI>();
        private List<CommonReward> _summonedRewards = new List<CommonReward>();
        /// <summary>
        /// Cached 0.15-second pause between revealing one ten-draw card and the next.
        /// </summary>
        private readonly WaitForSeconds _waitSeconds = new WaitForSeconds(0.15f);
        /// <summary>
        /// Built on the first ten-draw so the same WaitUntil on CheckSignal is reused afterwards.
        /// </summary>
        private WaitUntil _waitForSignal;

        private bool CheckSignal()
        {
            return this._getSignal;
        }

        /// <summary>
        /// Picks the draw-again cost icon. Friend draws get their own icon, and diamond draws
        /// switch to the ticket icon only when enough advanced tickets are held: at least 1 for
        /// Diamond_1, at least 10 for Diamond_10. This matches the cost number set in
        /// RefreshSummonSuccessUI. Example: 3 tickets with Diamond_10 falls through to the default
        /// icon.
        /// </summary>
        private string GetCostIconPath(UISummonType summonType)
        {
            GS2CSHandler.BlackBoard.GetInfo<SummonActivityType>("summonTypeID", SummonActivityType.NormalSummon);
            if ((summonType == UISummonType.Friend_1) || (summonType == UISummonType.Friend_10))
            {
                return "Assets/Contents/UI/Common/1_ico_7.png";
            }
            if ((summonType == UISummonType.Diamond_1) && (User.Me.AdvanSummonTicket > 0))
            {
                return "Assets/Contents/UI/Common/1_ico_6.png";
            }
            if ((summonType == UISummonType.Diamond_10) && (User.Me.AdvanSummonTicket >= 10))
            {
                return "Assets/Contents/UI/Common/1_ico_6.png";
            }
            return "Assets/Contents/UI/Common/1_ico_2.png";
        }

        private void Initialize()
        {
            // LoadContent has to run first, because the lines after it use the transforms it
            // finds.
            this.LoadContent();
            this._isInit = true;
            this._oneContent.gameObject.SetActive(false);
            this._tenContent.gameObject.SetActive(false);
            this._summonItemPath = "Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab";
            this._effectPath = "Assets/IGSoft_Resources/Projects/GameFxs/prefabs/Common/UI_CHOUJIANG.prefab";
            // The effect is created once under the background and reused by later refreshes.
            if (this._effect == null)
            {
                GameObject gameObject = MMSingleton<ObjectManager>.Instance.InstantiateWithoutCache(this._effectPath, this._bg);
                this._effect = gameObject.GetComponent<ParticlePlayer>();
            }
            // Confirm hides the whole popup and casts event 0 on the Tutorial channel.
            UIEventListener.Get(this._confirmBtn.gameObject).OnClick = delegate (GameObject a, PointerEventData b) {
                this.transform.gameObject.SetActive(false);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(0, "Tutorial");
            };
            // Draw again: friend draws are checked against FriendCoin here. Other draws are sent
            // without a balance check, routed by the blackboard summon type, which defaults to
            // NormalSummon when unset.
            UIEventListener.Get(this._againBtn.gameObject).OnClick = delegate (GameObject a, PointerEventData b) {
                int num = GS2CSHandler.BlackBoard.GetInt("summonActivityID");
                SummonActivityType info = GS2CSHandler.BlackBoard.GetInfo<SummonActivityType>("summonTypeID", SummonActivityType.NormalSummon);
                if ((this._summonType == UISummonType.Friend_1) || (this._summonType == UISummonType.Friend_10))
                {
                    MMLogger.Log("再次抽取比比比召唤" + num.ToString());
                    if (User.Me.FriendCoin >= this._againCost)
                    {
                        CS2GSHandler.ReqSummonLottery(this._summonType);
                    }
                    else
                    {
                        // Too few friend coins: casts event 5 on the TextPopup channel instead of
                        // sending a request.
                        HUSingleton<MMMessageSystem>.Instance.CastEvent(5, "TextPopup");
                    }
                }
                else
                {
                    if (info == SummonActivityType.NormalSummon)
                    {
                        MMLogger.Log("再次抽取钻石召唤" + num.ToString());
                        CS2GSHandler.ReqSummonLottery(this._summonType);
                        return;
                    }
                    if (info == SummonActivityType.TimeLimitedSummon)
                    {
                        MMLogger.Log("再次抽取限时召唤" + num.ToString());
                        CS2GSHandler.ReqTimeLimitedSummon(num, (int) this._summonType);
                        return;
                    }
                    if (info == SummonActivityType.DailyChangeSummon)
                    {
                        MMLogger.Log("再次抽取日替召唤" + num.ToString());
                        CS2GSHandler.ReqDailyChangeSummon(num, (int) this._summonType);
                    }
                }
            };
        }

        /// <summary>
        /// Caches child widgets by path under this popup; the paths must match the prefab
        /// hierarchy, or the later uses of these fields fail.
        /// </summary>
        private void LoadContent()
        {
            this._confirmBtn = UIUtil.FindComponent<Image>(this.transform, "confirmButton");
            this._againBtn = UIUtil.FindComponent<Image>(this.transform, "againButton");
            this._againCostIcon = UIUtil.FindComponent<Image>(this._againBtn.transform, "againCost/icon");
            this._againCostValue = UIUtil.FindComponent<Text>(this._againBtn.transform, "againCost/againCostVaue");
            this._againText = UIUtil.FindComponent<Text>(this._againBtn.transform, "Text");
            this._contentPanel = UIUtil.FindComponent<Transform>(this.transform, "bg/mainPart/content");
            this._oneContent = UIUtil.FindComponent<Transform>(this._contentPanel, "oneSummonContent");
            this._tenContent = UIUtil.FindComponent<Transform>(this._contentPanel, "tenSummonContent");
            this._bg = UIUtil.FindComponent<Transform>(this.transform, "bg");
            this._wing = UIUtil.FindComponent<SkeletonGraphic>(this.transform, "wingEffect");
            this.mainPart = UIUtil.FindComponent<Transform>(this.transform, "bg/mainPart").gameObject;
            this.mainPartCanvas = UIUtil.FindComponent<CanvasGroup>(this.transform, "bg/mainPart");
        }

        /// <summary>
        /// Entry point for each summon result. againCost is the price shown on the draw-again
        /// button, and the rewards list is shown in order.
        /// </summary>
        public void RefreshSummonSuccessUI(List<CommonReward> summonedRewards, UISummonType summonType, int againCost)
        {
            if (!this._isInit)
            {
                this.Initialize();
            }
            this._summonedRewards = summonedRewards;
            // Everything starts hidden and transparent. The callback of tween animation 1 then
            // shows the buttons and main part, fades it in over 0.6 seconds, and plays tween 2 and
            // the wing "appear" animation. The draw-again button is shown there only for single
            // draws; for ten-draws it appears at the end of ShowCoroutine.
            this._wing.gameObject.SetActive(false);
            this._confirmBtn.gameObject.SetActive(false);
            this._againBtn.gameObject.SetActive(false);
            this.mainPart.gameObject.SetActive(false);
            this.mainPartCanvas.alpha = 0f;
            base.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, delegate {
                this._confirmBtn.gameObject.SetActive(true);
                if ((this._summonType == UISummonType.Diamond_1) || (this._summonType == UISummonType.Friend_1))
                {
                    this._againBtn.gameObject.SetActive(true);
                }
                this.mainPart.gameObject.SetActive(true);
                this._wing.gameObject.SetActive(true);
                this.mainPartCanvas.DOFade(1f, 0.6f);
                base.GetComponent<UITweenAnimationController>().PlayTweenAnimation(2, false, null);
                this._wing.AnimationState.SetAnimation(0, "appear", false);
            });
            this._effect.Play();
            this._againCost = againCost;
            this._summonType = summonType;
            this._againCostIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(this.GetCostIconPath(this._summonType));
            // Number shown on the button: tickets replace the price when enough are held. Example:
            // Diamond_1 with 2 tickets shows 1, and Diamond_10 with 7 tickets shows againCost.
            int num = againCost;
            if (summonType == UISummonType.Diamond_1)
            {
                num = (User.Me.AdvanSummonTicket <= 0) ? againCost : 1;
            }
            if (summonType == UISummonType.Diamond_10)
            {
                num = (User.Me.AdvanSummonTicket < 10) ? againCost : 10;
            }
            this._againCostValue.text = num.ToString();
            this._againText.text = ((summonType == UISummonType.Diamond_1) || (summonType == UISummonType.Friend_1)) ? LocalizationHelper.FormatString("Local_CS_Hypnus_2") : LocalizationHelper.FormatString("Local_CS_Hypnus_3");
            if ((this._summonType == UISummonType.Diamond_1) || (this._summonType == UISummonType.Friend_1))
            {
                // The single-draw card is created on first use and reused afterwards.
                if (this.oneHeroItem == null)
                {
                    GameObject go = MMSingleton<ObjectManager>.Instance.Instantiate(this._summonItemPath, this._oneContent, 300);
                    this.oneHeroItem = new CommonRewardItemUI();
                    this.oneHeroItem.SetTransform(go);
                }
                this.oneHeroItem.transform.localPosition = new Vector3(0f, 0f, 0f);
                if (this._summonedRewards.Count >= 1)
                {
                    this.oneHeroItem.RefreshUI(this._summonedRewards[0]);
                }
                this._oneContent.gameObject.SetActive(true);
                this._tenContent.gameObject.SetActive(false);
                if (this._summonedRewards[0].Type == RewardType.英雄)
                {
                    UIUtil.CheckIfOpenHightStarPage(this._summonedRewards[0].heroInfo);
                }
            }
            else
            {
                // First ten-draw: creates cards from the current child count up to ten or the
                // number of rewards, whichever is smaller. With 10 rewards and no children, cards
                // 0 to 9 are made. Later calls take the else branch and refresh the existing cards
                // instead.
                if (this.tenceItemExist.Count < 10)
                {
                    for (int i = this._tenContent.childCount; (i < 10) && (i < this._summonedRewards.Count); i++)
                    {
                        GameObject itemObject = MMSingleton<ObjectManager>.Instance.Instantiate(this._summonItemPath, this._tenContent, 300);
                        CommonRewardItemUI item = new CommonRewardItemUI();
                        item.SetTransform(itemObject);
                        item.RefreshUI(this._summonedRewards[i]);
                        // Cards start at zero scale with the blank effect hidden, so ShowHeroItem
                        // can pop them in one at a time.
                        item.transform.localScale = new Vector3(0f, 0f, 1f);
                        item.SetBlankFxHide();
                        this.tenceItemExist.Add(item);
                    }
                }
                else
                {
                    for (int j = 0; (j < this.tenceItemExist.Count) && (j < this._summonedRewards.Count); j++)
                    {
                        this.tenceItemExist[j].RefreshUI(this._summonedRewards[j]);
                        this.tenceItemExist[j].transform.localScale = new Vector3(0f, 0f, 1f);
                        this.tenceItemExist[j].SetBlankFxHide();
                    }
                }
                // Set before the coroutine starts, so the first card is not held by a flag left
                // false from an earlier hero page.
                this._getSignal = true;
                if (this._waitForSignal == null)
                {
                    this._waitForSignal = new WaitUntil(new Func<bool>(this.CheckSignal));
                }
                MMSingleton<CoroutineManager>.Instance.StartCoroutine(this.ShowCoroutine());
                this._oneContent.gameObject.SetActive(false);
                this._tenContent.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Scales a card from zero to full size over 0.2 seconds with OutCubic easing, then plays
        /// its blink effect. If the reward is a hero and the high-star page opens, it clears
        /// _getSignal, so ShowCoroutine waits before the next card.
        /// </summary>
        private void ShowHeroItem(CommonRewardItemUI curHeroShow, CommonReward curHeroInfo)
        {
            curHeroShow.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f).SetEase(Ease.OutCubic).OnComplete(delegate {
                curHeroShow.ShowBlinkFx(-1);
            });
            if ((curHeroInfo.Type == RewardType.英雄) && UIUtil.CheckIfOpenHightStarPage(curHeroInfo.heroInfo))
            {
                this._getSignal = false;
            }
        }

        /// <summary>
        /// Runs on the shared CoroutineManager, not on this component. For each card it waits for
        /// the signal, reveals the card, then pauses 0.15 seconds; after the last card the
        /// draw-again button is shown.
        /// </summary>
        public IEnumerator ShowCoroutine()
        {
            for (int i = 0; i < this.tenceItemExist.Count; i++)
            {
                yield return this._waitForSignal;
                this.ShowHeroItem(this.tenceItemExist[i], this._summonedRewards[i]);
                yield return this._waitSeconds;
            }
            this._againBtn.gameObject.SetActive(true);
        }

        /// <summary>
        /// Lets other code resume (true) or hold (false) the ten-draw reveal.
        /// </summary>
        public void SetWaitSignal(bool signal)
        {
            this._getSignal = signal;
        }
    }
}
