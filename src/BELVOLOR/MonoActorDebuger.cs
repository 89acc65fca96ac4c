using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// Holds the ActorDebuger of the actor whose model carries it.
    /// </summary>
    public class MonoActorDebuger : MonoBehaviour
    {
        protected ActorDebuger m_Debuger;

        public void SetInstance(ActorDebuger debuger)
        {
            m_Debuger = debuger;
        }
    }
}
