// Stand-in for UnityEngine.Application: a desktop (Linux) player rooted at the repository that holds Assets/Contents.
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16,
    }

    public static class Application
    {
        private static string s_RootPath;
        private static string s_PersistentDataPath;

        public static RuntimePlatform platform
        {
            // Fixed here; Unity reports the platform the game runs on.
            get { return RuntimePlatform.LinuxPlayer; }
        }

        public static int targetFrameRate { get; set; } = -1;

        // <root>/Assets, where <root> is GAME_ROOT or the first folder holding Assets/Contents above the program or the current directory.
        public static string dataPath
        {
            // Unity's player gives its own data folder; only the editor gives the project's Assets
            // folder.
            get { return RootPath + "/Assets"; }
        }

        // <root>/.player (GAME_PERSISTENT_PATH overrides): PlayerPrefs and the game's saved files.
        public static string persistentDataPath
        {
            get
            {
                if (s_PersistentDataPath == null)
                {
                    string path = Environment.GetEnvironmentVariable("GAME_PERSISTENT_PATH");
                    if (string.IsNullOrEmpty(path))
                        path = RootPath + "/.player";
                    Directory.CreateDirectory(path);
                    s_PersistentDataPath = Path.GetFullPath(path).Replace('\\', '/').TrimEnd('/');
                }
                return s_PersistentDataPath;
            }
        }

        public static NetworkReachability internetReachability
        {
            // Fixed here; Unity reports the device's real network state.
            get { return NetworkReachability.ReachableViaLocalAreaNetwork; }
        }

        // The player is asked to stop; the host sees EngineLoop.QuitRequested and calls EngineLoop.Quit.
        public static void Quit()
        {
            EngineLoop.QuitRequested = true;
        }

        public static void OpenURL(string url)
        {
            // Only logs; Unity opens the address in the default browser or handler.
            Debug.Log("OpenURL: " + url);
        }

        internal static string RootPath
        {
            get
            {
                if (s_RootPath == null)
                    s_RootPath = FindRoot().Replace('\\', '/').TrimEnd('/');
                return s_RootPath;
            }
        }

        private static string FindRoot()
        {
            string env = Environment.GetEnvironmentVariable("GAME_ROOT");
            if (!string.IsNullOrEmpty(env))
                return Path.GetFullPath(env);
            foreach (string start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
            {
                for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
                {
                    if (Directory.Exists(Path.Combine(d.FullName, "Assets", "Contents")))
                        return d.FullName;
                }
            }
            return Directory.GetCurrentDirectory();
        }
    }
}
