// Part of the UnityEngine stand-in: Time (advanced once a frame by Engine.Step).
using System;
using System.Diagnostics;

namespace UnityEngine
{
    public class Time
    {
        internal static Stopwatch s_Clock = Stopwatch.StartNew();
        internal static float s_Time;
        internal static float s_DeltaTime;
        internal static int s_FrameCount;

        public static float time { get { return s_Time; } }
        public static float deltaTime { get { return s_DeltaTime; } }
        public static float smoothDeltaTime { get { return s_DeltaTime; } }
        public static float unscaledTime { get { return s_Time; } }
        public static float unscaledDeltaTime { get { return s_DeltaTime; } }
        /// <summary>
        /// Read-only here; Unity lets it be set.
        /// </summary>
        public static float fixedDeltaTime { get { return 0.02f; } }
        public static float realtimeSinceStartup { get { return (float)s_Clock.Elapsed.TotalSeconds; } }
        public static int frameCount { get { return s_FrameCount; } }
    }
}
