/*
 * Shows a count badge. SetNum hides the object when the number is 0, and otherwise shows it with
 * the number written into a child Text named "Text", which Init looks up once and caches.
 */
using UnityEngine;
using MMLib.UI;
using MMLib;

namespace BELVOLOR
{
    public class NewNumHelper : DecorateMono
    {

        UnityEngine.UI.Text _num;
        bool _isInit = false;
        void Init()
        {
            if (!_isInit)
            {
                _num = UIUtil.FindComponent<UnityEngine.UI.Text>(transform, "Text");
                _isInit = true;
            }
        }

        public void SetNum(int num)
        {
            Init();
            // Only 0 hides the badge, so negative numbers are shown as they are.
            if (num == 0)
            {
                gameObject.SetActive(false);
            }
            else
            {
                gameObject.SetActive(true);
                _num.text = num.ToString();
            }
            
        }
    }
}
