/*
 * Runs a batch of flying objects of one type from a shared start to a shared end. Initialize
 * creates and places objNum objects, and PlayAnimationGroup starts them all with CheckAllFinished
 * as their callback. When the last one finishes, the onFinished action runs once and every object
 * is then terminated and returned to the pool.
 */
using System;
using DG.Tweening;
using Gamelogic;
using MMLib;
using MMLib.UI;
using UnityEngine;


namespace BELVOLOR
{
    public class UIFlyingObjGroup<T> where T : UIBaseFlyingObject, new()
    {
        private T[] _flyingObjGroup;
        private Action _callBack;

        public void Initialize(int objNum, string objPrefabPath, Vector3 start, Vector3 end, Transform parent, Action onFinished)
        {
            _flyingObjGroup = new T[objNum];
            _callBack = onFinished;
            for (int i = 0; i < _flyingObjGroup.Length; i++)
            {
                _flyingObjGroup[i] = new T();
                // Every object gets the same start and end. Any spread comes from the subclass's
                // CreateSequence.
                _flyingObjGroup[i].Initialize(objPrefabPath, parent, start, end);
            }
        }

        /// <summary>
        /// If objNum was 0, nothing plays and onFinished never runs.
        /// </summary>
        public void PlayAnimationGroup()
        {
            for (int i = 0; i < _flyingObjGroup.Length; i++)
            {
                _flyingObjGroup[i].PlayAnimation(CheckAllFinished);
            }
        }

        /// <summary>
        /// Each finished object calls this. Only the call that finds every flag set goes on, which
        /// is the call from the last object to finish.
        /// </summary>
        private void CheckAllFinished()
        {
            bool isAllComplete = true;
            for (int i = 0; i < _flyingObjGroup.Length; i++)
            {
                if (!_flyingObjGroup[i].IsComplete())
                {
                    isAllComplete = false;
                    break;
                }
            }

            if (isAllComplete)
            {
                // The callback runs before Terminate, so the objects still exist while it runs.
                TryInvokeFinishedCallBack();
                for (int i = 0; i < _flyingObjGroup.Length; i++)
                {
                    _flyingObjGroup[i].Terminate();
                }
            }
        }
        private void TryInvokeFinishedCallBack()
        {
            if (_callBack != null)
                _callBack();
        }
    }
}
