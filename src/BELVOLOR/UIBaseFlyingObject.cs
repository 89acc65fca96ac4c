/*
 * Base class for one UI object that flies from a start point to an end point. Initialize takes a
 * pooled instance from ObjectManager, places it at start and builds its tween through
 * CreateSequence. PlayAnimation runs the tween and sets the complete flag before calling back.
 * Terminate returns the object to the pool.
 */
using DG.Tweening;
using Gamelogic;
using MMLib;
using MMLib.UI;
using UnityEngine;


namespace BELVOLOR
{
    public abstract class UIBaseFlyingObject
    {
        protected Transform FlyingObj;

        private Sequence _cachedSequnce;
        private bool _isComplete = false;
        /// <summary>
        /// Subclasses supply the motion here. The base returns null, so PlayAnimation then does
        /// nothing and its callback never runs.
        /// </summary>
        protected virtual Sequence CreateSequence(Vector3 start, Vector3 end)
        {
            return null;
        }

        public void Initialize(string path, Transform parent, Vector3 start, Vector3 end)
        {
            FlyingObj = ObjectManager.Instance.Instantiate(path, parent, 300f).transform;
            FlyingObj.localPosition = start;

            _cachedSequnce = CreateSequence(start, end);
            _isComplete = false;
        }
        public void Terminate()
        {
            // Returns the instance to ObjectManager and clears the state, so Initialize must run
            // again before the next use.
            ObjectManager.Instance.ReleaseObject(FlyingObj.gameObject);

            _cachedSequnce = null;
            _isComplete = false;
        }

        public void PlayAnimation(TweenCallback onComplete)
        {
            if (_cachedSequnce != null)
            {
                // The flag is set before onComplete runs, so a group callback that checks
                // IsComplete already sees this object as finished.
                _cachedSequnce.OnComplete(delegate
                {
                    _isComplete = true;
                    onComplete();
                });
                _cachedSequnce.Play();
            }
        }

        public bool IsComplete()
        {
            return _isComplete;
        }
    }
}
