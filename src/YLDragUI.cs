/*
 * Lets the player drag a panel around the dynamic UI root while keeping most of it on screen.
 * Start derives symmetric anchored-position limits from the panel's size, the allowed overhang and
 * the screen resolution, capped at 1136 by 640, and takes the drag plane from the UI system.
 * OnBeginDrag records the world-space press point. OnDrag moves m_DragRect by the pointer's
 * world-space change and keeps the move only if the new anchored position lies strictly inside the
 * limits.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using CyteTia;
using CyteTia.Framework;

/// <summary>
/// 可拖动UI
/// 要求UI锚点位于可拖动的四边形中心点
/// </summary>
public class YLDragUI : MonoBehaviour,IDragHandler, IBeginDragHandler, IEndDragHandler
{
    public RectTransform m_DragRect;    //我们需要拖动的物体
    [Header("超出边界后，X方向最大可显示范围")]
    public int m_iMaxShowX;
    [Header("超边边界后，Y方向最大可显示范围")]
    public int m_iMaxShowY;

    /// <summary>
    /// Set in Start from the UI system's dynamic root; while it is null, OnBeginDrag refuses to
    /// start a drag.
    /// </summary>
    private RectTransform m_DraggingPlane;      //需要拖动的范围
    private Vector3 m_vecPreDragPos = Vector3.zero;//拖动物的当前
    private float m_fLimitMinX;//拖动物X坐标最小值限制
    private float m_fLimitMaxX;//拖动物X坐标最大值限制
    private float m_fLimitMinY;//拖动物Y坐标最小值限制
    private float m_fLimitMaxY;//拖动物Y坐标最大值限制
    private bool m_bInDrag;

    void Start()
    {
        RectTransform moveRect = gameObject.GetComponent<RectTransform>();
        if (moveRect != null)
        {
            int iMaxWidth = Screen.currentResolution.width > 1136 ? 1136 : Screen.currentResolution.width;
            int iMaxHeight = Screen.currentResolution.height > 640 ? 640 : Screen.currentResolution.height;
            // Example: width 1136, panel 400, show 100 gives a max X of 668, whatever the start X.
            m_fLimitMaxX = (iMaxWidth + moveRect.sizeDelta.x) / 2 - m_iMaxShowX;
            m_fLimitMinX = -m_fLimitMaxX;
            // Same formula for Y: height 640, panel height 300 and show 50 give limits of plus and
            // minus 420.
            m_fLimitMaxY = (iMaxHeight + moveRect.sizeDelta.y) / 2 - m_iMaxShowY;
            m_fLimitMinY = -m_fLimitMaxY;
        }

        IUISys iuiSys = (IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys);
        if (iuiSys != null)
        {
            Transform trans = iuiSys.GetDynamicUIRoot();
            if (trans != null)
            {
                m_DraggingPlane = trans.transform as RectTransform;
            }
        }
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        if (eventData == null || m_DraggingPlane == null)
            return;

        m_bInDrag = true;
        RectTransformUtility.ScreenPointToWorldPointInRectangle(m_DraggingPlane, eventData.position, eventData.pressEventCamera, out m_vecPreDragPos);
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (eventData == null || !m_bInDrag)
            return;
 
        Vector3 globalMousePos;
        if (m_DragRect != null && RectTransformUtility.ScreenPointToWorldPointInRectangle(m_DraggingPlane, eventData.position, eventData.pressEventCamera, out globalMousePos))
        {
            Vector3 oldPos = m_DragRect.position;
            // The position is moved first and checked afterwards, because the limits apply to
            // anchoredPosition, which only changes once the move is made.
            m_DragRect.position += globalMousePos - m_vecPreDragPos;
            if ((m_DragRect.anchoredPosition.x > m_fLimitMinX) && (m_DragRect.anchoredPosition.x < m_fLimitMaxX)
                && (m_DragRect.anchoredPosition.y > m_fLimitMinY) && (m_DragRect.anchoredPosition.y < m_fLimitMaxY))
            {
                m_vecPreDragPos = globalMousePos;
            }
            else
            {
                // A rejected step restores the old position and leaves m_vecPreDragPos unchanged,
                // so the next event measures the full distance from the last accepted point.
                m_DragRect.position = oldPos;
            }
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        // Clearing the flag makes any OnDrag call after release do nothing.
        m_bInDrag = false;
    }

}
