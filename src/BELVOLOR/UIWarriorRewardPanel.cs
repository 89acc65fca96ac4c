/*
 * Plays the chest-opening reward sequence. ShowReward releases the previous reward items and
 * starts the open_N clip on track 5. When that clip completes, OnChestOpen loops opened_N on track
 * 6 and spawns the reward items with a staggered scale-in. The confirm button waits at zero scale
 * and grows in after the last item; clicking it casts UI event 82. Init runs once, on the first
 * ShowReward.
 */
using System.Collections.Generic;
using DG.Tweening;
using Spine;
using Spine.Unity;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    public class UIWarriorRewardPanel : DecorateMono
    {
        private void LoadContent()
        {
            this._chestSpine = UIUtil.FindComponent<SkeletonGraphic>(base.transform, "box", -1);
            this._rewardParent = UIUtil.FindComponent<Transform>(base.transform, "rewardList", -1);
            this._confirmBtn = UIUtil.FindComponent<Transform>(base.transform, "confirmBtn", -1).gameObject;
        }

        private void Init()
        {
            this.LoadContent();
            // Added only in Init, so repeated ShowReward calls do not stack handlers.
            this._chestSpine.AnimationState.Complete += new Spine.AnimationState.TrackEntryDelegate(this.OnChestOpen);
            UIEventListener.Get(this._confirmBtn).OnClick = delegate(GameObject a, PointerEventData b)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(82, "UI2UI");
            };
        }

        private void OnChestOpen(TrackEntry trackEntry)
        {
            // Complete fires for every clip, including each loop of opened_N on track 6, so both
            // the clip name and the track are checked.
            if (trackEntry.Animation.Name == "open_" + this._winTimes && trackEntry.TrackIndex == 5)
            {
                MMLogger.Log("鹅鹅鹅饿鹅鹅鹅饿    " + this._winTimes);
                this._chestSpine.AnimationState.SetAnimation(6, "opened_" + this._winTimes, true);
                this.ShowRealReward();
            }
        }

        public void ShowReward(List<CommonReward> rlist, int winTimes)
        {
            if (!this._isInit)
            {
                this.Init();
                this._isInit = true;
            }
            this._rewardData = rlist;
            this._winTimes = winTimes;
            this._chestSpine.AnimationState.ClearTracks();
            this._chestSpine.AnimationState.SetAnimation(5, "open_" + this._winTimes, false);
            this._confirmBtn.transform.localScale = Vector3.zero;
            // The previous rewards go back to the ObjectManager before the new list is shown.
            for (int i = 0; i < this._rewardParent.childCount; i++)
            {
                MMSingleton<ObjectManager>.Instance.ReleaseObject(this._rewardParent.GetChild(i).gameObject);
            }
        }

        private void ShowRealReward()
        {
            for (int i = 0; i < this._rewardData.Count; i++)
            {
                GameObject gameObject = MMSingleton<ObjectManager>.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab", this._rewardParent, 300f);
                CommonRewardItemUI commonRewardItemUI = new CommonRewardItemUI();
                commonRewardItemUI.SetTransform(gameObject);
                commonRewardItemUI.RefreshUI(this._rewardData[i], null);
                commonRewardItemUI.transform.localScale = new Vector3(0f, 0f, 1f);
                // Item i starts after i × 0.15 s. With 3 rewards, the items start at 0, 0.15 and
                // 0.3 s. The confirm button then starts at 2 × 0.15 + 0.2 = 0.5 s, when the last
                // item's 0.2 s scale ends.
                commonRewardItemUI.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f).SetEase(Ease.OutCubic).SetDelay((float)i * 0.15f);
            }
            this._confirmBtn.transform.DOScale(Vector3.one, 0.2f).SetEase(Ease.OutCubic).SetDelay((float)(this._rewardData.Count - 1) * 0.15f + 0.2f);
        }

        private SkeletonGraphic _chestSpine;

        private Transform _rewardParent;

        private GameObject _confirmBtn;

        private List<CommonReward> _rewardData;

        private bool _isInit;

        private int _winTimes;
    }
}
