using UnityEngine;

namespace MMLib
{
    /// <summary>
    /// Measures the frame rate over half-second windows on a hidden object that survives scene
    /// loads.
    /// </summary>
    public class MMFPS : MonoBehaviour
    {
        private const float Interval = 0.5f;

        private int _frames;
        private float _time;

        public float FPS { get; private set; }

        public static MMFPS Create()
        {
            GameObject go = new GameObject("MMFPS");
            DontDestroyOnLoad(go);
            return go.AddComponent<MMFPS>();
        }

        private void Update()
        {
            _frames++;
            _time += Time.unscaledDeltaTime;
            if (_time >= Interval)
            {
                FPS = _frames / _time;
                _frames = 0;
                _time = 0f;
            }
        }
    }
}
