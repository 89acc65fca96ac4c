using System;
using System.Collections;
using MMLib;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Runs coroutines for classes that are not MonoBehaviours, on a hidden object that survives scene
/// loads. Initialize creates the object; the other calls create it when it is missing.
/// </summary>
public class CoroutineManager : MMSingleton<CoroutineManager>
{
    private class CoroutineRunner : MonoBehaviour
    {
    }

    private CoroutineRunner _runner;

    public void Initialize()
    {
        if (_runner != null)
        {
            return;
        }
        GameObject go = new GameObject("CoroutineManager");
        Object.DontDestroyOnLoad(go);
        _runner = go.AddComponent<CoroutineRunner>();
    }

    public Coroutine StartCoroutine(IEnumerator routine)
    {
        Initialize();
        return _runner.StartCoroutine(routine);
    }

    /// <summary>
    /// Stops the coroutines started with this very enumerator object.
    /// </summary>
    public void StopCoroutine(IEnumerator routine)
    {
        if (_runner != null)
        {
            _runner.StopCoroutine(routine);
        }
    }

    /// <summary>
    /// Calls action once after delay seconds of game time.
    /// </summary>
    public void Invoke(Action action, float delay)
    {
        StartCoroutine(InvokeRoutine(action, new WaitForSeconds(delay)));
    }

    /// <summary>
    /// Calls action at the end of the current frame, after every Update and LateUpdate.
    /// </summary>
    public void InvokeEndFrame(Action action)
    {
        StartCoroutine(InvokeRoutine(action, new WaitForEndOfFrame()));
    }

    private IEnumerator InvokeRoutine(Action action, YieldInstruction wait)
    {
        yield return wait;
        if (action != null)
        {
            action();
        }
    }
}
