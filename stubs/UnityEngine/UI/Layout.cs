// Part of the UnityEngine stand-in (uGUI): layout groups, LayoutElement, ContentSizeFitter and LayoutUtility. Layout is
// not computed (nothing is drawn): the components keep their settings.
using System;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class LayoutGroup : UIBehaviour
    {
        [SerializeField] protected RectOffset m_Padding = new RectOffset();
        [SerializeField] protected TextAnchor m_ChildAlignment = TextAnchor.UpperLeft;

        public RectOffset padding { get { return m_Padding; } set { m_Padding = value; } }
        public TextAnchor childAlignment { get { return m_ChildAlignment; } set { m_ChildAlignment = value; } }
    }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        [SerializeField] protected float m_Spacing;
        [SerializeField] protected bool m_ChildForceExpandWidth = true;
        [SerializeField] protected bool m_ChildForceExpandHeight = true;

        public float spacing { get { return m_Spacing; } set { m_Spacing = value; } }
        public bool childForceExpandWidth { get { return m_ChildForceExpandWidth; } set { m_ChildForceExpandWidth = value; } }
        public bool childForceExpandHeight { get { return m_ChildForceExpandHeight; } set { m_ChildForceExpandHeight = value; } }
    }

    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup { }

    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup { }

    public class GridLayoutGroup : LayoutGroup
    {
        public enum Corner { UpperLeft, UpperRight, LowerLeft, LowerRight }

        [SerializeField] protected Corner m_StartCorner = Corner.UpperLeft;
        [SerializeField] protected Vector2 m_CellSize = new Vector2(100f, 100f);
        [SerializeField] protected Vector2 m_Spacing = Vector2.zero;
        [SerializeField] protected int m_ConstraintCount = 2;

        public Corner startCorner { get { return m_StartCorner; } set { m_StartCorner = value; } }
        public Vector2 cellSize { get { return m_CellSize; } set { m_CellSize = value; } }
        public Vector2 spacing { get { return m_Spacing; } set { m_Spacing = value; } }
        public int constraintCount { get { return m_ConstraintCount; } set { m_ConstraintCount = Math.Max(1, value); } }
    }

    public class LayoutElement : UIBehaviour
    {
        [SerializeField] private bool m_IgnoreLayout;
        [SerializeField] private float m_MinHeight = -1f;
        [SerializeField] private float m_PreferredWidth = -1f;
        [SerializeField] private float m_PreferredHeight = -1f;

        public bool ignoreLayout { get { return m_IgnoreLayout; } set { m_IgnoreLayout = value; } }
        public float minHeight { get { return m_MinHeight; } set { m_MinHeight = value; } }
        public float preferredWidth { get { return m_PreferredWidth; } set { m_PreferredWidth = value; } }
        public float preferredHeight { get { return m_PreferredHeight; } set { m_PreferredHeight = value; } }
    }

    public class ContentSizeFitter : UIBehaviour
    {
        public enum FitMode { Unconstrained, MinSize, PreferredSize }

        [SerializeField] protected FitMode m_HorizontalFit = FitMode.Unconstrained;
        [SerializeField] protected FitMode m_VerticalFit = FitMode.Unconstrained;

        public FitMode horizontalFit { get { return m_HorizontalFit; } set { m_HorizontalFit = value; } }
        public FitMode verticalFit { get { return m_VerticalFit; } set { m_VerticalFit = value; } }
    }

    /// <summary>A set LayoutElement size wins; otherwise the Text's (or Image's) own preferred size, else 0.</summary>
    public static class LayoutUtility
    {
        /// <summary>
        /// Unity takes the larger of min and preferred size and also asks layout groups on the
        /// rect; this stub reads preferred sizes only.
        /// </summary>
        public static float GetPreferredWidth(RectTransform rect)
        {
            LayoutElement le = rect.GetComponent<LayoutElement>();
            if (le != null && le.enabled && le.preferredWidth >= 0f) return le.preferredWidth;
            Text t = rect.GetComponent<Text>();
            if (t != null) return t.preferredWidth;
            Image i = rect.GetComponent<Image>();
            return i != null ? i.preferredWidth : 0f;
        }

        public static float GetPreferredHeight(RectTransform rect)
        {
            LayoutElement le = rect.GetComponent<LayoutElement>();
            // minHeight is never read: a LayoutElement with only minHeight set falls through here,
            // where Unity would return that minHeight.
            if (le != null && le.enabled && le.preferredHeight >= 0f) return le.preferredHeight;
            Text t = rect.GetComponent<Text>();
            if (t != null) return t.preferredHeight;
            Image i = rect.GetComponent<Image>();
            return i != null && i.sprite != null ? i.sprite.rect.height : 0f;
        }
    }
}
