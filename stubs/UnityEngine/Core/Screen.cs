// Part of the UnityEngine stand-in: Screen (a fixed-size window that SetResolution changes).
using System;

namespace UnityEngine
{
    public enum ScreenOrientation
    {
        Portrait = 1,
        LandscapeLeft = 3,
        AutoRotation = 5
    }

    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
    }

    public sealed class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public sealed class Screen
    {
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
        static int s_Width = 1280;
        static int s_Height = 720;
        static bool s_FullScreen;

        public static int width { get { return s_Width; } }
        public static int height { get { return s_Height; } }
        public static bool fullScreen { get { return s_FullScreen; } set { s_FullScreen = value; } }

        public static Resolution currentResolution
        {
            get { Resolution r = new Resolution(); r.width = s_Width; r.height = s_Height; return r; }
        }

        /// <summary>
        /// Takes effect at once here; Unity applies it only when the current frame ends.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            s_Width = width;
            s_Height = height;
            s_FullScreen = fullscreen;
        }

        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
        public static bool autorotateToLandscapeLeft { get; set; }
        public static bool autorotateToLandscapeRight { get; set; }
        public static bool autorotateToPortrait { get; set; }
        public static bool autorotateToPortraitUpsideDown { get; set; }
    }
}
