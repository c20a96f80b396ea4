// Part of the UnityEngine stand-in: Application (paths under Engine.AssetFolder, levels, quit, log callback).
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        Android = 11,
        LinuxPlayer = 13
    }

    public sealed class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        internal static LogCallback s_LogCallback;
        internal static bool s_QuitRequested;
        internal static string s_LoadedLevelName = "";
        internal static int s_LoadedLevel;

        public static string dataPath { get { return Engine.AssetFolder.Replace('\\', '/'); } }

        public static string streamingAssetsPath { get { return dataPath + "/StreamingAssets"; } }

        public static string persistentDataPath
        {
            get
            {
                // Unlike Unity, whose persistent folder lies outside the data folder, this one
                // sits inside dataPath and is created on every read.
                string p = dataPath + "/Persistent";
                Directory.CreateDirectory(p);
                return p;
            }
        }

        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

        public static bool isEditor { get { return false; } }

        public static bool isPlaying { get { return true; } }

        public static string unityVersion { get { return "4.6.9f1"; } }

        public static int targetFrameRate { get; set; } = -1;

        public static string loadedLevelName { get { return s_LoadedLevelName; } }

        public static void RegisterLogCallback(LogCallback handler) { s_LogCallback = handler; }

        // The level is built at the end of this frame from the builder that Engine.RegisterScene registered.
        public static void LoadLevel(string name) { Engine.LoadLevel(name); }

        public static AsyncOperation LoadLevelAsync(string levelName) { return Engine.LoadLevel(levelName); }

        public static void Quit() { s_QuitRequested = true; }
    }
}
