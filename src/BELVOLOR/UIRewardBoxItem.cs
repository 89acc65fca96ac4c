/*
 * Drives one activity-point reward chest. On first use, RefreshRewardBoxUI finds the chest Spine
 * graphic and the point label. It then binds a UIRewardBoxData and plays the animation for its
 * status. Clicking a completed chest sends a claim request to the server, and clicking a chest in
 * any other known status shows a popup listing its reward. The shown status is raised to completed
 * locally when the player's points already reach the box target.
 */
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIRewardBoxData
    {
        /// <summary>
        /// achievePoint is the activity-point target the player must reach to complete this box.
        /// </summary>
        public int boxId;
        public RewardBoxStatus statu;
        public int achievePoint;
        public CommonReward reward;
        public CommonReward rewardMore;
    }

    public class UIRewardBoxItem : MMLib.UI.DecorateMono
    {
        /// <summary>
        /// Starts as an empty instance so the setters work before any refresh. RefreshRewardBoxUI
        /// replaces it with the caller's object, so later SetBoxSatu calls write into that same
        /// shared object.
        /// </summary>
        private UIRewardBoxData _rewardBoxData = new UIRewardBoxData();
        private Text _achievePoint;
        private SkeletonGraphic chestSpine;
        private bool _isInit;
        
        private void Init()
        {
            LoadContent();
            
            // The handler reads _rewardBoxData when the click happens, so it follows whatever data
            // the latest refresh bound.
            UIEventListener.Get(chestSpine.gameObject).OnClick = (a, b) =>
            {
                System.Collections.Generic.List<CommonReward> rewardList = new System.Collections.Generic.List<CommonReward>();
                rewardList.Add(_rewardBoxData.reward);
                
                switch (_rewardBoxData.statu)
                {
                    case RewardBoxStatus.unFinished:
                        ShowBoxRewards(rewardList);
                        break;
                    // Only a completed box sends a claim request. This handler does not change the
                    // box status itself.
                    case RewardBoxStatus.completed:
                        CS2GSHandler.ReqGetDailyTaskPointReward(_rewardBoxData.boxId);
                        break;
                    case RewardBoxStatus.collected:
                        ShowBoxRewards(rewardList);
                        break;
                }
            };
            _isInit = true;
        }
        
        private void ShowBoxRewards(System.Collections.Generic.List<CommonReward> rewardList)
        {
            var data = new MessageBoxPopupData();
            data.Title = MMLib.LocalizationHelper.FormatString("Local_CS_ZYY_5");
            data.MessageType = MessageBoxType.白框提示板适配高度;
            data.RewardList = rewardList;

            DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(data);
        }
        
        private void LoadContent()
        {
            chestSpine = UIUtil.FindComponent<SkeletonGraphic>(transform, "chest");
            _achievePoint = UIUtil.FindComponent<Text>(transform, "value");    
        }
        
        /// <summary>
        /// Stores the status and plays the matching chest animation on track 0. Only the completed
        /// animation loops.
        /// </summary>
        public void SetBoxSatu(RewardBoxStatus statu)
        {
            _rewardBoxData.statu = statu;
            switch (_rewardBoxData.statu)
            {
                case RewardBoxStatus.unFinished:
                    chestSpine.AnimationState.SetAnimation(0, "closed", false);
                    break;
                case RewardBoxStatus.completed:
                    chestSpine.AnimationState.SetAnimation(0, "complete", true);
                    break;
                case RewardBoxStatus.collected:
                    chestSpine.AnimationState.SetAnimation(0, "opened", false);
                    break;
            }
        }

        public void SetBoxId(int boxId)
        {
            _rewardBoxData.boxId = boxId;
        }
        
        public int GetBoxId()
        {
            return _rewardBoxData.boxId;
        }

        public RewardBoxStatus GetBoxStatus()
        {
            return _rewardBoxData.statu;
        }
        
        public void RefreshRewardBoxUI(UIRewardBoxData rewardData, int taskPoint)
        {
            // Init has to run before the lines below because it looks up the label and the chest.
            // Without it, SetBoxSatu would dereference a null chestSpine.
            if (!_isInit)
            {
                Init();
            }
            _rewardBoxData = rewardData;
            var point = _rewardBoxData.achievePoint;
            _achievePoint.text = point.ToString();
            SetBoxSatu(_rewardBoxData.statu);
            
            // Uses the enum's underlying order. If the player already has enough points and the
            // box is below completed, it is shown and stored as completed. For example, taskPoint
            // 60 against a target of 50 on an unFinished box plays the looping complete animation.
            if (taskPoint >= point && _rewardBoxData.statu < RewardBoxStatus.completed)
            {
                SetBoxSatu(RewardBoxStatus.completed);
            }
        }
    }
}
