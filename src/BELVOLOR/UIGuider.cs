using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// Cuts the mask's hole around the highlighted button; the hole is drawing only.
    /// </summary>
    public class UIGuider : MonoBehaviour
    {
        public void PlayGuiderAnimation(Canvas canvas, UnityEngine.UI.Image target)
        {
        }
    }
}
