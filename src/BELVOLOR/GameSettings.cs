/*
 * Loads the server hosts and ports from a JSON text asset on first request and keeps that one
 * instance for every later call.
 */
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// Server addresses, read once from the settings file shipped with the game's content.
    /// </summary>
    public class GameSettings
    {
        public const string SettingsPath = "Assets/Contents/Settings/GameSettings.txt";

        private static GameSettings _instance;

        public string URL_LoginServer;
        public int URL_LoginServer_Port;
        public string URL_VerifyServer;
        public int URL_VerifyServer_Port;
        public string URL_BattleServer;
        public int URL_BattleServer_Port;

        public static GameSettings GetInstance()
        {
            if (_instance == null)
            {
                // If the asset is not found, Resources.Load returns null and reading .text throws;
                // _instance then stays null and the next call tries again.
                _instance = MMJsonHelper.Deserialize<GameSettings>(Resources.Load<TextAsset>(SettingsPath).text);
            }
            return _instance;
        }
    }
}
