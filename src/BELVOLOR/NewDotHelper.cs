/*
 * Finds the child named "new_dot" on first use, keeps it, and shows or hides it.
 */
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class NewDotHelper : DecorateMono
    {
        GameObject _dot = null;

        public void SetNewDot(bool show)
        {
            if(_dot == null)
            {
                // Find returns null if no such child exists, and reading .gameObject then throws.
                _dot = transform.Find("new_dot").gameObject;
            }
            _dot.SetActive(show);
        }
    }
}
