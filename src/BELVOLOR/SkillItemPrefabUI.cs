/*
 * Defines the message raised when a skill icon is clicked and the icon behaviour that raises it.
 * On its first refresh the icon registers a click handler that sends message id 6 on the UI2UI
 * channel, carrying the skill info held in the item.
 */
using MMLib;
using MMLib.UI;

using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace BELVOLOR
{
    public class ShowSkillTipEventArgs : MMMessageEventArgs
    {
        public SkillInfoTemplate skillData;

        /// <summary>
        /// Fixes the channel name to UI2UI, the same channel the hero info window listens on.
        /// </summary>
        public ShowSkillTipEventArgs(int msgID, SkillInfoTemplate skilldata)
            : base(msgID, "UI2UI")
        {
            this.skillData = skilldata;
        }
    }

    public class SkillItemPrefabUI : DecorateMono
    {
        private Image skillIcon;
        private GameObject skillLevelBar;
        private Text skillLevelText;

        private SkillInfoTemplate thisSkillInfo;

        private bool _isInit;

        private void Init()
        {
            this.LoadContent();
            _isInit = true;
            UIEventListener.Get(this.gameObject).OnClick = delegate(GameObject go, UnityEngine.EventSystems.PointerEventData ga)
            {
                // The lambda reads thisSkillInfo when the click happens, not when the handler is
                // registered, so it sends whatever the field holds at click time.
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new ShowSkillTipEventArgs(6, thisSkillInfo));
            };
        }

        private void LoadContent()
        {
        }

        public void RefreshUI(AttriType type, int oldValue, int newValue)
        { 
            if(!_isInit)
            {
                this.Init();
            }
            
        }
    }
}
