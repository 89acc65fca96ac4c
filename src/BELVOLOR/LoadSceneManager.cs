/*
 * Loads Unity scenes asynchronously and reports smoothed progress to listeners through
 * MMMessageSystem events. LoadScene takes one of two paths. A plain load shows progress that eases
 * toward the real AsyncOperation progress. For the scene named "s_1", the load has two phases:
 * loading the scene fills 0 to 70%, and a coroutine that sets up the game and map fills the rest.
 * OnUpdate must be called each frame after Initialize, since all progress, activation and
 * completion steps happen there. When a scene's template says it comes from a bundle, the bundle
 * is loaded first.
 */
using MMLib;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using Logger = MMLib.MMLogger;

namespace BELVOLOR
{
    /// <summary>
    /// Carried in LoadSceneEventArgs.State. This manager sends START, LOADING and FINISHED, but
    /// never RESTARTED.
    /// </summary>
    public enum LoadSceneProgressState
    {
        START,
        FINISHED,
        LOADING,
        RESTARTED
    }

    public class LoadSceneEventArgs : MMMessageEventArgs
    {
        public string SceneName;
        public LoadSceneProgressState State;
        public float Progress;

        /// <summary>
        /// Every instance passes "Loading" as the base name, and the manager reuses a single
        /// instance.
        /// </summary>
        public LoadSceneEventArgs(int msgId) : base(msgId, "Loading")
        {

        }
    }

    public class LoadSceneManager : HUSingleton<LoadSceneManager>
    {
        /// <summary>
        /// 下一场景名
        /// </summary>
        private string _nextSceneToLoad;
        /// <summary>
        /// 是否自动跳转
        /// </summary>
        public bool m_bAutoActivation;
        /// <summary>
        /// 异步处理器
        /// </summary>
        private AsyncOperation _loadAsyncOperation;
        /// <summary>
        /// 当前进度
        /// </summary>
        private float _currentProgress;
        /// <summary>
        /// 目标进度
        /// </summary>
        private float _targetValue;
        /// <summary>
        /// 消息系统
        /// </summary>
        private LoadSceneEventArgs _loadSceneEventArgs;
        /// <summary>
        /// 当前场景名
        /// </summary>
        public string CurrentSceneName;

        /// <summary>
        /// 是否初始化完成
        /// </summary>
        private bool _isInit;
        /// <summary>
        /// Speed factor for the progress easing: 1 for plain loads and 2 for the fight scene, so
        /// that bar catches up faster.
        /// </summary>
        private int _loadingSpd = 1;

        /// <summary>
        /// 加载通用战斗场景状态
        /// </summary>
        protected bool m_bLoadCommonFightingScene;
        /// <summary>
        /// Current phase of the "s_1" load; it returns to None after the Finish step.
        /// </summary>
        protected ELoadingFightScene m_LoadingFightSceneState;
        /// <summary>
        /// Progress within the current phase, from 0 to 1, which is scaled into the overall bar.
        /// </summary>
        protected float m_PhaseProgress;

        public enum ELoadingFightScene
        {
            None,
            LoadingScene,                  //加载场景
            LoadFightLogic,              //加载关卡
            Finish
        }

        /// <summary>
        /// Until this runs, OnUpdate does nothing, so no progress events are sent and activation is
        /// never allowed.
        /// </summary>
        public void Initialize()
        {
            _isInit = true;
        }

        /// <summary>
        /// Clearing the operation and the fight flag leaves OnUpdate with nothing to do, even after
        /// a later Initialize, until LoadScene runs again.
        /// </summary>
        public void Terminate()
        {
            _isInit = false;
            m_bLoadCommonFightingScene = false;
            _loadAsyncOperation = null;
        }

        public void LoadScene(string sceneName)
        {
            // Progress and speed are reset here so values from a previous load do not leak into
            // this load's events.
            _nextSceneToLoad = sceneName;
            _currentProgress = 0f;
            _loadingSpd = 1;
            m_bLoadCommonFightingScene = sceneName == "s_1";
            if (m_bLoadCommonFightingScene)
            {
                PrepareLoadingFightScene();
            }
            // Only "Main" activates as soon as it is ready; every other scene waits until the
            // shown progress reaches 1.
            LoadNextScene(sceneName == "Main" ? true:false);
            // START goes out after the load is requested. On the bundle path, the Unity load
            // itself begins only when the bundle callback runs.
            SendLoadSceneEvents(LoadSceneProgressState.START, 0f);
        }

        public void OnUpdate()
        {
            if (!_isInit)
            {
                return;
            }
            // While the fight flag is set, the normal path below is skipped entirely, even after
            // the fight load has finished.
            if (m_bLoadCommonFightingScene)
            {
                UpdateLoadingCommmonFightingScene();
                return;
            }
            if (_loadAsyncOperation != null)
            {
                _targetValue = _loadAsyncOperation.progress;
                // Unity stops reporting progress at 0.9 while activation is held back, so 0.89 and
                // above counts as fully loaded; otherwise the bar would never reach 1.
                if (_targetValue >= 0.89f)
                {
                    _targetValue = 1f;
                }
                // Each frame the shown value moves a fraction of the remaining gap. Easing from 0
                // toward 1 with deltaTime 0.02 and speed 1, the first frame gives 0.02. The steps
                // shrink near the target, so within 0.01 the value snaps to it.
                _currentProgress = Mathf.Lerp(_currentProgress, _targetValue,
                    Time.deltaTime * _loadingSpd);
                if (_targetValue - _currentProgress <= 0.01f)
                {
                    _currentProgress = _targetValue;
                }
                SendLoadSceneEvents(LoadSceneProgressState.LOADING, _currentProgress);
                if (_currentProgress >= 1f)
                {
                    // Activation is allowed only once the bar shows full. FINISHED is sent and
                    // CurrentSceneName is updated on the frame the operation reports done.
                    _loadAsyncOperation.allowSceneActivation = true;
                    if (_loadAsyncOperation.isDone)
                    {
                        SendLoadSceneEvents(LoadSceneProgressState.FINISHED, _currentProgress);
                        _loadAsyncOperation = null;
                        CurrentSceneName = _nextSceneToLoad;
                    }
                }
            }
        }

        private void SendLoadSceneEvents(LoadSceneProgressState state, float progress)
        {
            // One args object is created lazily and then reused. Each send overwrites its fields,
            // so a listener that keeps the reference sees later values.
            if (_loadSceneEventArgs == null)
            {
                _loadSceneEventArgs = new LoadSceneEventArgs(0);
            }
            _loadSceneEventArgs.SceneName = _nextSceneToLoad;
            _loadSceneEventArgs.State = state;
            _loadSceneEventArgs.Progress = progress;
            HUSingleton<MMMessageSystem>.Instance.CastEvent(this, _loadSceneEventArgs);
        }

        private void LoadNextScene(bool autoActivation)
        {
            SceneInfoTemplate st = HUSingleton<SceneDataProvider>.Instance.GetSceneInfoBySceneName(_nextSceneToLoad);
            m_bAutoActivation = autoActivation;
            // A missing template or a FromBundle of 0 means the scene is loaded directly, without
            // a bundle.
            if (st != null && st.FromBundle > 0)
            {
                MMSingleton<ResourceManager>.Instance.LoadResourceAsync(st.ScenePath, typeof(UnityEngine.Object), ELoadRequestPrior.Middle,
                    LoadSceneBundleFinish, null, EUnloadResType.WhenEndOfMap, 300f);
                m_bAutoActivation = autoActivation;
                return;
            }
            LoadSceneBundleFinish(null, null);
        }

        private void LoadSceneBundleFinish(ResourceItem resourceItem, object param1)
        {
            // The activation flag is set right after the load starts, and it decides whether the
            // scene switches as soon as it is loaded.
            _loadAsyncOperation = SceneManager.LoadSceneAsync(_nextSceneToLoad);
            _loadAsyncOperation.allowSceneActivation = m_bAutoActivation;
        }

        public void PrepareLoadingFightScene()
        {
            m_LoadingFightSceneState = ELoadingFightScene.LoadingScene;
            m_PhaseProgress = 0;
            _currentProgress = 0;
            _loadingSpd = 2;
        }

        /// <summary>
        /// Advances the fight-scene load one step per frame. LoadingScene maps scene progress to 0
        /// to 0.7, and LoadFightLogic maps the coroutine's steps to 0.7 to 1. Finish opens the base
        /// UI and notifies the SDK before going idle.
        /// </summary>
        public void UpdateLoadingCommmonFightingScene()
        {
            switch (m_LoadingFightSceneState)
            {
                case ELoadingFightScene.LoadingScene:
                    // The operation is still null while the scene bundle loads, so this phase
                    // waits.
                    if (_loadAsyncOperation == null)
                    {
                        return;
                    }
                    _targetValue = _loadAsyncOperation.progress;
                    if (_targetValue >= 0.89f)
                    {
                        _targetValue = 1;
                    }
                    m_PhaseProgress = Mathf.Lerp(m_PhaseProgress, _targetValue, Time.deltaTime * _loadingSpd);
                    if (_targetValue - m_PhaseProgress <= 0.01f)
                    {
                        m_PhaseProgress = _targetValue;
                    }
                    // A phase progress of 0.5 shows as 0.35 overall.
                    _currentProgress = m_PhaseProgress * 0.7f;
                    SendLoadSceneEvents(LoadSceneProgressState.LOADING, _currentProgress);
                    if (m_PhaseProgress >= 1)
                    {
                        _loadAsyncOperation.allowSceneActivation = true;
                        if (_loadAsyncOperation.isDone)
                        {
                            CurrentSceneName = _nextSceneToLoad;
                            m_LoadingFightSceneState = ELoadingFightScene.LoadFightLogic;
                            // The coroutine starts only after the new scene is active. It raises
                            // _targetValue step by step, and the next phase eases toward each
                            // value.
                            MMSingleton<CoroutineManager>.Instance.StartCoroutine(LoadFightScene());
                            m_PhaseProgress = 0;
                        }
                    }
                    break;
                case ELoadingFightScene.LoadFightLogic:
                    m_PhaseProgress = Mathf.Lerp(m_PhaseProgress, _targetValue, Time.deltaTime * _loadingSpd);
                    if (_targetValue - m_PhaseProgress <= 0.01f)
                    {
                        m_PhaseProgress = _targetValue;
                    }
                    // A phase progress of 0.5 shows as 0.85 overall; FINISHED is sent only when
                    // the total reaches 1.
                    _currentProgress = 0.7f + m_PhaseProgress * 0.3f;
                    if (_currentProgress >= 1)
                    {
                        SendLoadSceneEvents(LoadSceneProgressState.FINISHED, _currentProgress);
                        m_LoadingFightSceneState = ELoadingFightScene.Finish;
                    }
                    else
                    {
                        SendLoadSceneEvents(LoadSceneProgressState.LOADING, _currentProgress);
                    }
                    break;
                // Runs on the frame after FINISHED, then sets None so the UI and SDK calls happen
                // once per load.
                case ELoadingFightScene.Finish:
                    HUSingleton<GameManager>.Instance.OpenBaseUI();
                    m_LoadingFightSceneState = ELoadingFightScene.None;
                    HUSingleton<MMSDKManager>.Instance.EnterGame();
                    break;
            }
        }

        /// <summary>
        /// Raises _targetValue to 0.2, 0.4, 0.6 and then 1 between stages. The stages initialize
        /// the game manager, load the normal map for the player's current stage, and create the
        /// player.
        /// </summary>
        private IEnumerator LoadFightScene()
        {
            yield return null;
            _targetValue = 0.2f;
            HUSingleton<GameManager>.Instance.Initialize();
            yield return new WaitForSeconds(0.1f);
            _targetValue = 0.4f;
            yield return HUSingleton<MapManager>.Instance.LoadCoroutine(HUSingleton<MapManager>.Instance.GetMapByType(EMapType.Normal, User.Me.CurStageId));
            HUSingleton<GameManager>.Instance.CreatePlayer();
            _targetValue = 0.6f;
            yield return new WaitForSeconds(0.1f);
            _targetValue = 1f;
        }

        /// <summary>
        /// If a previous load is still held back, it is allowed to activate and one frame passes
        /// before LoadScene replaces the operation.
        /// </summary>
        private IEnumerator CheckIsLastSceneLoaded(string sceneName)
        {
            if (_loadAsyncOperation != null)
            {
                if (!_loadAsyncOperation.isDone)
                {
                    _loadAsyncOperation.allowSceneActivation = true;
                    yield return null;
                }
            }
            LoadScene(sceneName);
        }

        /// <summary>
        /// CoroutineManager.Initialize is called before the scene change is started as a coroutine
        /// on it.
        /// </summary>
        public void TryLoadScene(string sceneName)
        {
            MMSingleton<CoroutineManager>.Instance.Initialize();
            MMSingleton<CoroutineManager>.Instance.StartCoroutine(CheckIsLastSceneLoaded(sceneName));
        }

        /// <summary>
        /// Reloads the "Main" scene synchronously, loading its bundle first when needed. Nothing
        /// happens if "Main" has no scene template, and no progress events are sent.
        /// </summary>
        public void ReloadLoginScene()
        {
            var stLogin = HUSingleton<SceneDataProvider>.Instance.GetSceneInfoBySceneName("Main");
            if (stLogin != null)
            {
                if (stLogin.FromBundle > 0)
                {
                    MMSingleton<ResourceManager>.Instance.LoadResource(typeof(UnityEngine.Object), stLogin.ScenePath,
                        EUnloadResType.WhenEndOfMap, 300f);
                }
                SceneManager.LoadScene(stLogin.SceneName);
            }
        }
    }
}
