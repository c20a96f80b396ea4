/*
 * A base component for list items. It holds the data that DynamicScrollContent assigns, caches its
 * own GameObject, Transform and RectTransform on first access, and offers two virtual hooks that
 * subclasses override to draw the data and to clean up when recycled.
 */
using UnityEngine;

public class DynamicScrollItem : MonoBehaviour
{
    /// <summary>
    /// Set by DynamicScrollContent.Spawn before SetContent is called; recycling leaves it
    /// unchanged.
    /// </summary>
    public object m_Data;

    private GameObject      m_SelfGo;
    private Transform       m_SelfTrans;
    private RectTransform   m_RectTrans;

    public GameObject selfGo
    {
        get
        {
            if (m_SelfGo == null)
            {
                m_SelfGo = gameObject;
            }
            return m_SelfGo;
        }
    }

    public Transform selfTrans
    {
        get
        {
            if (m_SelfTrans == null)
            {
                m_SelfTrans = transform;
            }

            return m_SelfTrans;
        }
    }

    public RectTransform rectTransform
    {
        get
        {
            if (m_RectTrans == null)
            {
                m_RectTrans = GetComponent<RectTransform>();
            }
            return m_RectTrans;
        }
    }

    /// <summary>
    /// The local rect shifted by the transform's world x and y.
    /// </summary>
    public Rect worldRect
    {
        get
        {
            Rect curRect = rectTransform.rect;
            curRect.center = curRect.center + new Vector2(selfTrans.position.x, selfTrans.position.y);
            return curRect;
        }
    }

    /// <summary>
    /// Called after m_Data is assigned, and again on each Refresh.
    /// </summary>
    public virtual void SetContent()
    {

    }

    /// <summary>
    /// Only the item overload of Despawn, used by Remove, calls this hook.
    /// </summary>
    public virtual void OnDespawned()
    {

    }
}
