/*
 * A dot indicator that looks up its "selected" child the first time RefreshUI is called, then just
 * shows or hides that child on every call.
 */
using MMLib.UI;
using UnityEngine;

namespace BELVOLOR
{
    public class UIDotItem : DecorateMono
    {
        private GameObject _showDot;
        
        private bool _isInit;

        private void Init()
        {
            LoadContent();
            _isInit = true;
        }

        private void LoadContent()
        {
            _showDot = UIUtil.FindComponent<Transform>(transform, "selected").gameObject;
        }

        /// <summary>
        /// Lazy setup means the first RefreshUI call can run before any other initialisation of
        /// this component.
        /// </summary>
        public void RefreshUI(bool isShow)
        {
            if (!_isInit)
            {
                Init();
            }
            _showDot.SetActive(isShow);
        }
    }
}
