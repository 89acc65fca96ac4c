/*
 * Shows a given description string on a lock panel. The text label is looked up on the first
 * RefreshUI call and reused afterwards.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    public class UILockPanel : DecorateMono
    {
        private Text _desLabel;
        private bool _isInit;

        private void Init()
        {
            LoadContent();
            _isInit = true;
        }

        private void LoadContent()
        {
            _desLabel = UIUtil.FindComponent<Text>(transform, "bg/Text");
        }
        public void RefreshUI(string str)
        {
            // The label lookup runs only once, because _isInit is set after LoadContent has stored
            // the label.
            if (!_isInit)
            {
                Init();
            }
            _desLabel.text = str;
        }
    }
}
