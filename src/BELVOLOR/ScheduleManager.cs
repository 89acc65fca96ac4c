/*
 * Keeps a local copy of server time in Unix seconds and uses it to fire scheduled entries and to
 * watch the login-server link. SetServerTime seeds the clock, and OnUpdate advances it by one
 * second for each whole second of accumulated frame time. Each one-second step runs CheckSchedule
 * and then CheckLSInfo. AddSchedule refuses duplicates and entries that are already past due.
 * Secs2NextReset rolls the stored reset time forward by whole days until it is no longer behind
 * the clock, so SetNextResetTime should be called before relying on it.
 */
using MMLib;
using UnityEngine;
using System.Collections.Generic;

namespace BELVOLOR
{
    /// <summary>
    /// 日历管理器
    /// </summary>
    public class ScheduleManager : HUSingleton<ScheduleManager>
    {
        /// <summary>
        /// Seconds in one day (24 × 60 × 60 = 86400), the step used to roll the reset time forward.
        /// </summary>
        static class ConstValues { public const long SECONDS_IN_ONE_DAY = 24 * 60 * 60; }

        /// <summary>
        /// Pending entries; each is removed once its arrive action has run, or at once if it is
        /// null.
        /// </summary>
        private List<ScheduleInfo> _scheduleList = new List<ScheduleInfo>();
        /// <summary>
        /// Scratch list that CheckSchedule refills on every step with the entries to remove, so the
        /// pending list is not changed while it is being indexed.
        /// </summary>
        private List<ScheduleInfo> _finishedList = new List<ScheduleInfo>();

        /// <summary>
        /// Starts at zero until SetServerTime is called, then advances locally in OnUpdate.
        /// </summary>
        private long _serverTime = 0;
        public long ServerTime { get { return _serverTime; } }

        /// <summary>
        /// 下次自然重置时间（以秒为单位的Unit Time Stamp）
        /// </summary>
        private long _nextResetTime = 0;

        /// <summary>
        /// 距离下次界面重置的时间（单位：秒）
        /// </summary>
        public long Secs2NextReset
        {
            get
            {
                // When the reset time has fallen behind, it is rolled forward first, so the result
                // is never negative.
                if (_nextResetTime < _serverTime)
                {
                    RecalculateNextResetTime();
                }
                return _nextResetTime - _serverTime;
            }
        }

        /// <summary>
        /// 计时器逻辑
        /// </summary>
        private float _tick = 0;
        /// <summary>
        /// 在GameManager update中被调用
        /// </summary>
        public void OnUpdate()
        {
            // At most one second is consumed per call, so after a frame longer than a second the
            // clock catches up over later frames.
            _tick += Time.deltaTime;
            if (_tick >= 1)
            {
                _serverTime += 1;//服务器时间 加1s
                _tick -= 1;
                // Schedules and the login-server check run only on the one-second step, not on
                // every frame.
                CheckSchedule();
                CheckLSInfo();
            }
        }
        /// <summary>
        /// 整理现场工作
        /// </summary>
        public void Terminate()
        {
            // Only the lists are cleared; server time and reset time keep their values.
            _scheduleList.Clear();
            _finishedList.Clear();
        }

        public void AddSchedule(ScheduleInfo schedule)
        {
            if (_scheduleList.Contains(schedule))
                return;
            // An entry whose STime is already behind the clock is rejected with a warning; one due
            // exactly now is accepted and fires on the next step.
            if (CheckOverDated(schedule))
                return;
            _scheduleList.Add(schedule);
        }
        public void RemoveSchedule(ScheduleInfo schedule)
        {
            if (_scheduleList.Contains(schedule))
            {
                _scheduleList.Remove(schedule);
            }
        }
        public bool ContainSchedule(string scheduleName)
        {
            // Matches by name, so any pending entry with that name counts, even if it is a
            // different instance.
            return _scheduleList.Exists((s) => s.ScheduleName == scheduleName);
        }

        #region 服务器发下来的

        /// <summary>
        /// 设置与服务器的同步时间
        /// </summary>
        public void SetServerTime(long time)
        {
            // Replaces the clock outright; the sub-second remainder in _tick is kept.
            _serverTime = time;
            MMLogger.Log("current server time = " + TimeHelper.UnixTimeStampToDateTime(time));
        }

        public void SetNextResetTime(long nextResetTime)
        {
            _nextResetTime = nextResetTime;
        }

        #endregion

        #region members

        /// <summary>
        /// 检查是否有已经到时间的日历
        /// </summary>
        private void CheckSchedule()
        {
            _finishedList.Clear();
            for (int i = 0; i < _scheduleList.Count; i++)
            {
                var s = _scheduleList[i];
                // Null entries are queued for removal without invoking anything.
                if (s == null)
                {
                    _finishedList.Add(s);
                    continue;
                }
                // The update action runs on every step, including the step on which the entry
                // arrives.
                s.InvokeUpdateAction();
                if (_serverTime >= s.STime)
                {
                    s.InvokeArriveAction();
                    _finishedList.Add(s);
                }
            }
            // Removal happens after the scan so that the indices in the first loop stay valid.
            for (int i = 0; i < _finishedList.Count; i++)
            {
                var s = _finishedList[i];
                _scheduleList.Remove(s);
            }
        }
        /// <summary>
        /// 检查与登录服的交互
        /// </summary>
        private void CheckLSInfo()
        {
            // A LastReceTime of zero means nothing has been received yet, so no check is made.
            // Otherwise, once 90 or more local seconds have passed, both connection callbacks are
            // detached before CloseLSNetwork is called.
            if (LS2CSHandler.LastReceTime != 0 && ServerTime - LS2CSHandler.LastReceTime >= 90)
            {
                MMLogger.Log("距离上次与登录服有交流已经超过90s，关闭登录服连接");
                MMSingleton<NetworkManager>.Instance.OnLSConnected = null;
                MMSingleton<NetworkManager>.Instance.OnLSDisConnected = null;
                MMSingleton<NetworkManager>.Instance.CloseLSNetwork();
            }
        }

        /// <summary>
        /// 检查日历信息是否已经过期
        /// </summary>
        private bool CheckOverDated(ScheduleInfo scheInfo)
        {
            // The comparison is strict, so an entry due exactly at the current second is not
            // overdue.
            if (_serverTime > scheInfo.STime)
            {
                MMLogger.LogWarning("这个日历信息已经过期了");
                return true;
            }
            return false;
        }

        /// <summary>
        /// 计算下次界面重置时间。并保存到_nextResetTime
        /// </summary>
        private void RecalculateNextResetTime()
        {
            // Adds whole days until the reset time is not behind. For example, with a reset time
            // of 1000 and a server time of 90000, it becomes 87400 and then 173800, so
            // Secs2NextReset gives 83800.
            while (_nextResetTime < _serverTime)
            {
                _nextResetTime += ConstValues.SECONDS_IN_ONE_DAY;
            }
        }
        #endregion
    }
}
