// Part of the UnityEngine stand-in (plain: no renderer, device or physics): canvas, fonts, text settings.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
    public enum TextAlignment { Left, Center, Right }
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
    public enum HorizontalWrapMode { Wrap, Overflow }
    public enum VerticalWrapMode { Truncate, Overflow }

    public class Font : Object
    {
        public static event Action<Font> textureRebuilt;

        // No glyph texture here: the characters are there at once, so the texture never rebuilds.
        public void RequestCharactersInTexture(string characters, int size) { }
    }

    public class TextMesh : Component
    {
        public string text;
        public Font font;
        public int fontSize;
        public FontStyle fontStyle;
        public TextAlignment alignment;
        public TextAnchor anchor;
        public float characterSize = 1f;
        public Color color = Color.white;
    }

    public class TextGenerator
    {
        /// <summary>
        /// Settable here and 0 unless set; in Unity it is read-only and counts the lines of the
        /// last generated text.
        /// </summary>
        public int lineCount { get; set; }
    }

    public struct UIVertex { }

    public class RectOffset
    {
        public int left { get; set; }
        public int right { get; set; }
        public int top { get; set; }
        public int bottom { get; set; }
    }

    public interface ICanvasRaycastFilter
    {
        bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera);
    }

    [RequireComponent(typeof(RectTransform))]
    public class Canvas : Behaviour
    {
        public Camera worldCamera;
        public bool overrideSorting;
        public int sortingOrder;
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1f;
        public bool interactable = true;
        public bool blocksRaycasts = true;
    }

    public static class RectTransformUtility
    {
        // Where the ray through the screen point meets the rectangle's plane (no camera: a screen-space canvas).
        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            Ray ray = cam == null ? new Ray(new Vector3(screenPoint.x, screenPoint.y, -1000f), Vector3.forward) : cam.ScreenPointToRay(screenPoint);
            Vector3 normal = rect.rotation * Vector3.back;
            float along = Vector3.Dot(normal, ray.direction);
            worldPoint = Vector3.zero;
            if (Math.Abs(along) < 1e-6f) return false;
            float d = Vector3.Dot(normal, rect.position - ray.origin) / along;
            if (d < 0f) return false;
            worldPoint = ray.origin + ray.direction * d;
            return true;
        }

        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            Vector3 world;
            localPoint = Vector2.zero;
            if (!ScreenPointToWorldPointInRectangle(rect, screenPoint, cam, out world)) return false;
            localPoint = rect.InverseTransformPoint(world);
            return true;
        }
    }
}
