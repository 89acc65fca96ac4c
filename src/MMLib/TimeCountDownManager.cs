using System.Collections.Generic;
using UnityEngine;

namespace MMLib
{
    /// <summary>
    /// Ticks every countdown added to its pool once per frame, from a hidden object that survives
    /// scene loads; the object is made again if it was destroyed.
    /// </summary>
    public class TimeCountDownManager : HUSingleton<TimeCountDownManager>
    {
        private class CountDownRunner : MonoBehaviour
        {
            private void Update()
            {
                MMSingleton<TimeCountDownManager>.Instance.Tick(Time.deltaTime);
            }
        }

        private List<TimeCountDownEntity> _counters = new List<TimeCountDownEntity>();
        private CountDownRunner _runner;

        public bool ContainsCounter(TimeCountDownEntity counter)
        {
            return _counters.Contains(counter);
        }

        public void AddToPool(TimeCountDownEntity counter)
        {
            if (_runner == null)
            {
                // the counters of a destroyed runner (the whole game torn down) end with it
                _counters.Clear();
                GameObject go = new GameObject("TimeCountDownManager");
                Object.DontDestroyOnLoad(go);
                _runner = go.AddComponent<CountDownRunner>();
            }

            if (!_counters.Contains(counter))
            {
                _counters.Add(counter);
            }
        }

        private void Tick(float deltaTime)
        {
            // a callback may add counters while the list is walked
            TimeCountDownEntity[] counters = _counters.ToArray();
            for (int i = 0; i < counters.Length; i++)
            {
                counters[i].Update(deltaTime);
            }
        }
    }
}
