using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// The sorting order the renderers under it draw at, relative to the UI they sit in; drawing only.
    /// </summary>
    public class UISortingGroup : MonoBehaviour
    {
        public int OriginSortingOrder;

        public void SetOriginSortingOrder(int order)
        {
            OriginSortingOrder = order;
        }
    }
}
