/*
 * Win panel shown inside the result popup. On the first RefreshWinPopupUI it finds its widgets,
 * creates a particle effect under its bg and wires the next button. Each refresh plays the effect,
 * writes the level and exp bar, and fills at most four reward slots. The next button either
 * requests tower page data right away or sends a battle event and defers the request until the
 * scene switch closes. It then closes the result window, and opens a first-pass reward popup if
 * the blackboard holds one.
 */
using System.Collections.Generic;
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;


namespace BELVOLOR
{
    public class UITowerWinPopup : DecorateMono
    {
        private Text _userLevel;
        private Slider _userExpSlider;
        private Text _userExpValue;
        private Transform _winRewards;
        private GameObject _nextBattleBtn;
        private GameObject _effectPrefab;
        private ParticlePlayer _effect;
        private Transform _bg;
        private string _commonRewardPath;
        private bool _isInit;

        private UITowerResultPopupData _winData;
        void Init()
        {
            LoadContent();
            // The effect is instantiated only when none exists yet, parented to bg so it renders
            // within the panel.
            if (_effectPrefab == null)
            {
                _effectPrefab = MMSingleton<ObjectManager>.Instance.InstantiateWithoutCache("Assets/PeltaZa_Resources/Projects/GameFxs/prefabs/Common/UI_CHOUJIANG.prefab",
                    _bg);
            }

            _effect = _effectPrefab.GetComponent<ParticlePlayer>();
            _commonRewardPath = "Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab";
            
            UIEventListener.Get(_nextBattleBtn).OnClick = delegate (GameObject target, UnityEngine.EventSystems.PointerEventData eventData)
            {
                // With TowerFastFight on, page data is requested at once; otherwise event 27 is
                // cast on "UI2Battle" and the same request runs in the scene switch's close
                // callback.
                if (User.Me.LocalConfig.TowerFastFight)
                {
                   CS2GSHandler.ReqTrainTowerPageData();
                }
                else
                {
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(27, "UI2Battle");
                    DQWindowManager.Instance.SceneSwitch.SetOnClose(() =>
                    {
                        CS2GSHandler.ReqTrainTowerPageData();
                    });
                }

                DQWindowManager.Instance.CloseWindow<UITowerResultPopup>();

                // The first-pass reward is consumed: the blackboard entry is set to null before
                // the popup opens, so a later click does not show it again. The floor id comes
                // from "TowerWinFloor".
                List<CommonReward> firstPassRewardList = GS2CSHandler.BlackBoard.GetInfo<List<CommonReward>>("towerFirstPassReward");
                if (firstPassRewardList != null)
                {
                    GS2CSHandler.BlackBoard.WriteInfo("towerFirstPassReward", null);
                    
                    UITowerFirstPassRewardPopupData firstPassRewardPopupData = new UITowerFirstPassRewardPopupData();
                    firstPassRewardPopupData.floorId = GS2CSHandler.BlackBoard.GetInt("TowerWinFloor");
                    firstPassRewardPopupData.rewardList = firstPassRewardList;
                    DQWindowManager.Instance.OpenWindow<UITowerFirstPassRewardPopup>(firstPassRewardPopupData);

                }
            };
            
            _isInit = true;
        }

        public void ReleaseResources()
        {
          
        }

        private void LoadContent()
        {
            _userLevel = UIUtil.FindComponent<Text>(transform, "mainPart/level");
            _userExpSlider = UIUtil.FindComponent<Slider>(transform, "mainPart/ExpSlider");
            _userExpValue = UIUtil.FindComponent<Text>(transform, "mainPart/ExpSlider/ExpValue");
            _winRewards = UIUtil.FindComponent<Transform>(transform, "mainPart/rewards");
            _nextBattleBtn = UIUtil.FindComponent<Transform>(transform, "NextButton").gameObject;
            _bg = UIUtil.FindComponent<Transform>(transform, "bg");
        }

        public void RefreshWinPopupUI(UITowerResultPopupData data)
        {
            if(!_isInit) Init();

            _effect.Play();
            _winData = data;
            int userLevel = _winData.userLevel;
            _userLevel.text = LocalizationHelper.FormatString("Local_CS_ZYY_1",userLevel);

            double userExp = _winData.userExp;
            // The maximum exp comes from the player's current User.Me.Level, not from the level in
            // the data. Example: exp 300 with 1200 needed gives "300/1200 " and a slider value of
            // 0.25.
            double userMaxExp = HUSingleton<CommonConfig>.Instance.GetExpNeed(User.Me.Level);
            _userExpValue.text = $"{userExp}/{userMaxExp} ";
            _userExpSlider.value = (float) ((userExp/userMaxExp) * 1f);
            
            SetRewards(_winData.rewardList);
        }

        private void SetRewards(List<CommonReward> validCommonReward)
        {
            List<CommonReward> rewardList = new List<CommonReward>();
            // More than four rewards are cut to the first four; with four or fewer, the caller's
            // list instance is used as is.
            if (validCommonReward.Count > 4)
            {
                rewardList.Add(validCommonReward[0]);
                rewardList.Add(validCommonReward[1]);
                rewardList.Add(validCommonReward[2]);
                rewardList.Add(validCommonReward[3]);
            }
            else
            {
                rewardList = validCommonReward;
            }
            CommonRewardItemUI[] commonRewardItemUi = UIUtil.SetComponentsInChildren<CommonRewardItemUI>(_winRewards);

            // Every existing slot is hidden first and only the first rewardList.Count slots are
            // shown again. Example: three slots with two rewards show slots 0 and 1 and leave slot
            // 2 hidden.
            for (int i = 0; i < commonRewardItemUi.Length; i++)
            {
                commonRewardItemUi[i].gameObject.SetActive(false);
            }

            for (int i = 0; i < rewardList.Count; i++)
            {
                if (i < commonRewardItemUi.Length)
                {
                    commonRewardItemUi[i].gameObject.SetActive(true);
                    commonRewardItemUi[i].RefreshUI(rewardList[i]);
                }
                else
                {
                    var _item = MMSingleton<ObjectManager>.Instance.Instantiate(_commonRewardPath, _winRewards);
                    CommonRewardItemUI commonRewardItemUI = new CommonRewardItemUI();
                    commonRewardItemUI.SetTransform(_item);
                    commonRewardItemUI.RefreshUI(rewardList[i]);
                    commonRewardItemUI.transform.localScale = new Vector3(1, 1, 1);
                    commonRewardItemUI.transform.localPosition = new Vector3(0, 0, 0);
                }
            }
        }
    }
}
