/*
 * Drives one castle module button: on the first refresh it finds its child objects and hooks the
 * icon click, then each refresh locks or unlocks the button by comparing the player's current
 * stage with the stage that unlocks the given module. A click casts a UICastleGoToPageEventArgs
 * carrying the current module type through the message system.
 */
using UnityEngine;
using MMLib;
using BELVOLOR;
using UnityEngine.UI;
using MMLib.UI;
using UnityEngine.EventSystems;

namespace BELVOLOR
{
    public class UICastleButtonItem : DecorateMono
    {
        private GameObject _lockPanel;
        private Text _lockLabel;
        private Image _icon;
        private ModuleUnlockType _moduleType;
        /// <summary>
        /// Guards the lazy setup so the lookups and click handler run once, on the first
        /// RefreshButtonUI.
        /// </summary>
        private bool _isInit = false;

        void Init()
        {
            LoadContent();

            UIEventListener.Get(_icon.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                // Reads _moduleType at click time, so it sends the module of the latest refresh.
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new UICastleGoToPageEventArgs(33, _moduleType));
            };

            _isInit = true;
        }

        void LoadContent()
        {
            _icon = transform.FindComponent<Image>("icon");
            _lockPanel = transform.FindComponent<Transform>("lockPanel").gameObject;
            _lockLabel = _lockPanel.transform.FindComponent<Text>("bg/Text");
        }

        public void RefreshButtonUI(ModuleUnlockType moduleType)
        {
            if (!_isInit)
                Init();

            _moduleType = moduleType;
            var unlockId = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId(_moduleType);
            // E.g. unlock stage 105: at stage 104 the lock panel shows that stage's name and the
            // icon ignores raycasts; at 105 or later it is unlocked.
            if (User.Me.CurStageId >= unlockId)
            {
                _lockPanel.SetActive(false);
                _icon.raycastTarget = true;
            }
            else
            {
                _lockPanel.SetActive(true);
                _lockLabel.text = LocalizationHelper.FormatString("Local_CS_ZYY_28", HUSingleton<StageManager>.Instance.GetStageInfoById(unlockId).LocalName);
                _icon.raycastTarget = false;
            }

            // Runs after the stage check, so bit 2 of the extra value unlocks ModuleUnlockType.许愿池
            // even below its unlock stage.
            if (moduleType == ModuleUnlockType.许愿池 && User.Me.UserPbExtraValue.ContainsBit(2))
            {
                _lockPanel.SetActive(false);
                _icon.raycastTarget = true;
            }
        }
    }
}
