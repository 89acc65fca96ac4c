/*
 * Shows the level win popup with the player's level, an experience bar and the reward slots. Open
 * fills the UI, then hides the main part, wing, continue and detail buttons. When tween 1 ends it
 * shows them again, fades the main part in, plays tween 2 and the wing's "appear" animation.
 * Particles start at once. The optional OnContinue callback changes how the popup closes: when it
 * is set, the continue button runs it and then closes the window, and the mask ignores clicks.
 * When it is not set, either one closes the window. The detail button opens a damage breakdown
 * built from FightStats read off the blackboard.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using MMLib;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MMLib.UI;

namespace BELVOLOR
{
    /// <summary>
    /// RewardList gives one slot per entry. OnContinue may be null, and whether it is null decides
    /// the close behaviour and the position of the background.
    /// </summary>
    public class InstanceWinPopupData : UIBaseData
    {
        public List<UIInstanceWinRewardData> RewardList;
        public System.Action OnContinue;
    }

    /// <summary>
    /// 关卡胜利弹窗。
    /// </summary>
    [UIWindow("InstanceWinPopup/InstanceWinPopup", UIWindowType.Popup)]
    public class UIInstanceWinPopup : UIBaseWindow
    {
        private Text _titleText;
        private Transform _itemParent5;
        private Text _lvlLabel;
        private Image _progress;
        private Text _progressLabel;
        /// <summary>
        /// Kept as a path because extra slots are created through ObjectManager by path instead of
        /// from a loaded prefab.
        /// </summary>
        private string _commonRewardPath;
        private Button _continueButton;
        private Transform _bg;
        private Image mask;
        private ParticlePlayer _particles;
        private Spine.Unity.SkeletonGraphic _wing;
        private GameObject _detailBtn;
        private GameObject mainPart;
        private CanvasGroup mainPartCanvas;
        private InstanceWinPopupData _pageData;

        protected override void LoadContent()
        {
            _titleText = UIUtil.FindComponent<Text>(transform, "bg/mainPart/topImage/titleText");
            _itemParent5 = UIUtil.FindComponent<Transform>(transform, "bg/mainPart/itemParent5");
            _lvlLabel = UIUtil.FindComponent<Text>(transform, "bg/mainPart/lvlLabel");
            _progress = UIUtil.FindComponent<Image>(transform, "bg/mainPart/progressBar/progress");
            _progressLabel = UIUtil.FindComponent<Text>(transform, "bg/mainPart/progressBar/progressLabel");
            _continueButton = UIUtil.FindComponent<Button>(transform, "continueButton");
            _bg = UIUtil.FindComponent<Transform>(transform, "bg");
            mask = UIUtil.FindComponent<Image>(transform, "mask");
            _particles = UIUtil.FindComponent<ParticlePlayer>(transform, "bg/UI_CHOUJIANG");
            _wing = UIUtil.FindComponent<Spine.Unity.SkeletonGraphic>(transform, "wingEffect");
            _detailBtn = UIUtil.FindComponent<Transform>(transform, "bg/detailBtn").gameObject;
            mainPart = UIUtil.FindComponent<Transform>(transform, "bg/mainPart").gameObject;
            mainPartCanvas = UIUtil.FindComponent<CanvasGroup>(transform, "bg/mainPart");
        }

        protected override void Init()
        {
            base.Init();
            _commonRewardPath = "Assets/Contents/Prefab/UIWindowPrefab/InstanceWinPopup/InstanceWinReward.prefab";

            UIEventListener.Get(_continueButton.gameObject).OnClick = delegate (GameObject go, PointerEventData eventData)
            {
                // The callback runs before the window closes.
                if (_pageData.OnContinue != null)
                {
                    _pageData.OnContinue();
                    DQWindowManager.Instance.CloseWindow<UIInstanceWinPopup>();
                }
                else
                {
                    DQWindowManager.Instance.CloseWindow<UIInstanceWinPopup>();
                }
            };

            UIEventListener.Get(mask.gameObject).OnClick = delegate (GameObject go, PointerEventData eventData)
            {
                // When a continue callback is set, the mask does nothing, so the player has to
                // press continue and the callback runs.
                if (_pageData.OnContinue != null)
                {
                    return;
                }
                DQWindowManager.Instance.CloseWindow<UIInstanceWinPopup>();
            };

            UIEventListener.Get(_detailBtn).OnClick = delegate(GameObject go, PointerEventData data)
            {
                // Reads the stats stored under "FightStats" and passes null as the default. Team
                // data and tags are copied across, and the popup opens on the damage page.
                var fightResult = GS2CSHandler.BlackBoard.GetInfo<FightStats>("FightStats", null);
                var detailData = new FightResultDetailPopupData();
                detailData.IsOnDamagePage = true;
                detailData.MyTeamData = fightResult.TeamA;
                detailData.EnemyTeamData = fightResult.TeamB;
                detailData.MyTag = fightResult.FightTagA;
                detailData.EnemyTag = fightResult.FightTagB;
                DQWindowManager.Instance.OpenWindow<UIFightResultDetailPopup>(detailData);
            };
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _pageData = baseData as InstanceWinPopupData;
            RefreshWindowUI();

            // Everything shown after the intro is hidden here, including the continue button whose
            // state RefreshWindowUI just set. The callback below shows that button again whether
            // or not OnContinue is set.
            _wing.gameObject.SetActive(false);
            mainPart.SetActive(false);
            mainPartCanvas.alpha = 0;
            _continueButton.gameObject.SetActive(false);
            _detailBtn.gameObject.SetActive(false);
            var animController = this.gameObject.GetComponent<UITweenAnimationController>();
            animController.PlayTweenAnimation(1, false, delegate
            {
                _continueButton.gameObject.SetActive(true);
                _wing.gameObject.SetActive(true);
                mainPart.SetActive(true);
                // Fades from the alpha of 0 set above up to 1 over 0.6 seconds.
                mainPartCanvas.DOFade(1, 0.6f);
                _detailBtn.gameObject.SetActive(true);
                animController.PlayTweenAnimation(2);
                _wing.AnimationState.SetAnimation(0, "appear", false);
            });

            // Particles start right away and don't wait for tween 1 to end.
            _particles.Play();
        }

        private void RefreshWindowUI()
        {
            _lvlLabel.text = LocalizationHelper.FormatString("Local_CS_JG_25", User.Me.Level);
            // The float casts keep the fraction. For example, an Exp of 50 with 200 needed gives
            // the label "50/200" and a fill of 0.25.
            _progressLabel.text = string.Format("{0}/{1}", User.Me.Exp, HUSingleton<CommonConfig>.Instance.GetExpNeed(User.Me.Level));
            _progress.fillAmount = (float)User.Me.Exp / (float)HUSingleton<CommonConfig>.Instance.GetExpNeed(User.Me.Level);

            // Uses the same slot reuse as the sweep popup: hide all the slots, refill them in
            // order, and create more named winReward plus the index when the list runs past the
            // existing ones.
            var itemList = UIUtil.SetComponentsInChildren<UIInstanceWinReward>(_itemParent5);
            foreach (var t in itemList)
            {
                t.gameObject.SetActive(false);
            }

            for (int i = 0; i < _pageData.RewardList.Count; i++)
            {
                if (i < itemList.Length)
                {
                    itemList[i].gameObject.SetActive(true);
                    itemList[i].RefreshUI(_pageData.RewardList[i]);
                }
                else
                {
                    var obj = MMSingleton<ObjectManager>.Instance.Instantiate(_commonRewardPath, _itemParent5);
                    obj.name = "winReward" + i;
                    var reward = UIUtil.SetComponent<UIInstanceWinReward>(_itemParent5, obj.name);
                    reward.RefreshUI(_pageData.RewardList[i]);
                    obj.transform.localPosition = new Vector3(0, 0, 0);
                    obj.transform.localScale = new Vector3(1, 1, 1);
                }
            }
            
            // Reset on every refresh because the window can be opened again. With a continue
            // callback, the background moves up by 66 units.
            _bg.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);

            if (_pageData.OnContinue != null)
            {
                _bg.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 66);
                _continueButton.gameObject.SetActive(true);
            }
            else
            {
                _continueButton.gameObject.SetActive(false);
            }
        }
    }
}
