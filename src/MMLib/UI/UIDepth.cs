using UnityEngine;

namespace MMLib.UI
{
    /// <summary>
    /// Puts a window's canvases at a sorting order, so a popup draws above the windows below it.
    /// </summary>
    public class UIDepth : MonoBehaviour
    {
        public int MaxSortingOrder { get; private set; }

        public void SetDepth(int order)
        {
            MaxSortingOrder = order;
            foreach (Canvas canvas in GetComponentsInChildren<Canvas>(true))
            {
                canvas.overrideSorting = true;
                canvas.sortingOrder = order;
            }
        }
    }
}
