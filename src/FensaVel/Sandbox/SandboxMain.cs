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
            // The Sandbox scene's cameras and UI layers: the same plain layouts as the main start's.
            ObjectManager.Instance.InstantiateWithoutCache("Assets/Contents/Prefab/UI/UICanvas.prefab", null).name = "UICanvas";
            ObjectManager.Instance.InstantiateWithoutCache("Assets/Contents/Prefab/CameraRoot.prefab", null).name = "CameraRoot";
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
