using BELVOLOR.BattleServer;
using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// The battle server's behaviour: listens for battles and runs each on the main loop.
    /// </summary>
    public class BattleServerMain : MonoBehaviour
    {
        private BattleServerManager _manager;

        private void Start()
        {
            _manager = new BattleServerManager();
            _manager.Initialize();
        }

        private void Update()
        {
            _manager.Update();
        }

        private void OnApplicationQuit()
        {
            _manager.Close();
        }
    }
}
