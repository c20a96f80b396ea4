/*
 * Raises OnClick only when the mouse positions at press and release are less than 3 pixels apart,
 * so a drag inside a scroll view does not count as a click. Both positions come from
 * Input.mousePosition rather than from the event data.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class YLScrollRectButtonHelper : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    [Serializable]
    public class YLScrollRectBtnEvent : UnityEvent { }

    private Vector3 oldMousePosition;

    [SerializeField]
    private YLScrollRectBtnEvent OnClick = new YLScrollRectBtnEvent();

    public void OnPointerDown(PointerEventData eventData)
    {
        oldMousePosition = Input.mousePosition;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        Vector3 nowMousePosition = Input.mousePosition;
        //说明是一个点击操作
        if (Vector3.Distance(nowMousePosition, oldMousePosition) < 3f && OnClick != null)
        {
            OnClick.Invoke();
        }
    }
}
