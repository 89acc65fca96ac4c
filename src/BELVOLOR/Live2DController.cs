/*
 * Makes the Live2D figure on the kanban background react to touches. Initialize, called by
 * DQWindowManager, finds the figure's animator under "maojiaren" and three touch areas under the
 * given transform. A click on any area fires its own animator trigger through SetTrigger.
 */
using System;
using DG.Tweening;
using Gamelogic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using Random = System.Random;

namespace BELVOLOR
{
    public class Live2DController : HUSingleton<Live2DController>
    {
        private Transform _live2D;
        private Animator _animator;
        private GameObject _lian;
        private GameObject _xiong;
        private GameObject _bukemiaoshu;

        public void Initialize(Transform live2D)
        {
            _live2D = live2D;
            _animator = _live2D.Find("maojiaren").GetComponent<Animator>();
            _lian = _live2D.Find("lian").gameObject;
            _xiong = live2D.Find("xiong").gameObject;
            _bukemiaoshu = live2D.Find("bukemiaoshu").gameObject;
            // The handlers are assigned with =, so calling Initialize again replaces them instead
            // of stacking them.
            UIEventListener.Get(_lian).OnClick = delegate (GameObject gameObject, PointerEventData data)
            {
                SetTrigger("Molian");
            };
            UIEventListener.Get(_xiong).OnClick = delegate (GameObject gameObject, PointerEventData data)
            {
                SetTrigger("Moxiong");
            };
            UIEventListener.Get(_bukemiaoshu).OnClick = delegate (GameObject gameObject, PointerEventData data)
            {
                SetTrigger("Mobukemiaoshu");
            };
        }

        /// <summary>
        /// Does nothing if no animator has been found yet, for example before Initialize runs.
        /// </summary>
        private void SetTrigger(string name)
        {
            if (_animator != null)
            {
                _animator.SetTrigger(name);
            }
        }
    }
}
