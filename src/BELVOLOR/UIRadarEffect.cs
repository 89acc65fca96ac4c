using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// The radar chart of a hero's abilities, one corner per value of its power map.
    /// </summary>
    public class UIRadarEffect : MonoBehaviour
    {
        // The chart is drawing only; the values are kept as the last refresh gave them.
        private int[] _values;

        public void RefreshUI(int[] values)
        {
            _values = values;
        }
    }
}
