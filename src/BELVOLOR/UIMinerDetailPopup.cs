/*
 * Shows a user's details, power and hero line-up in a popup that closes when its mask is clicked.
 * Open takes a UIMinerDetailPopupData, the same type the employer popup uses, and fills the user
 * item, power label and hero slots from employerInfo. LoadContent must run before Init, because
 * Init reads the hero panel and mask that LoadContent finds.
 */
using UnityEngine;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;
namespace BELVOLOR
{
    public class UIMinerDetailPopupData : UIBaseData
    {
        public MineUserSimpleInfo employerInfo;
        public int timesRemain;
        public int purchaseTimes;
        public int baseTimes;
    }
    //雇主详情界面
    [UIWindow("MinerWindow/MinerDetailPopup", UIWindowType.Popup)]
    public class UIMinerDetailPopup : UIBaseWindow
    {

        private GameObject _mask;

        private Text _power;
        private UIMineUserSimpleItem _baseDataItem;
        private Transform _heroListPanel;
        private FightPositionHeroItemPrefabUI[] _heroList;

        private UIMinerDetailPopupData _uiData;

        protected override void Init()
        {
            base.Init();

            _heroList = UIUtil.SetComponentsInChildren<FightPositionHeroItemPrefabUI>(_heroListPanel);

            UIEventListener.Get(_mask).OnClick = (go, eventdata) =>
            {
                DQWindowManager.Instance.CloseWindow<UIMinerDetailPopup>();
            };
        }

        protected override void LoadContent()
        {
            _mask = UIUtil.FindComponent<Transform>(transform, "mask").gameObject;

            _baseDataItem = UIUtil.SetComponent<UIMineUserSimpleItem>(transform, "Bg/content/userItem");
            _power = UIUtil.FindComponent<Text>(transform, "Bg/content/power/value");

            _heroListPanel = UIUtil.FindComponent<Transform>(transform, "Bg/content/heroList");
        }

        private void RefreshUI()
        {
            _baseDataItem.RefreshUI(_uiData.employerInfo);
            _power.text = LocalizationHelper.FormatString("Local_CS_ZYY_208", _uiData.employerInfo.TotalPower);
            for (int i = 0; i < _heroList.Length; i++)
            {
                // A zero id is an empty slot, drawn with no hero and level 0. The loop runs over
                // the slots, so the id and level arrays need at least that many entries.
                if (_uiData.employerInfo.HeroIDArray[i]==0)
                {
                    _heroList[i].RefreshUI(null, 0);
                }
                else
                {
                    _heroList[i].RefreshUI(HeroManager.Instance.GetTemplateHeroInfo(_uiData.employerInfo.HeroIDArray[i]), _uiData.employerInfo.HeroLevelArray[i]);
                }
            }
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // The as-cast gives null for any other data type, and RefreshUI then dereferences it.
            _uiData = baseData as UIMinerDetailPopupData;
            RefreshUI();
        }
    }
}
