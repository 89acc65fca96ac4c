// Stand-in for UnityEngine.Debug: log lines to the console (errors to standard error); drawing helpers do nothing.
using System;

namespace UnityEngine
{
    public interface ILogger
    {
        bool logEnabled { get; set; }
    }

    public sealed class Logger : ILogger
    {
        public bool logEnabled { get; set; } = true;
    }

    public static class Debug
    {
        private static readonly Logger s_Logger = new Logger();

        public static ILogger logger
        {
            get { return s_Logger; }
        }

        public static void Log(object message)
        {
            if (s_Logger.logEnabled)
                Console.Out.WriteLine(ToText(message));
        }

        public static void LogWarning(object message)
        {
            if (s_Logger.logEnabled)
                Console.Out.WriteLine("[Warning] " + ToText(message));
        }

        public static void LogError(object message)
        {
            if (s_Logger.logEnabled)
                Console.Error.WriteLine("[Error] " + ToText(message));
        }

        public static void LogException(Exception exception)
        {
            if (s_Logger.logEnabled)
                Console.Error.WriteLine("[Exception] " + exception);
        }

        /// <summary>
        /// Both DrawLine overloads and DrawRay have empty bodies here, while Unity draws the line
        /// in the Scene view, for the given duration where one is passed.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color)
        {
        }

        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration)
        {
        }

        public static void DrawRay(Vector3 start, Vector3 dir, Color color)
        {
        }

        private static string ToText(object message)
        {
            return message == null ? "Null" : message.ToString();
        }
    }
}
