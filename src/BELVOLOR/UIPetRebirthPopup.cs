/*
 * Rebirth confirmation popup: UIPetRebirthPopupData carries the pet, a cost and a reward list, and
 * Open stores it and calls RefreshUI. RefreshUI shows the diamond balance, the pet tile, the cost
 * and one reward tile per reward, reusing tiles kept in _rewardList across opens. The confirm
 * button sends a rebirth request for the pet's template BaseId; the close button only closes the
 * popup.
 */
using MMLib.UI;
using MMLib;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;
using System.Collections.Generic;

namespace BELVOLOR
{
    public class UIPetRebirthPopupData : UIBaseData
    {
        public PetInfo petInfo;
        public int rebirthCost;
        /// <summary>
        /// Starts empty, so RefreshUI shows no reward tiles when none are added.
        /// </summary>
        public List<CommonReward> rewardList = new List<CommonReward>();
    }

    [UIWindow("PetWindow/PetRebirthPopup", UIWindowType.Popup, 0)]
    public class UIPetRebirthPopup : UIBaseWindow
    {
        GameObject _closeBtn;
        GameObject _rebirthBtn;
        Text _rebirthCost;
        Text _itemRemainLabel;
        UIPetItem _petNow;
        Transform _rebirthRewardPanel;
        /// <summary>
        /// Pool of reward tiles kept by this popup; it only grows, and tiles that are not needed
        /// are hidden rather than destroyed.
        /// </summary>
        private List<CommonRewardItemUI> _rewardList = new List<CommonRewardItemUI>();

        UIPetRebirthPopupData _uiData;

        /// <summary>
        /// The handlers use fields filled by LoadContent and the data stored by Open.
        /// </summary>
        protected override void Init()
        {
            base.Init();
            
            UIEventListener.Get(_closeBtn).OnClick = (a, b) =>
            {
                DQWindowManager.Instance.CloseWindow<UIPetRebirthPopup>();
            };

            UIEventListener.Get(_rebirthBtn).OnClick = (a, b) =>
            {
                CS2GSHandler_Pet.ReqPetRebirth(_uiData.petInfo.Template.BaseId, 2);
            };
        }

        protected override void LoadContent()
        {
            _closeBtn = UIUtil.FindComponent<Transform>(transform, "Bg/closeButton").gameObject;
            _rebirthBtn = UIUtil.FindComponent<Transform>(transform, "Bg/comfirmButton").gameObject;
            _rebirthCost = UIUtil.FindComponent<Text>(transform, "Bg/comfirmButton/costShow/value");
            _itemRemainLabel = UIUtil.FindComponent<Text>(transform, "Bg/costRemain/value");
            _petNow = UIUtil.SetComponent<UIPetItem>(transform, "Bg/content/petNow");
            _rebirthRewardPanel = UIUtil.FindComponent<Transform>(transform, "Bg/content/rewardList");
        }

        void RefreshUI()
        {
            _itemRemainLabel.text = User.Me.Diamond.ToString();
            PetInfo petInfo = _uiData.petInfo;
            _petNow.RefreshUI(petInfo);
            _rebirthCost.text = _uiData.rebirthCost.ToString();
            // Hides every pooled tile first, so tiles left over from a longer earlier list do not
            // stay visible.
            foreach(var item in _rewardList)
            {
                item.gameObject.SetActive(false);
            }
            // Reuses pooled tiles first and instantiates only the shortfall: with 3 pooled and 5
            // rewards, 3 are reused and 2 are created; with 2 rewards, 2 show and the third stays
            // hidden.
            for(int i = 0; i < _uiData.rewardList.Count; i++)
            {
                if (i < _rewardList.Count)
                {
                    _rewardList[i].gameObject.SetActive(true);
                    _rewardList[i].RefreshUI(_uiData.rewardList[i]);
                }
                else
                {
                    GameObject obj = MMSingleton<ObjectManager>.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab", _rebirthRewardPanel, 300);
                    CommonRewardItemUI rewardUI = new CommonRewardItemUI();
                    rewardUI.SetTransform(obj);
                    rewardUI.RefreshUI(_uiData.rewardList[i]);

                    // Position and scale are reset after instantiating under the panel, so the new
                    // tile sits at the panel's origin at unit scale.
                    rewardUI.transform.localPosition = new Vector3(0, 0, 0);
                    rewardUI.transform.localScale = new Vector3(1, 1, 1);
                    _rewardList.Add(rewardUI);
                }
                    
            }
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData = baseData as UIPetRebirthPopupData;
            RefreshUI();
        }
    }
}
