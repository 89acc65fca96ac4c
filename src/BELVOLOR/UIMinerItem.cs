/*
 * Holds the data and the row view for candidate miners in a looping scroll list. Each
 * UIMinerItemData is wrapped in a UIMinerItemLoopData, which gives the list a fixed row size.
 * UIMinerItem binds child components under a given transform in ReloadContent, attaches click
 * handlers that capture one row's data in InitButtonEvents, and fills the texts in Refresh.
 * Refresh chooses between the miner's own power and the employer's power based on isEmployed. The
 * handlers and the refresh use components found by ReloadContent, so it must run on a view before
 * the other two.
 */
using UnityEngine;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;
namespace BELVOLOR
{
    public class UIMinerItemData
    {
        public PersonalDisplayData userPD; //采矿者个人显示信息
        public string UserID;
        public string Name;
        public int Level;
        public int power;
        public bool isEmployed;//被雇佣状态
        public string employerName;
        public int employerPower;
        /// <summary>
        /// When isEmployed is true, the detail request sends this id instead of UserID.
        /// </summary>
        public string emplyerUserId;// 雇主
        public int mineId;
        /// <summary>
        /// Sent together with mineId when this miner is selected from the fight button.
        /// </summary>
        public int index;
    }

    public class UIMinerItemLoopData : LoopScrollBaseData
    {
        public UIMinerItemData minerData;

        public UIMinerItemLoopData(UIMinerItemData itemData)
        {
            this.minerData = itemData;
        }

        public override float GetSize()
        {
            // Every row reports the same size of 144, whatever its content.
            return 144;
        }
    }

    //候选采矿者
    public class UIMinerItem : LoopMonoBase
    {
        private Image _icon;
        private Image _frame;
        private Text _name;
        private Text _level;
        private Text _employerName;
        private GameObject _employerEmpty;
        private Text _power;
        private GameObject _fightBtn;
        private Text _btnText;//前往雇佣/前往采矿
        public static UIMinerItem Instance = new UIMinerItem();

        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            // The closures capture this row's data. Since OnClick is assigned rather than added
            // to, rebinding a reused view replaces the old handlers.
            UIMinerItemData itemData = (data[index] as UIMinerItemLoopData).minerData;
            UIEventListener.Get(_icon.gameObject).OnClick = (go, eventdata) =>
                {
                    MMLogger.Log("展示详情页面");
                    //打开详情界面 发送详情请求
                    CS2GSHandler_Mine.ReqMinerDetail(itemData.isEmployed? itemData.emplyerUserId :itemData.UserID);//如果是已雇佣就发送雇主ID
                };

            UIEventListener.Get(_fightBtn).OnClick = (go, eventdata) =>
                {
                    CS2GSHandler_Mine.ReqSelectAMiner(itemData.index, itemData.mineId);//下表索引+矿洞ID
                };
        }

        public override void ReloadContent(Transform trans)
        {
            _icon = UIUtil.FindComponent<Image>(trans, "minerIcon/iconMask/icon");
            _frame = UIUtil.FindComponent<Image>(trans, "minerIcon/icon_frame");
            _name = UIUtil.FindComponent<Text>(trans, "name");
            _level = UIUtil.FindComponent<Text>(trans, "level");
            _employerName = UIUtil.FindComponent<Text>(trans, "employerName");
            _employerEmpty = UIUtil.FindComponent<Transform>(trans, "employerEmpty").gameObject;
            _power = UIUtil.FindComponent<Text>(trans, "power");
            _fightBtn = UIUtil.FindComponent<Transform>(trans, "fightButton").gameObject;
            _btnText = UIUtil.FindComponent<Text>(trans, "fightButton/buttonText");
        }

        public override void Refresh(LoopScrollBaseData data)
        {
            UIMinerItemData itemData = (data as UIMinerItemLoopData).minerData;
            _icon.sprite = UIUtil.GetHeadIconSprite(itemData.userPD.HeadIconId);
            _frame.sprite = UIUtil.GetHeroHeadFrameSprite(itemData.userPD.HeadFrameId);
            _name.text = itemData.Name;
            _level.text = LocalizationHelper.FormatString("Local_CS_ZYY_1", itemData.Level);
            // Assigned in both states, so an unemployed miner shows whatever employerName holds.
            _employerName.text = itemData.employerName;
            // When employed, the employer-empty marker is hidden, the power shows employerPower,
            // and the button uses key 212. Otherwise the marker is shown, the miner's own power is
            // used, and the button uses key 213.
            if (itemData.isEmployed)
            {
                _employerEmpty.SetActive(false);
                _power.text = LocalizationHelper.FormatString("Local_CS_ZYY_208", itemData.employerPower);
                _btnText.text = LocalizationHelper.FormatString("Local_CS_ZYY_212");
            }
            else
            {
                _employerEmpty.SetActive(true);
                _power.text = LocalizationHelper.FormatString("Local_CS_ZYY_208", itemData.power);
                _btnText.text = LocalizationHelper.FormatString("Local_CS_ZYY_213");
            }
                
        }
    }
}
