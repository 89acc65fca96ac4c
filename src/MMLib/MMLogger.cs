/*
 * Routes log messages to Unity's Debug log by channel. Every static Log method goes through Write,
 * which checks the switched-off set of the MMSingleton<MMLogger> instance. EnableChannel and
 * DisableAllChannel therefore take effect only when called on that same instance. Warnings and
 * errors go to Debug.LogWarning and Debug.LogError, and the other channels go to Debug.Log.
 */
using System.Collections.Generic;
using UnityEngine;

namespace MMLib
{
    /// <summary>
    /// Writes to the engine log through channels; every channel is on until it is switched off, and
    /// a message on a channel that is off is dropped.
    /// </summary>
    public class MMLogger
    {
        public enum LOGCHANNEL
        {
            LOG_DEFAULT,
            LOG_INFO,
            LOG_WARNING,
            LOG_ERROR,
            LOG_SERVER,
        }

        /// <summary>
        /// Holds the channels that are off rather than those that are on, so an empty set lets
        /// every channel log, including any value later added to the enum.
        /// </summary>
        private HashSet<LOGCHANNEL> _disabledChannels = new HashSet<LOGCHANNEL>();

        public void EnableChannel(LOGCHANNEL channel, bool enable)
        {
            if (enable)
            {
                _disabledChannels.Remove(channel);
            }
            else
            {
                _disabledChannels.Add(channel);
            }
        }

        public void DisableAllChannel()
        {
            // Adds each enum value, and HashSet.Add ignores a channel that is already present.
            // Channels are then switched back on one at a time with EnableChannel(channel, true).
            foreach (LOGCHANNEL channel in System.Enum.GetValues(typeof(LOGCHANNEL)))
            {
                _disabledChannels.Add(channel);
            }
        }

        public bool IsChannelEnabled(LOGCHANNEL channel)
        {
            return !_disabledChannels.Contains(channel);
        }

        public static void Log(object message)
        {
            Write(LOGCHANNEL.LOG_DEFAULT, message);
        }

        public static void LogDefault(object message)
        {
            Write(LOGCHANNEL.LOG_DEFAULT, message);
        }

        public static void LogInfo(object message)
        {
            Write(LOGCHANNEL.LOG_INFO, message);
        }

        public static void LogWarning(object message)
        {
            Write(LOGCHANNEL.LOG_WARNING, message);
        }

        public static void LogError(object message)
        {
            Write(LOGCHANNEL.LOG_ERROR, message);
        }

        /// <summary>
        /// The battle server's log, tagged so it stands apart from the client's.
        /// </summary>
        public static void LogServer(object message)
        {
            // A null message gives just "[Server] ", since string concatenation treats null as
            // empty.
            Write(LOGCHANNEL.LOG_SERVER, "[Server] " + message);
        }

        private static void Write(LOGCHANNEL channel, object message)
        {
            if (!MMSingleton<MMLogger>.Instance.IsChannelEnabled(channel))
            {
                return;
            }

            switch (channel)
            {
                case LOGCHANNEL.LOG_WARNING:
                    Debug.LogWarning(message);
                    break;
                case LOGCHANNEL.LOG_ERROR:
                    Debug.LogError(message);
                    break;
                default:
                    Debug.Log(message);
                    break;
            }
        }
    }
}
