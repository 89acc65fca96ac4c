using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// A UI particle effect. Particles draw only, so playing it shows its object.
    /// </summary>
    public class ParticlePlayer : MonoBehaviour
    {
        public void Play()
        {
            gameObject.SetActive(true);
        }
    }
}
