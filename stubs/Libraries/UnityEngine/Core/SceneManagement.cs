// Stand-in for UnityEngine.SceneManagement: scenes are not built; loading one gives an empty scene (every root not kept by DontDestroyOnLoad is destroyed).
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        private readonly int m_Handle;

        internal Scene(int handle)
        {
            m_Handle = handle;
        }

        public string name
        {
            get { return SceneManager.NameOf(m_Handle); }
        }

        public GameObject[] GetRootGameObjects()
        {
            List<GameObject> roots = new List<GameObject>();
            foreach (GameObject go in EngineLoop.RootList())
            {
                if (go.m_Scene == m_Handle)
                    roots.Add(go);
            }
            return roots.ToArray();
        }
    }

    public static class SceneManager
    {
        internal const int DontDestroyOnLoadHandle = -1;
        // The game starts in its login scene.
        internal const string StartSceneName = "Main";

        private static readonly Dictionary<int, string> s_Names = new Dictionary<int, string>();
        private static int s_Active = 1;

        static SceneManager()
        {
            s_Names[DontDestroyOnLoadHandle] = "DontDestroyOnLoad";
            s_Names[1] = StartSceneName;
        }

        internal static int ActiveHandle
        {
            get { return s_Active; }
        }

        internal static string NameOf(int handle)
        {
            string name;
            return s_Names.TryGetValue(handle, out name) ? name : null;
        }

        public static Scene GetActiveScene()
        {
            return new Scene(s_Active);
        }

        // Unity loads it at the start of the next frame.
        public static void LoadScene(string sceneName)
        {
            SceneLoad op = new SceneLoad(sceneName);
            op.allowSceneActivation = true;
            EngineLoop.AddOperation(op);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            SceneLoad op = new SceneLoad(sceneName);
            EngineLoop.AddOperation(op);
            return op;
        }

        // Destroys the roots of the active scene and makes a new, empty scene of that name active.
        internal static void Activate(string sceneName)
        {
            foreach (GameObject go in EngineLoop.RootList())
            {
                if (go.m_Scene == s_Active)
                    EngineLoop.DestroyNow(go);
            }
            s_Names.Remove(s_Active);
            s_Active++;
            s_Names[s_Active] = sceneName;
        }

        internal static void Reset()
        {
            s_Names.Remove(s_Active);
            s_Active++;
            s_Names[s_Active] = StartSceneName;
        }

        private sealed class SceneLoad : AsyncOperation
        {
            private readonly string m_Name;

            public SceneLoad(string name)
            {
                m_Name = name;
            }

            // First frame: loaded up to 0.9; activated (and done) once allowSceneActivation is set.
            internal override bool Tick()
            {
                if (progress < 0.9f)
                    progress = 0.9f;
                if (!allowSceneActivation)
                    return false;
                Activate(m_Name);
                Finish();
                return true;
            }
        }
    }
}
