using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// Put on a clickable UI object: ID is the UISoundTemplate played by the shared click handler.
    /// </summary>
    public class UISound : MonoBehaviour
    {
        public int ID;
    }
}
