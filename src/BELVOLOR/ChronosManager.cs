/*
 * Runs one slow-motion window at a time. StartBulletTime saves the current FightTimescale, applies
 * a reduced one and records a duration and a completion callback. OnUpdate counts unscaled real
 * time and, once the duration has passed, restores the saved scale, clears the working flag and
 * invokes the callback. Initialize must run before StartBulletTime, and after Terminate OnUpdate
 * does nothing.
 */
using FrameSync;
using MMLib;
using System;
using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// A single instance, reused by every window; Working is what refuses overlapping windows.
    /// </summary>
    public class ChronosState
    {
        public bool Working;       //工作状态
        public float Duration;     //持续时间
        public Action OnCompleteEvent;  //时间完成回调
        public float StartTimeScale;
    }

    //时空管理
    public class ChronosManager :  HUSingleton<ChronosManager>
    {
        //经过时间
        protected float m_fElapsedTimer;

        protected ChronosState m_ChronosState;


        public void Initialize()
        {
            m_ChronosState = new ChronosState();
            m_ChronosState.Working = false;
        }

        public void Terminate()
        {
            m_ChronosState = null;
        }

        public bool StartBulletTime(Action OnCompleteEvent = null, float duration = 1f, 
            float fTimescale = 0.05f)
        {
            // In fast-pass mode there is no slowdown: the callback fires at once and the call
            // counts as success.
            if (GameManager.Instance.IsFastPassMode())
            {
                if (OnCompleteEvent != null)
                    OnCompleteEvent();
                return true;
            }

            // A second call during an active window is logged and refused; its callback never
            // runs.
            if (m_ChronosState.Working)
            {
                MMLogger.LogError("多次重复调用");
                return false;
            }
            m_ChronosState.Duration = duration;
            m_ChronosState.Working = true;
            m_ChronosState.OnCompleteEvent = OnCompleteEvent;
            // Saving the previous scale means the restore returns to whatever was set before, not
            // to a fixed 1.
            m_ChronosState.StartTimeScale = FrameSyncManager.Instance.FightTimescale;
            FrameSyncManager.Instance.FightTimescale = fTimescale;
            m_fElapsedTimer = 0;
            return true;
        }

        public void OnUpdate()
        {
            if (m_ChronosState == null || !m_ChronosState.Working)
                return;

            // Unscaled time makes the window last duration real seconds regardless of the
            // slowdown; with the defaults, 1 second at scale 0.05.
            m_fElapsedTimer += Time.unscaledDeltaTime;

            if (m_fElapsedTimer >= m_ChronosState.Duration)
            {
                FrameSyncManager.Instance.FightTimescale = m_ChronosState.StartTimeScale;
                // Working is cleared before the callback runs, so the callback may start another
                // window.
                m_ChronosState.Working = false;
                if (m_ChronosState.OnCompleteEvent != null)
                    m_ChronosState.OnCompleteEvent();
            }
        }
    }
}
