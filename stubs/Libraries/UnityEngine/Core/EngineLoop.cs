// Stand-in hook, not Unity API: the host's handle on the engine (frame loop, scene roots, lookup by path, quit) for stubs/Player and tests.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class EngineLoop
    {
        private static readonly List<GameObject> s_Roots = new List<GameObject>();
        private static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        private static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        private static readonly List<AsyncOperation> s_Operations = new List<AsyncOperation>();
        private static readonly List<Object> s_PendingDestroy = new List<Object>();
        private static bool s_InFrame;
        private static bool s_EndOfFramePhase;

        // Set by Application.Quit; the host then calls Quit().
        public static bool QuitRequested { get; set; }

        // When true, an exception thrown by a message, coroutine or callback is rethrown instead of logged (for tests).
        public static bool ThrowExceptions { get; set; }

        // Runs one frame: advances Time; finishes pending scene loads and async operations; Start for behaviours that
        // are new since; Update; coroutines (yield null, WaitForSeconds, nested, AsyncOperation); LateUpdate;
        // WaitForEndOfFrame coroutines; then the Destroy calls of the frame. A key pressed before it is down through it.
        public static void Frame(float deltaTime)
        {
            if (s_InFrame)
                throw new InvalidOperationException("EngineLoop.Frame called from inside a frame");
            s_InFrame = true;
            try
            {
                Time.frameCount++;
                Time.unscaledDeltaTime = deltaTime;
                Time.unscaledTime += deltaTime;
                Time.deltaTime = deltaTime * Time.timeScale;
                Time.time += Time.deltaTime;

                foreach (AsyncOperation op in s_Operations.ToArray())
                {
                    bool done;
                    try
                    {
                        done = op.Tick();
                    }
                    catch (Exception e)
                    {
                        done = true;
                        Report(e);
                    }
                    if (done)
                        s_Operations.Remove(op);
                }

                MonoBehaviour[] behaviours = LiveBehaviours();
                foreach (MonoBehaviour b in behaviours)
                {
                    if (b.m_Live && !b.m_Started && !b.m_Destroyed)
                    {
                        b.m_Started = true;
                        object r = Send(b, b.Messages.Start);
                        if (r is System.Collections.IEnumerator && b.m_Live)
                            b.StartCoroutine((System.Collections.IEnumerator)r);
                    }
                }
                foreach (MonoBehaviour b in behaviours)
                {
                    if (b.m_Live && b.m_Started && !b.m_Destroyed)
                        Send(b, b.Messages.Update);
                }
                RunCoroutines(false);
                foreach (MonoBehaviour b in LiveBehaviours())
                {
                    if (b.m_Live && b.m_Started && !b.m_Destroyed)
                        Send(b, b.Messages.LateUpdate);
                }
                s_EndOfFramePhase = true;
                RunCoroutines(true);
                FlushDestroys();
            }
            finally
            {
                Input.EndFrame();
                s_EndOfFramePhase = false;
                s_InFrame = false;
            }
        }

        // The active GameObject at a full path from a root, e.g. "Canvas/Dynamic/NormalWindow/LoginWindow/BtnStart".
        // A part may name one of same-named siblings as PathName gives it ("cell(Clone)[3]"); a plain name takes the first that fits.
        public static GameObject FindByPath(string path)
        {
            if (string.IsNullOrEmpty(path))
                return null;
            string[] parts = path.Trim('/').Split('/');
            foreach (GameObject root in s_Roots.ToArray())
            {
                GameObject found = MatchPath(root.transform, parts, 0);
                if ((object)found != null)
                    return found;
            }
            return null;
        }

        // A node's name in a path: with its place among the parent's children of that name when there are more, e.g.
        // "cell(Clone)[3]" for the fourth, else the plain name.
        public static string PathName(Transform t)
        {
            int place = 0, count = 0;
            if ((object)t.m_Parent != null)
            {
                foreach (Transform child in t.m_Parent.m_Children)
                {
                    if (child.m_GameObject.name != t.m_GameObject.name)
                        continue;
                    if ((object)child == t)
                        place = count;
                    count++;
                }
            }
            return count > 1 ? t.m_GameObject.name + "[" + place + "]" : t.m_GameObject.name;
        }

        // The root objects of the loaded scenes (the active scene's and the DontDestroyOnLoad ones), in creation order.
        public static GameObject[] Roots
        {
            get { return s_Roots.ToArray(); }
        }

        // Ends the run: OnApplicationQuit on the active behaviours, then every scene object is destroyed
        // (OnDisable, OnDestroy) and PlayerPrefs are saved.
        public static void Quit()
        {
            foreach (MonoBehaviour b in LiveBehaviours())
            {
                if (b.m_Live && !b.m_Destroyed)
                    Send(b, b.Messages.OnApplicationQuit);
            }
            foreach (GameObject root in s_Roots.ToArray())
                DestroyNow(root);
            PlayerPrefs.Save();
        }

        // Back to a fresh engine (for tests): every scene object destroyed, clock at zero, the start scene active.
        public static void Reset()
        {
            foreach (GameObject root in s_Roots.ToArray())
                DestroyNow(root);
            s_Roots.Clear();
            s_Behaviours.Clear();
            s_Coroutines.Clear();
            s_Operations.Clear();
            s_PendingDestroy.Clear();
            Time.frameCount = 0;
            Time.time = 0f;
            Time.deltaTime = 0f;
            Time.unscaledTime = 0f;
            Time.unscaledDeltaTime = 0f;
            Time.timeScale = 1f;
            QuitRequested = false;
            SceneManager.Reset();
        }

        // ---- engine internals ----

        internal static bool InFrameBeforeEndOfFrame
        {
            get { return s_InFrame && !s_EndOfFramePhase; }
        }

        internal static List<GameObject> RootList()
        {
            return new List<GameObject>(s_Roots);
        }

        internal static void AddRoot(GameObject go)
        {
            if (!s_Roots.Contains(go))
                s_Roots.Add(go);
        }

        internal static void RemoveRoot(GameObject go)
        {
            s_Roots.Remove(go);
        }

        internal static int RootIndex(GameObject go)
        {
            return s_Roots.IndexOf(go);
        }

        internal static void MoveRoot(GameObject go, int index)
        {
            if (!s_Roots.Remove(go))
                return;
            s_Roots.Insert(Math.Max(0, Math.Min(index, s_Roots.Count)), go);
        }

        internal static GameObject MatchPath(Transform t, string[] parts, int index)
        {
            GameObject go = t.m_GameObject;
            if (go.m_Destroyed || !go.m_ActiveSelf || (go.name != parts[index] && (!parts[index].EndsWith("]") || PathName(t) != parts[index])))
                return null;
            if (index == parts.Length - 1)
                return go.activeInHierarchy ? go : null;
            foreach (Transform child in t.m_Children.ToArray())
            {
                GameObject found = MatchPath(child, parts, index + 1);
                if ((object)found != null)
                    return found;
            }
            return null;
        }

        internal static void Track(MonoBehaviour b)
        {
            if (b.Messages.NeedsLoop)
                s_Behaviours.Add(b);
            else
                b.m_Started = true;
        }

        internal static void AddCoroutine(Coroutine c)
        {
            s_Coroutines.Add(c);
        }

        internal static void AddOperation(AsyncOperation op)
        {
            s_Operations.Add(op);
        }

        private static MonoBehaviour[] LiveBehaviours()
        {
            s_Behaviours.RemoveAll(b => b.m_Destroyed);
            return s_Behaviours.ToArray();
        }

        private static void RunCoroutines(bool endOfFrame)
        {
            s_Coroutines.RemoveAll(c => c.m_Done);
            foreach (Coroutine c in s_Coroutines.ToArray())
            {
                if (c.Ready(endOfFrame))
                    c.Step();
            }
        }

        // Invokes a message; an exception is logged (as Unity does) unless ThrowExceptions is set.
        internal static object Send(MonoBehaviour b, MethodInfo m)
        {
            if (m == null)
                return null;
            try
            {
                return m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
            catch (Exception e)
            {
                Report(e);
                return null;
            }
        }

        internal static void Report(Exception e)
        {
            if (ThrowExceptions)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e).Throw();
            Debug.LogException(e);
        }

        // ---- destruction ----

        internal static void ScheduleDestroy(Object obj)
        {
            if (!s_PendingDestroy.Contains(obj))
                s_PendingDestroy.Add(obj);
        }

        private static void FlushDestroys()
        {
            while (s_PendingDestroy.Count > 0)
            {
                Object[] batch = s_PendingDestroy.ToArray();
                s_PendingDestroy.Clear();
                foreach (Object obj in batch)
                    DestroyNow(obj);
            }
        }

        // Destroys at once: a GameObject with its subtree (OnDisable, then OnDestroy for the awoken behaviours),
        // a component alone, or any other object.
        internal static void DestroyNow(Object obj)
        {
            if (obj.m_Destroyed)
                return;
            GameObject go = obj as GameObject;
            if ((object)go != null)
            {
                List<GameObject> nodes = new List<GameObject>();
                Collect(go, nodes);
                foreach (GameObject n in nodes)
                {
                    foreach (Component c in n.m_Components.ToArray())
                        Disable(c as MonoBehaviour);
                }
                foreach (GameObject n in nodes)
                {
                    foreach (Component c in n.m_Components.ToArray())
                        SendDestroy(c as MonoBehaviour);
                }
                Transform t = go.transform;
                if ((object)t.m_Parent != null)
                    t.m_Parent.m_Children.Remove(t);
                else
                    s_Roots.Remove(go);
                foreach (GameObject n in nodes)
                {
                    foreach (Component c in n.m_Components)
                        c.m_Destroyed = true;
                    n.m_Destroyed = true;
                }
                return;
            }
            Component comp = obj as Component;
            if ((object)comp != null)
            {
                if (comp is Transform)
                {
                    Debug.LogError("Can't destroy Transform component of '" + comp.name + "'. If you want to destroy the game object, please call 'Destroy' on the game object instead.");
                    return;
                }
                MonoBehaviour b = comp as MonoBehaviour;
                Disable(b);
                SendDestroy(b);
                if ((object)comp.m_GameObject != null)
                    comp.m_GameObject.m_Components.Remove(comp);
                comp.m_Destroyed = true;
                return;
            }
            obj.m_Destroyed = true;
        }

        private static void Collect(GameObject go, List<GameObject> nodes)
        {
            nodes.Add(go);
            foreach (Transform child in go.transform.m_Children.ToArray())
                Collect(child.m_GameObject, nodes);
        }

        private static void Disable(MonoBehaviour b)
        {
            if ((object)b == null || b.m_Destroyed)
                return;
            b.StopAllCoroutines();
            if (b.m_Live)
            {
                b.m_Live = false;
                Send(b, b.Messages.OnDisable);
            }
        }

        private static void SendDestroy(MonoBehaviour b)
        {
            if ((object)b == null || b.m_Destroyed)
                return;
            b.StopAllCoroutines();
            if (b.m_Awoken)
                Send(b, b.Messages.OnDestroy);
            b.m_Destroyed = true;
        }
    }
}
