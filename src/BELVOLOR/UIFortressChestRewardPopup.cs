/*
 * Plays a chest-opening reward reveal. Open starts the "open_12" animation on track 5 and clears
 * earlier reward items. When that animation completes, OnChestOpen loops "opened_12" on track 6
 * and spawns one reward item per CommonReward, each scaling in after the previous one, and the
 * confirm button scales in last. Confirm closes the popup and posts message 11 on the
 * "Fortress_U2U" channel.
 */
using MMLib;
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;
using Spine;
using MMLib.UI;

namespace BELVOLOR
{
    public class UIFortressChestRewardData : UIBaseData
    {
        public List<CommonReward> RewardData;
    }

    [UIWindow("FortressWindow/FortressChestRewardPopup", UIWindowType.Popup, isSyncOpen: false)]
    public class UIFortressChestRewardPopup : UIBaseWindow
    {
        private SkeletonGraphic _chestSpine;
        private Transform _rewardParent;
        private GameObject _confirmBtn;

        private UIFortressChestRewardData _uiData;

        protected override void Init()
        {
            base.Init();
            // Subscribed once here; Complete fires for any finished animation, so OnChestOpen
            // filters by name and track.
            _chestSpine.AnimationState.Complete += new Spine.AnimationState.TrackEntryDelegate(this.OnChestOpen);
            UIEventListener.Get(_confirmBtn).OnClick = delegate
            {
                DQWindowManager.Instance.CloseWindow<UIFortressChestRewardPopup>();
                HUSingleton<MMMessageSystem>.Instance.CastEvent(11, "Fortress_U2U");
            };
        }

        protected override void LoadContent()
        {
            _chestSpine = UIUtil.FindComponent<SkeletonGraphic>(transform, "chest");
            _rewardParent = UIUtil.FindComponent<Transform>(transform, "rewardList");
            _confirmBtn = UIUtil.FindComponent<Transform>(transform, "confirmBtn").gameObject;
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData = baseData as UIFortressChestRewardData;
            // With null RewardData no animation starts and no items are spawned or cleared.
            if (_uiData.RewardData != null)
            {
                ShowReward();
            }
        }

        void OnChestOpen(TrackEntry trackEntry)
        {
            if(trackEntry.Animation.Name == "open_12" && trackEntry.TrackIndex == 5)
            {
                _chestSpine.AnimationState.SetAnimation(6, "opened_12", true);
                ShowRealReward();
            }
        }

        public void ShowReward()
        {
            _chestSpine.AnimationState.ClearTracks();
            _chestSpine.AnimationState.SetAnimation(5, "open_12", false);
            // Hides the confirm button until ShowRealReward scales it back in.
            _confirmBtn.transform.localScale = Vector3.zero;
            for (int i = 0; i < _rewardParent.childCount; i++)
            {
                MMSingleton<ObjectManager>.Instance.ReleaseObject(_rewardParent.GetChild(i).gameObject);
            }
        }

        void ShowRealReward()
        {
            for (int i = 0; i < _uiData.RewardData.Count; i++)
            {
                var rewardItem = MMSingleton<ObjectManager>.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab", _rewardParent, 300f);
                var itemUI = new CommonRewardItemUI();
                itemUI.SetTransform(rewardItem);
                itemUI.RefreshUI(_uiData.RewardData[i]);
                itemUI.transform.localScale = new Vector3(0, 0, 1);
                // Delays step by 0.15 s: items 0, 1 and 2 start growing at 0, 0.15 and 0.30 s,
                // each over 0.2 s.
                itemUI.transform.DOScale(new Vector3(1, 1, 1), 0.2f).SetEase(Ease.OutCubic).SetDelay(i * 0.15f);
            }
            // Starts as the last item finishes: for three rewards (3 - 1) * 0.15 + 0.2 = 0.5 s;
            // with none it is 0.05 s.
            _confirmBtn.transform.DOScale(Vector3.one, 0.2f).SetEase(Ease.OutCubic).SetDelay((_uiData.RewardData.Count - 1) * 0.15f + 0.2f);
        }
    }
}
