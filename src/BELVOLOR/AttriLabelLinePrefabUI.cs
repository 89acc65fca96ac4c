/*
 * Renders one attribute row of an equipment card, in one of two states. A locked row shows only a
 * label naming the star level needed. An unlocked row shows the attribute name and its base value.
 * The child widgets are looked up on the first InitLine call, so the row needs no separate setup
 * step.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class AttriLabelLinePrefabUI : DecorateMono
    {
        private Text AttriName;
        private Text AttriValue;
        private Text ExtraAttriValue;
        
        
        private GameObject _unlockPanel;

        private Text _lockLabel;

        /// <summary>
        /// When isUnlock is true, attri must be non-null because its Type is read. The star
        /// argument is used only for the locked text, and extraValue is written as "+N", so 15
        /// becomes "+15".
        /// </summary>
        public void InitLine(bool isUnlock, int star = 0, EquipDisplayAttri attri = null, int baseValue = 0, int extraValue = 0)
        {
            // The lookup runs again only while AttriName or AttriValue is still null, so later
            // calls reuse the cached references.
            if (AttriName == null || AttriValue == null)
            {
                AttriName = UIUtil.FindComponent<Text>(transform, "unlockPanel/attriName");
                AttriValue = UIUtil.FindComponent<Text>(transform, "unlockPanel/attriValue");
                ExtraAttriValue = UIUtil.FindComponent<Text>(transform, "unlockPanel/addAttriValue");
                _unlockPanel = UIUtil.FindComponent<Transform>(transform, "unlockPanel").gameObject;
                _lockLabel = UIUtil.FindComponent<Text>(transform, "lockLabel");
            }

            if (!isUnlock)
            {
                _unlockPanel.SetActive(false);
                _lockLabel.text = LocalizationHelper.FormatString("Local_CS_ZYY_153", star);
                _lockLabel.gameObject.SetActive(true);
            }
            else
            {
                _unlockPanel.SetActive(true);
                _lockLabel.gameObject.SetActive(false);
                AttriName.text = UITransUtil.GetAttriName(attri.Type);
                AttriValue.text = baseValue.ToString();
                // The bonus text is filled in below, but its label stays hidden here.
                ExtraAttriValue.gameObject.SetActive(false);
                ExtraAttriValue.text = $"+{extraValue}";
            }
        }
    }
}
