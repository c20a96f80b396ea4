// Part of the UnityEngine stand-in: Input reads the keys and touches queued by Engine.EnqueueKey/EnqueueTouches.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        Escape = 27,
        F12 = 293
    }

    public enum TouchPhase
    {
        Began = 0,
        Moved = 1,
        Stationary = 2,
        Ended = 3,
        Canceled = 4
    }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
    }

    // One queued entry per frame; touch 0 also acts as mouse button 0, as on a device.
    public class Input
    {
        static List<KeyCode> s_Keys = new List<KeyCode>();
        static Touch[] s_Touches = new Touch[0];
        static Vector3 s_MousePosition;

        internal static void NextFrame()
        {
            s_Keys.Clear();
            if (Engine.s_KeyQueue.Count > 0) s_Keys.Add(Engine.s_KeyQueue.Dequeue());
            s_Touches = Engine.s_TouchQueue.Count > 0 ? Engine.s_TouchQueue.Dequeue() : new Touch[0];
            if (s_Touches.Length > 0) s_MousePosition = s_Touches[0].position;
        }

        public static bool GetKeyDown(KeyCode key) { return s_Keys.Contains(key); }

        public static int touchCount { get { return s_Touches.Length; } }

        public static Touch[] touches { get { return (Touch[])s_Touches.Clone(); } }

        public static Touch GetTouch(int index) { return s_Touches[index]; }

        public static Vector3 mousePosition { get { return s_MousePosition; } }

        static bool MousePhase(int button, bool up)
        {
            if (button != 0 || s_Touches.Length == 0) return false;
            TouchPhase p = s_Touches[0].phase;
            bool ended = p == TouchPhase.Ended || p == TouchPhase.Canceled;
            return up ? ended : !ended;
        }

        public static bool GetMouseButton(int button) { return MousePhase(button, false); }

        public static bool GetMouseButtonUp(int button) { return MousePhase(button, true); }

        static Gyroscope s_Gyro = new Gyroscope();
        static Compass s_Compass = new Compass();

        public static Gyroscope gyro { get { return s_Gyro; } }

        public static Compass compass { get { return s_Compass; } }

        // No axes are wired to a device here.
        public static float GetAxis(string axisName) { return 0f; }
    }
}
