using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// The game's behaviour in the start scene: owns the UI canvas and drives GameMain each frame.
    /// </summary>
    public class GameMainUnity : MonoBehaviour
    {
        public static GameMainUnity Instance { get; private set; }

        public Canvas UICanvasRoot { get; private set; }
        /// <summary>
        /// The update screen under the canvas; the login window destroys it.
        /// </summary>
        public GameObject UpdateUI { get; private set; }

        private void Awake()
        {
            Instance = this;
            // The canvas must exist before Start, since DQWindowManager.Initialize looks it up.
            GameObject canvas = ObjectManager.Instance.InstantiateWithoutCache("Assets/Contents/Prefab/UI/UICanvas.prefab", null);
            canvas.name = "UICanvas";
            UICanvasRoot = canvas.GetComponent<Canvas>();
            UpdateUI = canvas.transform.Find("UpdateUI").gameObject;
            DontDestroyOnLoad(canvas);
            GameObject cameraRoot = ObjectManager.Instance.InstantiateWithoutCache("Assets/Contents/Prefab/CameraRoot.prefab", null);
            cameraRoot.name = "CameraRoot";
            DontDestroyOnLoad(cameraRoot);
        }

        private void Start()
        {
            GameMain.StartGame();
        }

        private void Update()
        {
            // The device's back key asks whether to quit.
            if (Input.GetKeyDown(KeyCode.Escape))
                GameMain.Exit();
            GameMain.Update();
        }

        private void LateUpdate()
        {
            GameMain.LateUpdate();
        }

        private void OnApplicationQuit()
        {
            GameMain.Terminate();
        }

        public void ResetGame(bool autoReconnect)
        {
            GameMain.ResetGame(autoReconnect);
        }
    }
}
