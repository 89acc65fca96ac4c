/*
 * Schedules callbacks on key-frame time. Invoke and InvokeTime take an entry from the pool, reset
 * it and add it to m_TimeEntityList. OnKeyFrame advances each live entry by the frame delta and
 * calls Function when its delay or interval has elapsed; when the entry finishes, it is removed,
 * FinishFun is called and the entry goes back to the pool. Count mode calls Function a fixed
 * number of times, while Time mode calls it from the end of the delay until DurationTime has
 * passed. Initialize must run first because it creates the pool and the list; cancelling also runs
 * FinishFun.
 */
using UnityEngine;
using System.Collections.Generic;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 帧时间管理器
    /// </summary>
    public class FrameTimerManager : MMLib.HUSingleton<FrameTimerManager>
    {
        #region 定义

        public delegate void TimeFunction(object userData);

        /// <summary>
        /// 帧时间条目，用于InvokeTime
        /// </summary>
        public class FrameTimeEntity
        {
            public TimeFunction Function;
            public TimeFunction FinishFun;
            public object UserData;

            public int DelayTime;
            /// <summary>
            /// Calls still owed in Count mode; it is decremented before each call.
            /// </summary>
            public int Count;
            public int IntervalTime;
            /// <summary>
            /// False until DelayTime has elapsed; Reset sets it back to false.
            /// </summary>
            public bool Activate;
            /// <summary>
            /// Time since scheduling in Count mode; in Time mode it restarts at 0 on activation and
            /// then measures the duration.
            /// </summary>
            public int ElapsedTimer;
            /// <summary>
            /// Time since the last interval call; anything above IntervalTime is carried over to
            /// the next interval.
            /// </summary>
            public int IntervalTimer;

            /// <summary>
            /// Extra wait after the last call before FinishFun runs; 0 means the entry finishes in
            /// the same frame.
            /// </summary>
            public int DelayFinishTime;
            public int DelayFinishTimer;

            /// <summary>
            /// Time-mode length counted from activation; 0 or less keeps the entry running until it
            /// is cancelled.
            /// </summary>
            public int DurationTime;

            public FrameTimeMode Mode = FrameTimeMode.Count;

            /// <summary>
            /// Called on every entry taken from the pool, because recycled entries keep their old
            /// values.
            /// </summary>
            public void Reset()
            {
                Function = null;
                UserData = null;
                FinishFun = null;
                DelayTime = 0;
                Count = 0;
                IntervalTime = 0;
                Activate = false;
                ElapsedTimer = 0;
                IntervalTimer = 0;

                DelayFinishTime = 0;
                DelayFinishTimer = 0;

                Mode = FrameTimeMode.Count;
                DurationTime = 0;
            }
        }

        /// <summary>
        /// 计时模式
        /// </summary>
        public enum FrameTimeMode
        {
            Count,
            Time,
        }

        #endregion

        #region 成员字段
        protected HUClassObjectPool<FrameTimeEntity> m_TimeEntityPool;
        protected List<FrameTimeEntity> m_TimeEntityList;
        protected bool m_bInitialized = false;
        /// <summary>
        /// Reused snapshot buffer for OnKeyFrame, so no new list is needed each frame.
        /// </summary>
        private readonly List<FrameTimeEntity> m_UpdateList = new List<FrameTimeEntity>();
        #endregion

        #region 构造，析构 ，初始化，结束

        public void Initialize()
        {
            // Repeated calls keep the existing pool and list.
            if (m_bInitialized)
                return;

            m_TimeEntityPool = new HUClassObjectPool<FrameTimeEntity>(50);
            m_TimeEntityList = new List<FrameTimeEntity>();
            m_bInitialized = true;
        }

        public void Terminate()
        {
            // Drops pending entries without calling FinishFun or returning them to the pool.
            m_bInitialized = false;
            m_TimeEntityList.Clear();
        }

        #endregion

        #region 反射实现

        /// <summary>
        /// 延迟time帧，执行function1次
        /// </summary>
        /// <param name="nDelayTime"></param>
        /// <param name="function"></param>
        /// <param name="userData"></param>
        public void Invoke(int nDelayTime, TimeFunction function, object userData = null,
            TimeFunction finishFuc = null, int nDelayFinishTime = 0)
        {
            FrameTimeEntity entity = GetFrmeTimeEntity();
            entity.Function = function;
            entity.UserData = userData;
            entity.DelayTime = nDelayTime;
            // A single call: Count 1 with no interval.
            entity.Count = 1;
            entity.FinishFun = finishFuc;
            entity.DelayFinishTime = nDelayFinishTime;
            entity.Mode = FrameTimeMode.Count;

            m_TimeEntityList.Add(entity);
        }


        /// <summary>
        /// 延迟time帧，执行functionX次，间隔num帧
        /// </summary>
        /// <param name="nDelayTime"></param>
        /// <param name="nIntervalTime"></param>
        /// <param name="nCount"></param>
        /// <param name="function"></param>
        /// <param name="userData"></param>
        public void Invoke(int nDelayTime, int nIntervalTime, int nCount,
            TimeFunction function, object userData = null,
            TimeFunction finishFuc = null, int nDelayFinishTime = 0)
        {
            FrameTimeEntity entity = GetFrmeTimeEntity();
            entity.Function = function;
            entity.UserData = userData;
            entity.DelayTime = nDelayTime;
            // Example: delay 100, interval 50 and count 3 with a frame delta of 50 call Function
            // at elapsed 100, 150 and 200, and the entry then finishes in that same frame unless
            // nDelayFinishTime is set.
            entity.Count = nCount;
            entity.IntervalTime = nIntervalTime;
            entity.FinishFun = finishFuc;
            entity.DelayFinishTime = nDelayFinishTime;
            entity.Mode = FrameTimeMode.Count;
            m_TimeEntityList.Add(entity);

        }

        /// <summary>
        /// 延迟nDelayTime帧nIntervalTime调用一次function，持续nDurationTime帧
        /// </summary>
        /// <param name="nDelayTime"></param>
        /// <param name="nIntervalTime"></param>
        /// <param name="nDurationTime"></param>
        /// <param name="function"></param>
        /// <param name="userData"></param>
        /// <param name="finishFuc"></param>
        /// <param name="nDelayFinishTime"></param>
        public void InvokeTime(int nDelayTime, int nIntervalTime, int nDurationTime,
            TimeFunction function, object userData = null,
            TimeFunction finishFuc = null, int nDelayFinishTime = 0)
        {
            FrameTimeEntity entity = GetFrmeTimeEntity();
            entity.Function = function;
            entity.UserData = userData;
            entity.DelayTime = nDelayTime;
            entity.IntervalTime = nIntervalTime;
            entity.FinishFun = finishFuc;
            entity.DelayFinishTime = nDelayFinishTime;

            // Example: delay 0, interval 100, duration 300 and delta 50 call Function at
            // activation, then again 50, 150 and 250 after it, and the entry finishes once more
            // than 300 has passed since activation.
            entity.DurationTime = nDurationTime;
            entity.Mode = FrameTimeMode.Time;
            m_TimeEntityList.Add(entity);
        }
        #endregion

        #region 取消相关
        /// <summary>
        /// 取消具体function
        /// </summary>
        /// <param name="function"></param>
        public void CancelInvoke(TimeFunction function)
        {
            //找到并取消
            for (int i = m_TimeEntityList.Count - 1; i >= 0; --i)
            {
                FrameTimeEntity entity = m_TimeEntityList[i];
                // Matches by delegate equality, so every entry registered with the same function
                // is cancelled and runs its FinishFun first; walking backwards keeps RemoveAt from
                // shifting entries not yet visited.
                if (entity.Function != null && entity.Function == function)
                {
                    if (entity.FinishFun != null)
                        entity.FinishFun(entity.UserData);

                    m_TimeEntityList.RemoveAt(i);
                    m_TimeEntityPool.Recycle(entity);
                }
            }
        }

        /// <summary>
        /// 取消所有已注册function
        /// </summary>
        public void CancelAllInvokes()
        {
            //找到并取消
            for (int i = m_TimeEntityList.Count - 1; i >= 0; --i)
            {
                FrameTimeEntity entity = m_TimeEntityList[i];
                if (entity != null)
                {
                    // FinishFun runs for each pending entry, and then the list is cleared in one
                    // step.
                    if (entity.FinishFun != null)
                        entity.FinishFun(entity.UserData);

                    m_TimeEntityPool.Recycle(entity);
                }
            }
            m_TimeEntityList.Clear();
        }
        #endregion

        #region 帧更新
        /// <summary>
        /// 每帧最后调用
        /// </summary>
        public void OnKeyFrame(int nFrameDelta)
        {
            // A copy of the list is iterated from the end, so finished entries can be removed from
            // the live list. Entries added by callbacks during this pass are not in the copy and
            // wait for the next key frame.
            m_UpdateList.Clear();
            m_UpdateList.AddRange(m_TimeEntityList);
            for (int i = m_UpdateList.Count - 1; i >= 0; --i)
            {
                FrameTimeEntity entity = m_UpdateList[i];
                // Skips entries that an earlier callback in this pass has cancelled.
                if (!m_TimeEntityList.Contains(entity))
                    continue;

                //usetime
                entity.ElapsedTimer += nFrameDelta;

                if (entity.Mode == FrameTimeMode.Count)
                {
                    // An entry created with a count of 0 or less goes straight to the finish step
                    // without calling Function.
                    if (entity.Count > 0)
                    {
                        //首次功能延迟
                        if (!entity.Activate)
                        {
                            // The first call waits for the whole DelayTime, measured from
                            // scheduling.
                            if (entity.ElapsedTimer < entity.DelayTime)
                                continue;

                            entity.Activate = true;
                        }
                        //间歇功能延迟
                        else
                        {
                            entity.IntervalTimer += nFrameDelta;
                            if (entity.IntervalTimer < entity.IntervalTime)
                                continue;

                            // Subtracting instead of zeroing keeps the overshoot, so a delta of 60
                            // against an interval of 50 leaves 10 toward the next call.
                            entity.IntervalTimer -= entity.IntervalTime;
                        }

                        --entity.Count;

                        if (entity.Function != null)
                            entity.Function(entity.UserData);
                        // Stops working on the entry if its own callback cancelled or reused it.
                        if (!IsLive(entity))
                            continue;

                    }

                    // Checked in the same frame as the final call, so finishing needs no extra
                    // frame.
                    if (entity.Count <= 0)
                    {
                        //结束功能延迟
                        if(entity.DelayFinishTime > 0)
                        {
                            entity.DelayFinishTimer += nFrameDelta;
                            if (entity.DelayFinishTimer < entity.DelayFinishTime)
                                continue;
                        }

                        // Removed before FinishFun runs, so FinishFun can schedule or cancel
                        // timers without meeting this entry.
                        m_TimeEntityList.Remove(entity);
                        //走到最后
                        if (entity.FinishFun != null)
                            entity.FinishFun(entity.UserData);

                        m_TimeEntityPool.Recycle(entity);
                    }
                }
                else if (entity.Mode == FrameTimeMode.Time)
                {
                    //delaytime
                    if(!entity.Activate)
                    {
                        if (entity.ElapsedTimer < entity.DelayTime)
                            continue;

                        entity.Activate = true;
                        // Duration is measured from activation, not from scheduling.
                        entity.ElapsedTimer = 0;

                        // Time mode fires once as soon as it activates, and in the same frame the
                        // delta is also added toward the first interval.
                        if (entity.Function != null)
                            entity.Function(entity.UserData);
                        if (!IsLive(entity))
                            continue;
                    }

                    // The comparison is inclusive, so the entry is still called while ElapsedTimer
                    // equals DurationTime.
                    if (entity.DurationTime <= 0 || entity.ElapsedTimer <= entity.DurationTime)
                    {
                        entity.IntervalTimer += nFrameDelta;
                        if (entity.IntervalTimer >= entity.IntervalTime)
                        {
                            entity.IntervalTimer -= entity.IntervalTime;

                            if (entity.Function != null)
                                entity.Function(entity.UserData);

                        }
                    }
                    else
                    {
                        //结束功能延迟
                        if (entity.DelayFinishTime > 0)
                        {
                            entity.DelayFinishTimer += nFrameDelta;
                            if (entity.DelayFinishTimer < entity.DelayFinishTime)
                                continue;
                        }

                        m_TimeEntityList.Remove(entity);
                        //走到最后
                        if (entity.FinishFun != null)
                            entity.FinishFun(entity.UserData);

                        m_TimeEntityPool.Recycle(entity);
                    }

                }
            }
        }


        /// <summary>
        /// 重置
        /// </summary>
        public void OnResetStatus()
        {
            CancelAllInvokes();
        }

        #endregion

        #region 内部函数
        FrameTimeEntity GetFrmeTimeEntity()
        {
            // Every scheduled entry is reset here before its fields are set.
            FrameTimeEntity entity = m_TimeEntityPool.Spawn(true);
            entity.Reset();
            return entity;
        }

        private bool IsLive(FrameTimeEntity entity)
        {
            // A callback may cancel the entry it belongs to, or have it reset and reused.
            return entity.Activate && m_TimeEntityList.Contains(entity);
        }
        #endregion
    }
}
