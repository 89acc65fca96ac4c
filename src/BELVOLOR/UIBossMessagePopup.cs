/*
 * Shows a popup with a team power value, up to five boss slots and one halo icon, filled from the
 * UIBossMessagePopupData passed to Open. LoadContent finds the child objects by path, Init fills
 * the slot array and hooks the close and halo clicks, and Open stores the data, calls RefreshUI
 * and plays the opening tween. The halo click handler reads whatever data the latest Open stored.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    [UIWindow("BossMessagePopup/BossMessagePopup", UIWindowType.Popup)]
    public class UIBossMessagePopup : UIBaseWindow
    {
        private Text _teamPower;
        private Transform _heroPosition1;
        private Transform _heroPosition2;
        private Transform _heroPosition3;
        private Transform _heroPosition4;
        private Transform _heroPosition5;
        private Image _haloIcon;
        /// <summary>
        /// Fixed at five entries; RefreshUI shows or hides each one by index and fills it through
        /// the _herosCpt entry at the same index.
        /// </summary>
        private Transform[] _posButtonArray = new Transform[5];
        private GameObject _closeBtn;
        private Transform _herosPanel;
        private FightPositionHeroItemPrefabUI[] _herosCpt;
        /// <summary>
        /// Set on each Open; RefreshUI and the halo click handler both read it, so neither works
        /// before the first Open.
        /// </summary>
        private UIBossMessagePopupData _bossWindowData;

        protected override void Init()
        {
            base.Init();
            // Copies the references found by LoadContent, so LoadContent must have run before Init
            // or every slot here stays null.
            _posButtonArray[0] = _heroPosition1;
            _posButtonArray[1] = _heroPosition2;
            _posButtonArray[2] = _heroPosition3;
            _posButtonArray[3] = _heroPosition4;
            _posButtonArray[4] = _heroPosition5;

            // RefreshUI treats these components as ordered like the slots, using _herosCpt[i] for
            // slot i.
            _herosCpt = _herosPanel.SetComponentsInChildren<FightPositionHeroItemPrefabUI>();

            UIEventListener.Get(_closeBtn).OnClick = delegate (GameObject a, PointerEventData b)
            {
                DQWindowManager.Instance.CloseWindow<UIBossMessagePopup>();
            };

            UIEventListener.Get(_haloIcon.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                UITipWindowData data = new UITipWindowData();
                data.tipType = TipType.HALOTIP;
                data.isSetPos = true;
                data.btnPos = _haloIcon.transform.position;
                // Offset from the icon's world position where the tip window is placed, since
                // isSetPos is set.
                data.posDelt = new Vector3(-0.5f, -1.25f, 0);
                var _info = _bossWindowData.haloInfo;
                // Only the first halo entry is passed to the tip.
                data.haloInfo = _info[0];

                DQWindowManager.Instance.OpenWindow<UITipWindow>(data);
            };

        }

        protected override void LoadContent()
        {
            _teamPower = transform.FindComponent<Text>("bg/content/teamPower/powerValue");
            _heroPosition1 = transform.FindComponent<Transform>("bg/content/herosPanel/FrontAddHeroButton1/heroItem");
            _heroPosition2 = transform.FindComponent<Transform>("bg/content/herosPanel/FrontAddHeroButton2/heroItem");
            _heroPosition3 = transform.FindComponent<Transform>("bg/content/herosPanel/BackAddHeroButton3/heroItem");
            _heroPosition4 = transform.FindComponent<Transform>("bg/content/herosPanel/BackAddHeroButton4/heroItem");
            _heroPosition5 = transform.FindComponent<Transform>("bg/content/herosPanel/BackAddHeroButton5/heroItem");
            _herosPanel = transform.FindComponent<Transform>("bg/content/herosPanel");

            _haloIcon = transform.FindComponent<Image>("bg/content/halosPanel/haloItemPrefab");
            _closeBtn = transform.FindComponent<Transform>("bg/closeButton").gameObject;

        }

        private void RefreshUI()
        {
            _teamPower.text = _bossWindowData.teamPower.ToString();
            var _bossInfo = _bossWindowData.bossArray;

            // For example, with three bosses, slots 0 to 2 are shown and filled, and slots 3 and 4
            // are hidden.
            for (int i = 0; i < _posButtonArray.Length; i++)
            {
                if (i < _bossInfo.Length)
                {
                    _posButtonArray[i].gameObject.SetActive(true);
                    _herosCpt[i].RefreshBossInfoUI(_bossInfo[i]);
                }
                else
                {
                    _posButtonArray[i].gameObject.SetActive(false);
                }
            }

            // The icon is shown whenever halo data exists, whatever its length.
            if (_bossWindowData.haloInfo != null)
            {
                _haloIcon.gameObject.SetActive(true);
                _haloIcon.sprite = null;
            }
            else
                _haloIcon.gameObject.SetActive(false);
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);

            // Stored before RefreshUI because RefreshUI and later halo clicks read it from this
            // field.
            _bossWindowData = baseData as UIBossMessagePopupData;
            RefreshUI();

            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, null);
        }
    }
}
