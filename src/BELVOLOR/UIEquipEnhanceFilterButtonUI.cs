/*
 * Turns a click on a filter button into a UI-to-UI message that carries the button's filterID.
 */
using UnityEngine;
using MMLib;
using UnityEngine.UI;
using MMLib.UI;
namespace BELVOLOR
{
    /// <summary>
    /// Always published on the UI2UI module; msgID selects the message type.
    /// </summary>
    public class SelectEquipEnhanceFilterEventArgs : MMMessageEventArgs
    {
        public int filterID;

        public SelectEquipEnhanceFilterEventArgs(int msgID, int filterID) : base(msgID, EMMModuleUI.UI2UI)
        {
            this.filterID = filterID;
        }
    }

    public class EquipEnhanceFilterButtonUI : DecorateMono
    {
        public int filterID;
        private bool _isInit;
        protected override void Awake()
        {
            init();
        }
        private void init()
        {
            // The lambda reads filterID at click time, so the message carries whatever value the
            // field holds then, including changes made after Awake.
            UIEventListener.Get(gameObject).OnClick = (GameObject a, UnityEngine.EventSystems.PointerEventData b) =>
           {
               HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new SelectEquipEnhanceFilterEventArgs((int)UIMessageType.SelectEquipEnhanceFilter, filterID));
           };

            _isInit = true;
        }
    }
}
