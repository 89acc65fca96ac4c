/*
 * Measures round-trip time to one address. A coroutine on the CoroutineManager singleton sends an
 * ICMP ping on each interval, until the requested count is reached or without end when the count
 * is negative. PingCompletedCallback adds each reply's round trip to a running total and tracks
 * the minimum and maximum. A failed ping is charged the full 5000 ms timeout. StopPing and
 * ContinuePinging pause and resume the loop, and Close ends it.
 */
using System.Net.NetworkInformation;
using System.Text;
using System;
using System.Timers;
using System.Collections;
using BELVOLOR;

namespace MMLib
{
    public class PingInfo
    {
        private string _address;
        private int _totalRTT;
        private int _totalPingTimes;

        private int _minRTT;
        private int _maxRTT;
        //设置多少次网络延迟
        private int _maxPingTime;

        private const int _timeOutValue = 5000;

        UnityEngine.WaitForSeconds _pingInterval;
        //是否正在监听网络，多用于强制停止监听，方便以后继续监听
        private bool _working;
        private Action _onComplete;
        private IEnumerator _pingLoop;
        public int AveragePing
        {
            get
            {
                // Pings are counted when sent, but their time is added only when the reply
                // arrives. With replies of 20 and 40 ms and one failure over three sends, the
                // average is 5060 / 3 = 1686.
                if (_totalPingTimes == 0) return _timeOutValue;
                return _totalRTT / _totalPingTimes;
            }
        }

        public int MaxPing => _maxRTT;
        public int MinPing => _minRTT;

        public PingInfo(string address)
        {
            _address = address;
        }

        public void StartToPing(float interval, int pingTimes = -1, Action onComplete = null)
        {
            if (interval < 0)
            {
                MMLogger.LogError("设置的ping间隔不能小于0");
                return;
            }

            // ResetData clears _onComplete, so the callback has to be assigned after this call.
            // Any running loop is stopped before a new one starts, so two loops never share the
            // counters.
            ResetData();
            _pingInterval = new UnityEngine.WaitForSeconds(interval);
            _maxPingTime = pingTimes;
            _working = true;
            _onComplete = onComplete;
            if (_pingLoop != null) MMSingleton<CoroutineManager>.Instance.StopCoroutine(_pingLoop);
            _pingLoop = PingLoop();
            MMSingleton<CoroutineManager>.Instance.StartCoroutine(_pingLoop);
        }

        public void ContinuePinging()
        {
            _working = true;
        }

        public void StopPing()
        {
            _working = false;
        }

        /// <summary>
        /// 方便同一个 pingInfo 对象停止和继续 ping
        /// </summary>
        public void Close()
        {
            StopPing();
            // Clearing the handle ends the loop for good: ContinuePinging alone cannot restart it,
            // and only StartToPing can.
            if (_pingLoop != null) MMSingleton<CoroutineManager>.Instance.StopCoroutine(_pingLoop);
            _pingLoop = null;
        }

        private void ResetData()
        {
            _totalPingTimes = 0;
            _totalRTT = 0;

            // The minimum starts at the timeout, so the first successful reply replaces it.
            _minRTT = _timeOutValue;
            _maxRTT = 0;
            _onComplete = null;
        }

        IEnumerator PingLoop()
        {
            // _working is checked before each ping, so StopPing pauses the loop and
            // ContinuePinging resumes it.
            while (_maxPingTime < 0 || _totalPingTimes < _maxPingTime)
            {
                if (!_working) { yield return _pingInterval; continue; }
                PingOnce();
                _totalPingTimes += 1;
                yield return _pingInterval;
            }
            if (_onComplete != null)
            {
                _onComplete();
            }
        }

        void PingOnce()
        {
            Ping sender = new Ping();
            // Uses a TTL of 64 hops with the don't-fragment flag set, and a 32-byte payload.
            PingOptions options = new PingOptions(64, true);
            byte[] buffer = System.Text.Encoding.ASCII.GetBytes("aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa");
            sender.PingCompleted += PingCompletedCallback;
            sender.SendAsync(_address, _timeOutValue, buffer, options, null);
        }

        void PingCompletedCallback(System.Object sender, PingCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MMLogger.LogWarning("Ping failed: " + e.Error.ToString());
            }

            PingReply reply = e.Reply;
            if (reply != null && reply.Status == IPStatus.Success)
            {
                int rtt = (int)reply.RoundtripTime;
                _totalRTT += rtt;
                if (rtt < _minRTT) _minRTT = rtt;
                if (rtt > _maxRTT) _maxRTT = rtt;
            }
            else
            {
                // A failure sets the maximum to the timeout and leaves the minimum unchanged.
                _totalRTT += _timeOutValue;
                _maxRTT = _timeOutValue; 
            }
        }
    }
}
