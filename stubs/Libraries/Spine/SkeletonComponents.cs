// Stand-in for spine-unity's SkeletonGraphic and SkeletonAnimation: components that hold an AnimationState and advance it each frame (nothing is drawn).
using UnityEngine;

namespace Spine.Unity
{
    public class SkeletonGraphic : MonoBehaviour
    {
        private AnimationState _state;

        public AnimationState AnimationState
        {
            get
            {
                // A copy made by Instantiate gets its own state, as in Unity.
                if (_state == null || _state.owner != this)
                {
                    _state = new AnimationState();
                    _state.owner = this;
                }
                return _state;
            }
        }

        private void Update()
        {
            if (_state != null && _state.owner == this)
            {
                _state.Update(Time.deltaTime);
            }
        }
    }

    public class SkeletonAnimation : MonoBehaviour
    {
    }
}
