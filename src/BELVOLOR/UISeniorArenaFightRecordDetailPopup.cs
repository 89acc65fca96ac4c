/*
 * Popup showing the detail of one three-game senior arena fight. Open takes the popup data,
 * recomputes both sides' total power from the per-game columns, and calls RefreshUI. RefreshUI
 * fills both players' badges, head icons, names, totals and series score, and hands each of the
 * first three fight entries to its own column component. Clicking the mask closes the window.
 * OpenWithCachedData only reactivates the window, and only when an earlier Open has stored data. A
 * listener for Fortress_L2U messages is added and removed through the window's listener hooks.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
namespace BELVOLOR
{
    [UIWindow("SeniorArenaWindow/SeniorArenaFightRecordDetailPopup", UIWindowType.Popup)]
    public class UISeniorArenaFightRecordDetailPopup : UIBaseWindow
    {
        private SeniorArenaFightRecordDetailPopupdata _windowData;

        private Text _myTotalPower;

        private Text _myName;

        private Text _eTotalPower;

        private Text _eName;

        private Text _score;

        private SeniorArenaFightRecordDetailColumn _game1;

        private SeniorArenaFightRecordDetailColumn _game2;

        private SeniorArenaFightRecordDetailColumn _game3;

        private UnityEngine.Transform _mypd;

        private Image _mypbIcon;

        private Image _mypbIconLevel;

        private Image _myHeadIcon;

        private Image _myHeadFrame;

        private UnityEngine.Transform _epd;

        private Image _epbIcon;

        private Image _epbIconLevel;

        private Image _eHeadIcon;

        private Image _eHeadFrame;

        private UnityEngine.GameObject mask;

        protected override void Init()
        {
            base.Init();
            // mask is assigned in LoadContent, which must have run before Init.
            UIEventListener.Get(mask.gameObject).OnClick = delegate
            {
                DQWindowManager.Instance.CloseWindow<UISeniorArenaFightRecordDetailPopup>();
            };
        }

        protected override void LoadContent()
        {
            _myTotalPower = UIUtil.FindComponent<Text>(transform, "topPart/myInfo/myTotalPower");
            _myName = UIUtil.FindComponent<Text>(transform, "topPart/myInfo/myName");
            _eTotalPower = UIUtil.FindComponent<Text>(transform, "topPart/eInfo/eTotalPower");
            _eName = UIUtil.FindComponent<Text>(transform, "topPart/eInfo/eName");
            _score = UIUtil.FindComponent<Text>(transform, "topPart/score");
            _game1 = UIUtil.SetComponent<SeniorArenaFightRecordDetailColumn>(transform, "game1");
            _game2 = UIUtil.SetComponent<SeniorArenaFightRecordDetailColumn>(transform, "game2");
            _game3 = UIUtil.SetComponent<SeniorArenaFightRecordDetailColumn>(transform, "game3");
            _mypd = UIUtil.FindComponent<UnityEngine.Transform>(transform, "topPart/myInfo/mypd");
            _mypbIcon = UIUtil.FindComponent<Image>(transform, "topPart/myInfo/mypd/pbIcon");
            _mypbIconLevel = UIUtil.FindComponent<Image>(transform, "topPart/myInfo/mypd/pbIcon/iconLevel");
            _myHeadIcon = UIUtil.FindComponent<Image>(transform, "topPart/myInfo/mypd/iconMask/headIcon");
            _myHeadFrame = UIUtil.FindComponent<Image>(transform, "topPart/myInfo/mypd/frame");
            _epd = UIUtil.FindComponent<UnityEngine.Transform>(transform, "topPart/eInfo/epd");
            _epbIcon = UIUtil.FindComponent<Image>(transform, "topPart/eInfo/epd/pbIcon");
            _epbIconLevel = UIUtil.FindComponent<Image>(transform, "topPart/eInfo/epd/pbIcon/iconLevel");
            _eHeadIcon = UIUtil.FindComponent<Image>(transform, "topPart/eInfo/epd/iconMask/headIcon");
            _eHeadFrame = UIUtil.FindComponent<Image>(transform, "topPart/eInfo/epd/frame");
            mask = UIUtil.FindComponent<UnityEngine.Transform>(transform, "mask").gameObject;
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _windowData = (baseData as SeniorArenaFightRecordDetailPopupdata);
            // Totals are reset before summing, so reopening with the same data object does not add
            // onto the earlier totals. For example, my powers of 100, 200 and 300 across the games
            // give MyTotalPower 600.
            _windowData.EnemyTotalPower = 0;
            _windowData.MyTotalPower = 0;
            for (int i = 0; i < _windowData.fightDatas.Count; i++)
            {
                _windowData.EnemyTotalPower += _windowData.fightDatas[i].EnemyPower;
                _windowData.MyTotalPower += _windowData.fightDatas[i].MyPower;
            }
            RefreshUI();
        }

        /// <summary>
        /// Shows the window again with whatever it last displayed, without refreshing. Before any
        /// Open, _windowData is null and nothing happens.
        /// </summary>
        public void OpenWithCachedData()
        {
            if (_windowData != null)
            {
                WindowGO.SetActive(value: true);
            }
        }

        private void RefreshUI()
        {
            // A badge id of zero or less hides the badge. Otherwise both the badge and its level
            // sprite are taken from the display data.
            if (_windowData.MyPDData.PrivilegeBadgeId <= 0)
            {
                _mypbIcon.gameObject.SetActive(value: false);
            }
            else
            {
                _mypbIcon.gameObject.SetActive(value: true);
                _mypbIcon.sprite = UIUtil.GetPbIconByDisplayData(_windowData.MyPDData);
                _mypbIconLevel.sprite = UIUtil.GetPbIconLevelByDisplayData(_windowData.MyPDData);
            }
            _myHeadIcon.sprite = UIUtil.GetHeadIconSprite(_windowData.MyPDData.HeadIconId);
            _myHeadFrame.sprite = UIUtil.GetHeroHeadFrameSprite(_windowData.MyPDData.HeadFrameId);
            if (_windowData.EnemyPDData.PrivilegeBadgeId <= 0)
            {
                _epbIcon.gameObject.SetActive(value: false);
            }
            else
            {
                _epbIcon.gameObject.SetActive(value: true);
                _epbIcon.sprite = UIUtil.GetPbIconByDisplayData(_windowData.EnemyPDData);
                _epbIconLevel.sprite = UIUtil.GetPbIconLevelByDisplayData(_windowData.EnemyPDData);
            }
            _eHeadIcon.sprite = UIUtil.GetHeadIconSprite(_windowData.EnemyPDData.HeadIconId);
            _eHeadFrame.sprite = UIUtil.GetHeroHeadFrameSprite(_windowData.EnemyPDData.HeadFrameId);
            // Series score against three games; for example, MyWinCount 1 gives '1 : 2'.
            _score.text = $"{_windowData.MyWinCount} : {3 - _windowData.MyWinCount}";
            _myName.text = _windowData.MyName;
            _eName.text = _windowData.EnemyName;
            _myTotalPower.text = LocalizationHelper.FormatString("Local_CS_JG_127", _windowData.MyTotalPower);
            _eTotalPower.text = LocalizationHelper.FormatString("Local_CS_JG_127", _windowData.EnemyTotalPower);
            // fightDatas needs at least three entries, one per column, or indexing throws. Entries
            // past the third are not shown.
            _game1.RefreshUI(_windowData.fightDatas[0]);
            _game2.RefreshUI(_windowData.fightDatas[1]);
            _game3.RefreshUI(_windowData.fightDatas[2]);
        }

        /// <summary>
        /// RemoveEventListener must remove this same handler under the same key, so the handler
        /// stops being called once the window's listeners are removed.
        /// </summary>
        protected override void InitEventListener()
        {
            MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.AddListener(HandleFortressL2UMessage, "Fortress_L2U");
        }

        protected override void RemoveEventListener()
        {
            MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.RemoveListener(HandleFortressL2UMessage, "Fortress_L2U");
        }

        private void HandleFortressL2UMessage(object sender, MMMessageEventArgs e)
        {
            switch (e.MsgId)
            {
            }
        }
    }
}
