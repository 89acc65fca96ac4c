// Stand-in for Cinema Director's Cutscene component: plays nothing; Stop does nothing.
using UnityEngine;

namespace CinemaDirector
{
    public class Cutscene : MonoBehaviour
    {
        public void Stop()
        {
        }
    }
}
