/*
 * Lose popup that binds its three buttons and its "no tip today" toggle lazily, the first time
 * RefreshTowerLosePopupUI is called, and registers a click handler on each of them through
 * UIEventListener.
 */
using DG.Tweening;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using MMLib;
using Spine.Unity;

namespace BELVOLOR
{
    public class UITowerLosePopup : DecorateMono
    {
        private GameObject _strengEquipBtn;
        private GameObject _upHeroBtn;
        private GameObject _summonHeroBtn;
        private Toggle _isTipToday;
        /// <summary>
        /// Guards Init so LoadContent and the listener setup run once; the OnClick assignments
        /// replace any earlier delegate rather than adding to it.
        /// </summary>
        private bool _isInit;
        void Init()
        {
            LoadContent();
            
            UIEventListener.Get(_strengEquipBtn).OnClick = delegate (GameObject target, UnityEngine.EventSystems.PointerEventData eventData)
            {
                
            };

            UIEventListener.Get(_upHeroBtn).OnClick = delegate (GameObject target, UnityEngine.EventSystems.PointerEventData eventData)
            {
               
            };
            
            UIEventListener.Get(_summonHeroBtn).OnClick = delegate (GameObject target, UnityEngine.EventSystems.PointerEventData eventData)
            {
               
            };

            UIEventListener.Get(_isTipToday.gameObject).OnClick = delegate (GameObject target, UnityEngine.EventSystems.PointerEventData eventData)
            {
                bool isOn = _isTipToday.isOn;

            };

            _isInit = true;
        }

        private void LoadContent()
        {
            // The button fields hold the GameObjects of the named children, while the toggle field
            // holds the Toggle component itself so its isOn can be read.
            _strengEquipBtn = UIUtil.FindComponent<Transform>(transform, "strengEquip").gameObject;
            _upHeroBtn = UIUtil.FindComponent<Transform>(transform, "upHero").gameObject;
            _summonHeroBtn = UIUtil.FindComponent<Transform>(transform, "summonHero").gameObject;
            _isTipToday = UIUtil.FindComponent<Toggle>(transform, "noTipToggle");
        }

        /// <summary>
        /// This public entry point is what triggers the one-time setup before any refresh work.
        /// </summary>
        public void RefreshTowerLosePopupUI()
        {
            if(!_isInit) Init();

           
        }
    }
}
