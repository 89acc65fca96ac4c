using System;

namespace MMLib
{
    /// <summary>
    /// A countdown in seconds, ticked by TimeCountDownManager once it is in its pool and started.
    /// Each time the seconds left (counted up to a whole second) drop, the second callback gets them
    /// as hours, minutes and seconds; reaching zero stops it and calls the finish callback once.
    /// </summary>
    public class TimeCountDownEntity
    {
        private float _leftTime;
        private Action<int, int, int> _onSecond;
        private Action _onFinished;

        public bool IsActive { get; private set; }

        public void SetValue(float seconds)
        {
            _leftTime = seconds;
        }

        public float GetValue()
        {
            return _leftTime;
        }

        public void SetOnSecond(Action<int, int, int> onSecond)
        {
            _onSecond = onSecond;
        }

        public void SetOnFinished(Action onFinished)
        {
            _onFinished = onFinished;
        }

        public void Start()
        {
            IsActive = true;
        }

        public void Stop()
        {
            IsActive = false;
        }

        /// <summary>
        /// Seconds count up to the next whole one: 3.2 s left and a 0.5 s frame gives 2.7 s, the
        /// count goes from 4 to 3, so the second callback gets (0, 0, 3).
        /// </summary>
        public void Update(float deltaTime)
        {
            if (!IsActive)
            {
                return;
            }

            int lastSecond = (int)Math.Ceiling(_leftTime);
            _leftTime -= deltaTime;
            if (_leftTime <= 0f)
            {
                _leftTime = 0f;
                IsActive = false;
                if (_onFinished != null)
                {
                    _onFinished();
                }
                return;
            }

            int second = (int)Math.Ceiling(_leftTime);
            if (second < lastSecond && _onSecond != null)
            {
                _onSecond(second / 3600, second / 60 % 60, second % 60);
            }
        }
    }
}
