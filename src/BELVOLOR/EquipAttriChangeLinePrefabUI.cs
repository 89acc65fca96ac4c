/*
 * Shows one row of an equipment attribute change. The row is either an unlocked part with the
 * attribute name, the current value and the next value, or a locked part with a star requirement.
 * Each RefreshUI overload looks up the child elements on its first call. It then shows one of the
 * two parts, hides the other and fills the labels of the visible part. Children are found by path
 * under this transform, so the prefab needs "unlockPart" and "lockPart" hierarchies with those
 * child names.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class EquipAttriChangeLinePrefabUI : DecorateMono
    {
        //UIreferences
        private Transform unlockPart;
        private Transform lockPart;

        private Text unlockDemandLabel;
        private Transform unlockDes;

        private Text attriName;
        private Text currentLabel;
        private Text nextLabel;

        /// <summary>
        /// Set after the first LoadContent, so every RefreshUI overload can be called first without
        /// a separate setup call.
        /// </summary>
        private bool _isInit;

        private void Init()
        {
            LoadContent();

            _isInit = true;
        }

        private void LoadContent()
        {
            unlockPart = UIUtil.FindComponent<Transform>(transform, "unlockPart");
            lockPart = UIUtil.FindComponent<Transform>(transform, "lockPart");
            unlockDemandLabel = UIUtil.FindComponent<Text>(transform, "lockPart/unlockLabel");
            unlockDes = UIUtil.FindComponent<Transform>(transform, "lockPart/static");

            attriName = UIUtil.FindComponent<Text>(transform, "unlockPart/attriName");
            currentLabel = UIUtil.FindComponent<Text>(transform, "unlockPart/oldValue");
            nextLabel = UIUtil.FindComponent<Text>(transform, "unlockPart/newValue");
        }

        public void RefreshUI(AttriType type, int oldValue, int newValue)
        {
            if (!_isInit) Init();

            unlockPart.gameObject.SetActive(true);
            lockPart.gameObject.SetActive(false);

            attriName.text = UITransUtil.GetAttriName(type);
            currentLabel.text = oldValue.ToString();
            nextLabel.text = newValue.ToString();
        }

        /// <summary>
        /// attriName is not written here, so the row keeps whatever name an earlier call left.
        /// </summary>
        public void RefreshUI(int oldValue, int newValue)
        {
            if (!_isInit) Init();

            unlockPart.gameObject.SetActive(true);
            lockPart.gameObject.SetActive(false);

            currentLabel.text = oldValue.ToString();
            nextLabel.text = newValue.ToString();
        }

        /// <summary>
        /// The lock part is shown no matter what isUnlock is; the flag only toggles the static
        /// description inside it.
        /// </summary>
        public void RefreshUI(int needStar, bool isUnlock)
        {
            if (!_isInit) Init();

            unlockPart.gameObject.SetActive(false);
            lockPart.gameObject.SetActive(true);

            unlockDemandLabel.text = LocalizationHelper.FormatString("Local_CS_JG_163", needStar);
            unlockDes.gameObject.SetActive(isUnlock);
        }

        /// <summary>
        /// Used when there is no current value, so the current label gets localized text instead of
        /// a number.
        /// </summary>
        public void RefreshUI(AttriType type, int newValue)
        {
            if (!_isInit) Init();

            unlockPart.gameObject.SetActive(true);
            lockPart.gameObject.SetActive(false);

            attriName.text = UITransUtil.GetAttriName(type);
            currentLabel.text = LocalizationHelper.FormatString("Local_CS_JG_164");
            nextLabel.text = newValue.ToString();
        }
    }
}
