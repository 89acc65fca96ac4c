/*
 * Shows the result of a wish-pool draw as one reward or up to ten, plays a particle effect and a
 * wing animation, and offers confirm and draw-again buttons. RefreshSummonSuccessUI is the entry
 * point: on first use it calls Initialize. Initialize finds the child components, loads the effect
 * and reward-item prefab, and wires both buttons. Each refresh stores the draw mode, cost and pool
 * type in resultData. The again button later reads that stored state to request 1 or 10 draws from
 * the server through CS2GSHandler. Reward item views are created on demand and kept for reuse on
 * later refreshes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    /// <summary>
    /// State of the last shown draw, kept so the again button repeats the same draw size and pool.
    /// </summary>
    public class WishResultData
    {
        public bool _isWishOnce;
        public int _againCost;
        public WishPoolType type;
    }

    public class UIWishResultPopup : DecorateMono
    {
        private Image _confirmBtn;
        private Image _againBtn;
        private Image _againCostIcon;
        private Text _againText;
        private Text _againCostValue;

        private Text _wishEssenceLabel;//许愿精华

        private Transform _bg;
        private Transform _contentPanel;
        private Transform _oneContent;
        private Transform _tenContent;
        private Image againItemIcon;

        private ParticlePlayer _effectPrefab;
        private ParticlePlayer _effect;

        private CommonRewardItemUI onceReward;
        private GameObject rewardPrefab;

        private SkeletonGraphic _wing;

        /// <summary>
        /// Checked by RefreshSummonSuccessUI so that Initialize runs before the first refresh.
        /// </summary>
        private bool _isInit;

        /// <summary>
        /// Ten-draw slots, kept across refreshes; the list only grows, up to ten entries.
        /// </summary>
        private List<CommonRewardItemUI> tenceReward = new List<CommonRewardItemUI>();

        private WishResultData resultData = new WishResultData();

        protected override void Initialize()
        {
            LoadContent();
            _isInit = true;
            _oneContent.gameObject.SetActive(false);
            _tenContent.gameObject.SetActive(false);
            rewardPrefab = MMSingleton<ResourceManager>.Instance.Load<GameObject>("Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab", EUnloadResType.DelayUnload, 300f);
            _effectPrefab = MMSingleton<ResourceManager>.Instance.Load<GameObject>("Assets/IGSoft_Resources/Projects/GameFxs/prefabs/Common/UI_CHOUJIANG.prefab", EUnloadResType.DelayUnload, 300f).GetComponent<ParticlePlayer>();
            // One effect instance is placed under the background and replayed on each refresh.
            _effect = Instantiate(_effectPrefab, _bg);

            UIEventListener.Get(_confirmBtn.gameObject).OnClick = (go, eventData) =>
            {
                transform.gameObject.SetActive(false);
            };

            // The request size comes from the mode stored by the last refresh: single gives 1 and
            // otherwise 10. The popup is hidden in both cases.
            UIEventListener.Get(_againBtn.gameObject).OnClick = (go, eventData) =>
            {
                if (resultData._isWishOnce)
                {
                    CS2GSHandler.ReqWishPoolCall(1, resultData.type);
                    transform.gameObject.SetActive(false);
                }
                else 
                {
                    CS2GSHandler.ReqWishPoolCall(10, resultData.type);
                    transform.gameObject.SetActive(false);
                }
            };
        }

        private void LoadContent()
        {
            // _againBtn must be found before the lookups below that search beneath its transform.
            _confirmBtn = UIUtil.FindComponent<Image>(transform, "confirmButton");
            _againBtn = UIUtil.FindComponent<Image>(transform, "againButton");
            _againCostIcon = UIUtil.FindComponent<Image>(_againBtn.transform, "againCost/icon");
            _againCostValue = UIUtil.FindComponent<Text>(_againBtn.transform, "againCost/againCostVaue");
            _againText = UIUtil.FindComponent<Text>(_againBtn.transform, "Text");

            _wishEssenceLabel = UIUtil.FindComponent<Text>(transform, "content/wishEssenceLabel");
            
            _contentPanel = UIUtil.FindComponent<Transform>(transform, "content");
            _oneContent = UIUtil.FindComponent<Transform>(_contentPanel, "oneSummonContent");
            _tenContent = UIUtil.FindComponent<Transform>(_contentPanel, "tenSummonContent");

            againItemIcon = UIUtil.FindComponent<Image>(_againBtn.transform, "againCost/icon");

            _bg = UIUtil.FindComponent<Transform>(transform, "bg");

            _wing = UIUtil.FindComponent<SkeletonGraphic>(transform, "wingEffect");
            
        }

        public void RefreshSummonSuccessUI(List<CommonReward> rewards, bool isWishOnce, int againCost, WishPoolType type)
        {
            // Initialization happens on first use, so the child fields and the effect exist before
            // they are touched below.
            if (!_isInit) Initialize();
            _effect.Play();
            // Plays "appear" once on track 0, without looping.
            _wing.AnimationState.SetAnimation(0, "appear", false);
            resultData._againCost = againCost;
            resultData._isWishOnce = isWishOnce;
            resultData.type = type;
            _againCostValue.text = ((int)againCost).ToString();
            // The again-button label key is chosen by single or ten draw, matching the request the
            // again handler sends.
            _againText.text = resultData._isWishOnce ? LocalizationHelper.FormatString("Local_CS_Hypnus_2") : LocalizationHelper.FormatString("Local_CS_Hypnus_3");
            if (resultData._isWishOnce)
            {
                CommonRewardItemUI CommonRewardItemUI = new CommonRewardItemUI();
                // The single slot is built only while _oneContent has no children; later single
                // draws reuse onceReward. rewards must be non-empty, or rewards[0] throws.
                if (_oneContent.childCount == 0)
                {
                    var _reward = MMSingleton<ObjectManager>.Instance.Instantiate(
                    "Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab",
                    _oneContent);
                    CommonRewardItemUI.SetTransform(_reward);
                    onceReward = CommonRewardItemUI;
                }
                else
                {
                    CommonRewardItemUI = onceReward;
                }

                CommonRewardItemUI.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(51, -25);
                CommonRewardItemUI.RefreshUI(rewards[0]);
                _oneContent.gameObject.SetActive(true);
                _tenContent.gameObject.SetActive(false);
                // The essence label shows the draw size as a literal, 1 here and 10 in the
                // ten-draw branch.
                _wishEssenceLabel.text = $"{1}";
            }
            else
            {
                // All existing slots are hidden first so that a shorter reward list leaves no stale
                // entries visible; those with a reward are then shown and refreshed.
                for (int i = 0; i < tenceReward.Count; i++)
                {
                    tenceReward[i].gameObject.SetActive(false);
                }

                // Bounded by both counts: with 10 slots and 7 rewards, slots 0–6 are shown and
                // slots 7–9 stay hidden.
                for (int i = 0; i < tenceReward.Count && i < rewards.Count; i++)
                {
                    tenceReward[i].gameObject.SetActive(true);
                    tenceReward[i].RefreshUI(rewards[i]);
                }

                // Slots are built only until ten exist; with fewer than ten rewards the later
                // slots are added on a later refresh.
                if (tenceReward.Count < 10)
                {
                    // Starts after the existing slots, so nothing is created twice. For example,
                    // with 4 slots and 10 rewards, the loop above refreshes 0–3 and this loop adds
                    // 4–9.
                    for (int i = tenceReward.Count; i < 10 && i < rewards.Count; i++)
                    {
                        var _reward = MMSingleton<ObjectManager>.Instance.Instantiate(
                            "Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab",
                            _tenContent);
                        CommonRewardItemUI CommonRewardItemUI = new CommonRewardItemUI();
                        CommonRewardItemUI.SetTransform(_reward);
                        CommonRewardItemUI.RefreshUI(rewards[i]);
                        tenceReward.Add(CommonRewardItemUI);
                    }
                }

                _wishEssenceLabel.text = $"{10}";
                _oneContent.gameObject.SetActive(false);
                _tenContent.gameObject.SetActive(true);
            }

            // The again-cost icon is taken from a fixed item id chosen by pool type: one id for
            // Normal and another for every other pool.
            if (resultData.type == WishPoolType.Normal)
            {
                againItemIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(HUSingleton<GoodDataManager>.Instance.GetItemInfo(14).IconPathWithoutBg);
            }
            else
            {
                againItemIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(HUSingleton<GoodDataManager>.Instance.GetItemInfo(30).IconPathWithoutBg);
            }
        }

        private string GetCostIconPath(UISummonType summonType)
        {
            if (summonType == UISummonType.Friend_1 || summonType == UISummonType.Friend_10)
            {
                return "Assets/Contents/UI/Common/1_ico_7.png";
            }
            else if (summonType == UISummonType.Diamond_1 && User.Me.AdvanSummonTicket > 0)
            {
                return "Assets/Contents/UI/Common/1_ico_6.png";
            }
            else if (summonType == UISummonType.Diamond_10 && User.Me.AdvanSummonTicket >= 10)
            {
                return "Assets/Contents/UI/Common/1_ico_6.png";
            }
            else
            {
                return "Assets/Contents/UI/Common/1_ico_2.png";
            }
        }
    }
}
