/*
 * Plays the Spine transition between scenes and runs one callback when each part ends. Close plays
 * "close" and then runs the action set by SetOnClose. Open plays "open", runs the action set by
 * SetOnOpen and then hides the object. Callbacks must be set before Close or Open is called, and
 * each runs at most once because it is cleared after it runs.
 */
using System;
using Gamelogic;
using MMLib;
using MMLib.UI;
using Spine;
using Spine.Unity;
using UnityEngine;


namespace BELVOLOR
{
    public class UISceneSwitch : DecorateMono
    {
        private SkeletonGraphic _spine;
        private Action _onClose;
        private Action _onOpen;

        /// <summary>
        /// The spine reference and completion handler exist only after Start has run, so Close or
        /// Open called earlier does nothing.
        /// </summary>
        protected override void Start()
        {
            _spine = gameObject.GetComponent<SkeletonGraphic>();
            _spine.AnimationState.Complete += delegate(TrackEntry trackEntry)
            {
                if (trackEntry.Animation.Name == "close") //Close Scene
                {
                    if (_onClose != null)
                    {
                        _onClose();
                        _onClose = null;
                    }
                }

                if (trackEntry.Animation.Name == "open") //Open Scene
                {
                    if (_onOpen != null)
                    {
                        _onOpen();
                        _onOpen = null;
                    }
                    // The object hides only after "open" ends. After "close" it stays visible,
                    // covering the screen until Open is called.
                    gameObject.SetActive(false);
                }

            };
            // Starts hidden until the first Close or Open.
            gameObject.SetActive(false);
        }

        public void Reset()
        {
            gameObject.SetActive(false);
        }

        public void SetOnClose(Action onComplete)
        {
            _onClose = onComplete;
        }

        public void SetOnOpen(Action onComplete)
        {
            _onOpen = onComplete;
        }

        public void Close()
        {
            if (_spine != null)
            {
                _spine.gameObject.SetActive(true);
                _spine.AnimationState.SetAnimation(0, "close", false);
            }
        }

        public void Open()
        {
            if (_spine != null)
            {
                _spine.gameObject.SetActive(true);
                _spine.AnimationState.SetAnimation(0, "open", false);
            }
        }
    }
}
