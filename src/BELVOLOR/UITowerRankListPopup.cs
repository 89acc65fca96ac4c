/*
 * Rank list popup that, on its first refresh, finds its close button and wires it to deactivate
 * this popup's GameObject.
 */
using DG.Tweening;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MMLib;

namespace BELVOLOR
{
    public class UITowerRankListPopup : DecorateMono
    {
        private GameObject _closeBtn;
        private bool _isInit;
        void Init()
        {
            LoadContent();
            UIEventListener.Get(_closeBtn).OnClick = delegate (GameObject target, PointerEventData eventData)
            {
                // Closing hides the object instead of destroying it, so the cached button and its
                // listener stay valid for the next RefreshRankListUI call.
                gameObject.SetActive(false);
            };
            
            _isInit = true;
        }

        private void LoadContent()
        {
            _closeBtn = UIUtil.FindComponent<Transform>(transform, "bg/closeButton").gameObject;
           
        }

        public void RefreshRankListUI()
        {
            if(!_isInit) Init();
            
          
        }
    }
}
