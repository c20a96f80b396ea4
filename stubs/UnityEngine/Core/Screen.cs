// Part of the UnityEngine stand-in: Screen (a fixed-size window that SetResolution changes).
using System;

namespace UnityEngine
{
    public enum ScreenOrientation
    {
        Unknown = 0,
        Portrait = 1,
        PortraitUpsideDown = 2,
        LandscapeLeft = 3,
        LandscapeRight = 4,
        AutoRotation = 5,
        Landscape = 3
    }

    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
        public int refreshRate { get; set; }
    }

    public sealed class Screen
    {
        static int s_Width = 1280;
        static int s_Height = 720;
        static bool s_FullScreen;

        public static int width { get { return s_Width; } }
        public static int height { get { return s_Height; } }
        public static bool fullScreen { get { return s_FullScreen; } set { s_FullScreen = value; } }
        public static float dpi { get { return 96f; } }

        public static Resolution currentResolution
        {
            get { Resolution r = new Resolution(); r.width = s_Width; r.height = s_Height; r.refreshRate = 30; return r; }
        }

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
