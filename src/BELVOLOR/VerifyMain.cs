using MMLib;
using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// The verify mode's behaviour: runs each battle the verify server sends and answers its result.
    /// </summary>
    public class VerifyMain : MonoBehaviour
    {
        private void Start()
        {
            GameMain.StartGameOnVerifyMode();
        }

        private void Update()
        {
            MMSingleton<NetworkManager>.Instance.Update();
        }

        private void OnApplicationQuit()
        {
            MMSingleton<NetworkManager>.Instance.VerifyServerNetwork.Close();
        }
    }
}
