/*
 * A popup showing the first-clear rewards for a tower floor. Open takes the floor id and the
 * reward list, then sets the title sprite and the localized description. The rewards fill item UIs
 * found under the reward panel: surplus items are hidden and extra ones are instantiated from a
 * prefab when there are too few.
 */
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UITowerFirstPassRewardPopupData:UIBaseData
    {
        public List<CommonReward> rewardList;
        public int floorId;
    }
    
    [UIWindow("TrainTowerWindow/TowerFirstPassRewardPopup", type: UIWindowType.Popup)]
    public class UITowerFirstPassRewardPopup : UIBaseWindow
    {
        private GameObject _closeBtn;
        public Transform _rewardPanel;
        public CommonRewardItemUI[] _rewardArray;

        public Text _des;

        public Image _titleImg;
        private UITowerFirstPassRewardPopupData _uiData;
        private string _commonRewardPath;

        protected override void Init()
        {
            base.Init();
            
            UIEventListener.Get(_closeBtn).OnClick = (go, eventData) =>
            {
                DQWindowManager.Instance.CloseWindow<UITowerFirstPassRewardPopup>();
            };
        }

        protected override void LoadContent()
        {

            _titleImg = UIUtil.FindComponent<Image>((transform), "bg/topIcon");
            _closeBtn = UIUtil.FindComponent<Transform>(transform, "confirmButton").gameObject;
            _rewardPanel = UIUtil.FindComponent<Transform>(transform, "bg/content/rewardList");
            _des = UIUtil.FindComponent<Text>(transform, "bg/des");
            // Asset path of the prefab instantiated when the panel has fewer reward items than
            // rewards.
            _commonRewardPath = "Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab";
        }


        private void RefreshUI()
        {
            _titleImg.sprite = MMSingleton<UISpriteManager>.Instance.GetLocalSpriteByPath("2.6_8");
            _des.text = LocalizationHelper.FormatString("Local_CS_ZYY_218",_uiData.floorId);
            SetRewardUI(_uiData.rewardList);
        }
        private void SetRewardUI(List<CommonReward> rewardListData)
        {
            // The item array is rebuilt from the panel's children on every refresh.
            _rewardArray = UIUtil.SetComponentsInChildren<CommonRewardItemUI>(_rewardPanel);
            
            if (_rewardArray.Length > rewardListData.Count)
            {
                // Items past the reward count are hidden so that stale rewards do not show.
                for (int i = rewardListData.Count; i < _rewardArray.Length; i++)
                {
                    _rewardArray[i].gameObject.SetActive(false);
                }
            }
            
            for (int i = 0; i < rewardListData.Count; i++)
            {
                if (i < _rewardArray.Length)
                {
                    _rewardArray[i].gameObject.SetActive(true);
                    _rewardArray[i].RefreshUI(rewardListData[i]);
                }
                else //item不够用了
                {
                    // The new object is parented to the reward panel; scale and local position are
                    // then reset to 1 and 0 so that it matches the existing items.
                    GameObject obj = MMSingleton<ObjectManager>.Instance.Instantiate(_commonRewardPath, _rewardPanel);
                    CommonRewardItemUI item = new CommonRewardItemUI();
                    item.SetTransform(obj);
                    item.RefreshUI(rewardListData[i]);
                    item.transform.localScale = new Vector3(1, 1, 1);
                    item.transform.localPosition = new Vector3(0, 0, 0);
                }
            }
        }
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData = baseData as UITowerFirstPassRewardPopupData;
            RefreshUI();
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(PopupTweenAnimationType.Scale);
        }
    }
}
