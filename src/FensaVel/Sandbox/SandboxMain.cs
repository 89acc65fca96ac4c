using UnityEngine;

namespace FensaVel.Sandbox
{
    /// <summary>
    /// The Sandbox scene's behaviour: drives SandboxGame each frame.
    /// </summary>
    public class SandboxMain : MonoBehaviour
    {
        private void Awake()
        {
            SandboxGame.Awake();
        }

        private void Start()
        {
            SandboxGame.Start();
        }

        private void Update()
        {
            SandboxGame.Update();
        }

        private void LateUpdate()
        {
            SandboxGame.LateUpdate();
        }
    }
}
