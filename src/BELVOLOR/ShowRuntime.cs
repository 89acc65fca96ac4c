using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// Sits in a cutscene's tree and counts the seconds it has been playing.
    /// </summary>
    public class ShowRuntime : MonoBehaviour
    {
        public float Runtime;

        void Update()
        {
            Runtime += Time.deltaTime;
        }
    }
}
