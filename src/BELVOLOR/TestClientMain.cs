using BELVOLOR.BattleServer;
using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// The battle server's test client: connects, sends one battle request and logs the answer.
    /// </summary>
    public class TestClientMain : MonoBehaviour
    {
        private TestClient _client;
        private bool _sent;

        private void Start()
        {
            _client = new TestClient();
            _client.ConnectToServer();
        }

        private void Update()
        {
            _client.Update();
            // 代替按键S：连接一秒后发送一次战斗请求
            if (!_sent && Time.time >= 1f)
            {
                _sent = true;
                _client.TestSendBattleReq();
            }
        }

        private void OnApplicationQuit()
        {
            _client.Close();
        }
    }
}
