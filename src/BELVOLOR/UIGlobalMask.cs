/*
 * Full-screen blocking mask that can be nearly invisible or a dark overlay with a turning image
 * and an effect. Its depth is placed by the z value given in ShowMask.
 */
using Gamelogic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIGlobalMask : DecorateMono
    {
        private GameObject _turn;
        private Image _mask;
        private GameObject _effect;
        
        protected override void Awake()
        {
            _turn = transform.Find("Image").gameObject;
            _mask = GetComponent<Image>();
            _effect = transform.Find("effect").gameObject;
        }
        public void ShowMask(bool isTransparent, float positionZ)
        {
            if (isTransparent)
            {
                // Alpha 1/255 makes the mask nearly invisible while it still covers the screen.
                _mask.color = new Color(0f, 0f, 0f, 1f/255);
                _turn.SetActive(false);
                _effect.SetActive(false);
            }
            else
            {
                // Alpha 180/255, about 0.71, dims the screen and shows the turning image and
                // effect.
                _mask.color = new Color(0f, 0f, 0f, 180f/255);
                _turn.SetActive(true);
                _effect.SetActive(true);
            }
            // Only z changes; x and y keep their current values.
            transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, positionZ);
        }
    }
}
