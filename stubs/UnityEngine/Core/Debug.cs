// Part of the UnityEngine stand-in: Debug writes to the console and to the Application log callback.
using System;

namespace UnityEngine
{
    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4
    }

    public class Debug
    {
        public static bool isDebugBuild { get { return true; } }

        public static void Log(object message) { Write(LogType.Log, message, null); }

        public static void LogWarning(object message) { Write(LogType.Warning, message, null); }

        public static void LogError(object message) { Write(LogType.Error, message, null); }

        public static void LogException(Exception exception) { Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.ToString()); }

        static void Write(LogType type, object message, string stackTrace)
        {
            string text = message != null ? message.ToString() : "Null";
            if (type == LogType.Log) Console.Out.WriteLine(text);
            else Console.Error.WriteLine(type + ": " + text + (stackTrace != null ? "\n" + stackTrace : ""));
            Application.LogCallback cb = Application.s_LogCallback;
            if (cb != null) cb(text, stackTrace ?? "", type);
        }
    }
}
