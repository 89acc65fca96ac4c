/*
 * Shows one fortress event option as a clickable label. SetOptionData caches the option and shows
 * its LocalDes. A click casts that option on Fortress_U2U as message 8, which UIFortressEventPopup
 * handles.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;

namespace BELVOLOR
{
    public class SelectEventOptionArgs : MMMessageEventArgs
    {
        public FortressEventOptionInfo SelectedOption;
        /// <summary>
        /// Id 8 is fixed here, and the popup's handler relies on id 8 carrying this argument type.
        /// </summary>
        public SelectEventOptionArgs(FortressEventOptionInfo option) : base(8, "Fortress_U2U")
        {
            SelectedOption = option;
        }

    }

    public class UIFortressEventOptionItem : DecorateMono
    {
        Text _desLabel;
        FortressEventOptionInfo _cachedOptionInfo;

        protected override void Initialize()
        {
            _desLabel = UIUtil.FindComponent<Text>(transform, "choiceLabel");
            UIEventListener.Get(gameObject).OnClick = (go, eventData) =>
            {
                // A click before SetOptionData has run sends nothing.
                if(_cachedOptionInfo != null)
                {
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new SelectEventOptionArgs(_cachedOptionInfo));
                }
            };
        }


        public void SetOptionData(FortressEventOptionInfo optionInfo)
        {
            _cachedOptionInfo = optionInfo;
            _desLabel.text = _cachedOptionInfo.LocalDes;
        }

    }
}
