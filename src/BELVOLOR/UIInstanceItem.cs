/*
 * Turns instance records from the protocol into row data for a looping scroll list and draws each
 * row. GetInstanceInfo2UIInstanceInfo pairs each InstanceInfo with a pass flag from the passed-id
 * list. GetUIInstanceInfo2UIInstanceItemData then builds each row's reward list, unlock and sweep
 * stages, and id. The shared UIInstanceItem.Instance is bound to one row at a time. It locks or
 * unlocks the challenge and sweep buttons against the player's level, builds the title from the
 * chapter part of the id, and shows the rewards. Button clicks cast InstanceChallengeEventArgs 28
 * (challenge) or 29 (sweep) with the instance id.
 */
using System;
using System.Collections.Generic;
using MMLib;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIInstanceItemData
    {
        // 奖励集合
        public List<CommonReward> rewardList;
        // 是否通关
        public bool isPass;
        // 解锁等级
        public int unlockStage;
        // 扫荡等级
        public int rushStage;
        // 副本id
        public int instanceId;
    }
    /// <summary>
    /// Wraps one UIInstanceItemData for the loop scroll. Every row reports the same size of 192.5.
    /// </summary>
    public class UIInstanceItemLoopData : LoopScrollBaseData
    {
        public UIInstanceItemData instanceInfo;

        public UIInstanceItemLoopData(UIInstanceItemData instanceInfo)
        {
            this.instanceInfo = instanceInfo;
        }

        public override float GetSize()
        {
            return 192.5f;
        }
    }
    public class UIInstanceItemHelper
    {
        // 将协议传来的结构转换成UI本身的结构
        public static List<UIInstanceItemData> GetUIInstanceInfo2UIInstanceItemData(List<UIInstanceInfo> instanceInfo)
        {
            var instanceItemList = new List<UIInstanceItemData>();
            // Each row gets one or two rewards. The first reward is always added, and the second
            // only when RewardType2 is non-zero.
            for (int i = 0; i < instanceInfo.Count; i++)
            {
                List<CommonReward> rewardList = new List<CommonReward>();
                InstanceInfo tmp = instanceInfo[i].info;
                UIInstanceItemData instanceData = new UIInstanceItemData();
                // 解析奖励信息
                var reward = GetCommonReward(tmp.RewardType1, tmp.RewardId1, tmp.RewardNum1);
                rewardList.Add(reward);
                if (tmp.RewardType2 != 0)
                {
                    var reward2 = GetCommonReward(tmp.RewardType2, tmp.RewardId2, tmp.RewardNum2);
                    rewardList.Add(reward2);
                }
                instanceData.rewardList = rewardList;
                instanceData.unlockStage = tmp.UnlockStage;
                instanceData.rushStage = tmp.RushStage;
                instanceData.isPass = instanceInfo[i].isPass;
                instanceData.instanceId = tmp.InstanceId;
                instanceItemList.Add(instanceData);
            }
            return instanceItemList;
        }

        // 将协议传来的结构转换成UI本身的结构
        public static List<UIInstanceInfo>
            GetInstanceInfo2UIInstanceInfo(List<InstanceInfo> infoList, List<int> passId)
        {
            List<UIInstanceInfo> instanceItemList = new List<UIInstanceInfo>();
            for (int i = 0; i < infoList.Count; i++)
            {
                UIInstanceInfo tmp = new UIInstanceInfo();
                // Instances whose id is not in passId keep the default isPass of false.
                if (passId.Contains(infoList[i].InstanceId))
                {
                    tmp.isPass = true;
                }
                tmp.info = infoList[i];
                instanceItemList.Add(tmp);
            }
                
            return instanceItemList;
        }


        /// <summary>
        /// Type 1 gives gold, type 4 an item looked up by Typeid, and type 5 a fragment looked up
        /// by Typeid. Any other type code returns null.
        /// </summary>
        private static CommonReward GetCommonReward(int type, int Typeid, int num)
        {
            CommonReward tmp = null;
            switch (type)
            {
                case 1:
                    tmp = new CommonReward(RewardType.金币, num);
                    break;
                case 4:
                    tmp = new CommonReward(HUSingleton<GoodDataManager>.Instance.GetItemInfo(Typeid), num);
                    break;
                case 5:
                    tmp = new CommonReward(HUSingleton<GoodDataManager>.Instance.GetFragInfo(Typeid), num);
                    break;
            }
            return tmp;
        }
    }
    public class UIInstanceItem : LoopMonoBase
    {
        private Text _instanceTitle;

        private Transform _rewardsPanel;
        private CommonRewardItemUI[] _rewardItemList;

        private GameObject _challengeBtn;
        private GameObject _challengeLock;
        private Text _challengeLockLabel;

        private GameObject _rushBtn;
        private GameObject _rushLock;
        private Text _rushLockLabel;

        /// <summary>
        /// A single shared renderer for every row. ReloadContent must rebind its fields to a row's
        /// transform before InitButtonEvents and Refresh use them.
        /// </summary>
        public static UIInstanceItem Instance = new UIInstanceItem();
        public override void InitButtonEvents(LoopScrollBaseData[] data,int index)
        {
            // The click handlers capture this row's instanceData when the row is bound.
            UIInstanceItemData instanceData = (data[index] as UIInstanceItemLoopData).instanceInfo;
            UIEventListener.Get(_rushBtn).OnClick = (go, ped) =>
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, 
                    new InstanceChallengeEventArgs(29, instanceData.instanceId));
            };
            UIEventListener.Get(_challengeBtn).OnClick = (go, ped) =>
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, 
                    new InstanceChallengeEventArgs(28, instanceData.instanceId));
            };
        }

        public override void ReloadContent(Transform trans)
        {
            _instanceTitle = UIUtil.FindComponent<Text>(trans, "title");
            _rewardsPanel = UIUtil.FindComponent<Transform>(trans, "rewards");
            _challengeBtn = UIUtil.FindComponent<Transform>(trans, "challengeButton").gameObject;
            _challengeLock =  UIUtil.FindComponent<Transform>(trans, "challengeButton/lock").gameObject;
            _challengeLockLabel = UIUtil.FindComponent<Text>(trans, "challengeButton/lock/Text");
            _rushBtn = UIUtil.FindComponent<Transform>(trans, "rushButton").gameObject;
            _rushLock =  UIUtil.FindComponent<Transform>(trans, "rushButton/lock").gameObject;
            _rushLockLabel = UIUtil.FindComponent<Text>(trans, "rushButton/lock/Text");

            // One CommonRewardItemUI is found under the rewards panel for each reward slot.
            // Refresh enables only as many as the row has rewards.
            _rewardItemList = UIUtil.SetComponentsInChildren<CommonRewardItemUI>(_rewardsPanel);

            _rushBtn.SetActive(false);
        }

        public override void Refresh(LoopScrollBaseData data)
        {
            // Resets the reused row to its default look: sweep hidden and challenge locked. The
            // checks below then unlock what applies.
            _rushBtn.SetActive(false);
            _challengeLock.SetActive(true);
            var userLevel = User.Me.Level;
            UIInstanceItemData instanceData = (data as UIInstanceItemLoopData).instanceInfo;

            // For example, at level 20 with unlockStage 25, the lock stays visible, its label
            // shows 25, and the button image stops receiving raycasts, so taps do nothing.
            if (userLevel >= instanceData.unlockStage)
            {
                _challengeLock.SetActive(false);
                // 关掉挑战按钮的锁
                var mImg = _challengeBtn.GetComponent<Image>();
                mImg.raycastTarget = true;
            }
            else
            {
                _challengeLockLabel.text = LocalizationHelper.FormatString("Local_Tip_22", instanceData.unlockStage);
                var mImg = _challengeBtn.GetComponent<Image>();
                mImg.raycastTarget = false;
            }

            // The sweep button appears only for passed instances. It is usable only when the
            // player's level reaches rushStage; otherwise its lock shows rushStage.
            if (instanceData.isPass)
            {
                // 如果通关 显示扫荡按钮 
                _rushBtn.SetActive(true);
                var mImg = _rushBtn.GetComponent<Image>();
                mImg.raycastTarget = true;
                if (userLevel >= instanceData.rushStage)
                {
                    _rushLock.SetActive(false);
                    mImg.raycastTarget = true;
                }
                else
                {
                    _rushLock.SetActive(true);
                    _rushLockLabel.text = LocalizationHelper.FormatString("Local_Tip_22", instanceData.rushStage);
                    mImg.raycastTarget = false;
                }
            }

            // The thousands part of the id picks the title key, and the remainder is the number
            // inside it. For example, id 2015 gives chapter 2, key Local_CS_ZYY_21 and number 15.
            // Chapters outside 1 to 4 leave the title text unchanged.
            int chapter = instanceData.instanceId / 1000;
            if (chapter == 1)
            {
                _instanceTitle.text = LocalizationHelper.FormatString("Local_CS_ZYY_20", instanceData.instanceId - chapter * 1000);
            }
            else if (chapter == 2)
            {
                _instanceTitle.text = LocalizationHelper.FormatString("Local_CS_ZYY_21", instanceData.instanceId - chapter * 1000);
            }
            else if (chapter == 3)
            {
                _instanceTitle.text = LocalizationHelper.FormatString("Local_CS_ZYY_22", instanceData.instanceId - chapter * 1000);
            }
            else if (chapter == 4)
            {
                _instanceTitle.text = LocalizationHelper.FormatString("Local_CS_ZYY_69", instanceData.instanceId - chapter * 1000);
            }

            // All reward slots are hidden first, so a reused row does not keep rewards from the
            // row it drew before.
            for (int i = 0; i < _rewardItemList.Length; i++)
            {
                _rewardItemList[i].gameObject.SetActive(false);
            }
            List<CommonReward> rewardData = instanceData.rewardList;
            // Reward i goes into slot i, so the prefab needs at least as many slots as the row has
            // rewards.
            for (int i = 0; i < rewardData.Count; i++)
            {
                CommonRewardItemUI rewardUI = _rewardItemList[i];
                rewardUI.gameObject.SetActive(true);
                rewardUI.RefreshUI(rewardData[i]);
            }
        }
    }


    public class UIInstancePurchaseTipData
    {
        public int purchaseMax;
        public InstanceType instanceType;
        public int remainTimes;
    }
}
