/*
 * Fills one row that shows an attribute's name with its old and new values. The child Text labels
 * are looked up lazily on the first refresh call, so either refresh method can be the first call
 * made on the row.
 */
using UnityEngine;
using MMLib.UI;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class AttriChangeItemPrefabUI : DecorateMono
    {
        private Text attriLabel;
        private Text oldValueLabel;
        private Text newValueLabel;

        /// <summary>
        /// Set once the three labels have been looked up. It guards both refresh methods so the
        /// child lookups happen only on first use.
        /// </summary>
        private bool _isInit;

        private void Init()
        {
            this.LoadContent();
            _isInit = true;
        }

        private void LoadContent()
        {
            this.attriLabel = UIUtil.FindComponent<Text>(this.transform, "attriName");
            this.oldValueLabel = UIUtil.FindComponent<Text>(this.transform, "oldValue");
            this.newValueLabel = UIUtil.FindComponent<Text>(this.transform, "newValue");
        }

        public void RefreshUI(AttriType type, int oldValue, int newValue)
        {
            if (!_isInit)
            {
                Init();
            }

            this.attriLabel.text = UITransUtil.GetAttriName(type);
            this.oldValueLabel.text = oldValue.ToString();
            this.newValueLabel.text = newValue.ToString();
        }

        /// <summary>
        /// Updates only the two value labels and leaves whatever text the name label already holds.
        /// </summary>
        public void RefreshUINoText(int oldValue, int newValue)
        {
            if (!_isInit)
            {
                this.Init();
            }
            this.oldValueLabel.text = oldValue.ToString();
            this.newValueLabel.text = newValue.ToString();
        }
    }
}
