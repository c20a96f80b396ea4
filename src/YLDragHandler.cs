/*
 * Shows a copy of this object's sprite that follows the pointer during a UI drag. OnBeginDrag
 * builds an icon that ignores raycasts under the UI system's dynamic root, OnDrag moves it and
 * OnEndDrag destroys it. The icon is placed on m_DraggingPlane: the dynamic root, or, with
 * dragOnSurfaces, this object and then whichever rect the pointer is over.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class YLDragHandler : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
{
    public bool dragOnSurfaces = false;

    private GameObject m_DraggingIcon;
    private RectTransform m_DraggingPlane;

    public void OnBeginDrag(PointerEventData eventData)
    {
        Sprite sprite = GetComponent<Image>().sprite;
        if (sprite == null)
        {
            return;
        }

        var canvas = (CyteTia.IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys);
        if (canvas == null)
        {
            return;
        }

        Transform parent = canvas.GetDynamicUIRoot();
        if (parent == null)
        {
            return;
        }

        // After OnEndDrag destroys the icon, Unity's null check reports it as null, so the next
        // drag creates a fresh object.
        if (m_DraggingIcon == null)
        {
            m_DraggingIcon = new GameObject("DraggingIcon");
        }

        m_DraggingIcon.transform.SetParent(parent.transform, false);
        Image image = m_DraggingIcon.AddComponent<Image>();
        var group = m_DraggingIcon.AddComponent<CanvasGroup>();
        // Without this the icon under the pointer would catch raycasts itself, and drop targets
        // beneath it would not receive pointer events.
        group.blocksRaycasts = false;
        image.sprite = sprite;
        image.SetNativeSize();

        if (dragOnSurfaces)
        {
            m_DraggingPlane = transform as RectTransform;
        }
        else
        {
            m_DraggingPlane = parent.transform as RectTransform;
        }

        SetDraggedPosition(eventData);
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (m_DraggingIcon != null)
        {
            SetDraggedPosition(eventData);
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (m_DraggingIcon != null)
        {
            Destroy(m_DraggingIcon);
        }
    }

    private void SetDraggedPosition(PointerEventData data)
    {
        if (dragOnSurfaces && data.pointerEnter != null && data.pointerEnter.transform as RectTransform != null)
        {
            m_DraggingPlane = data.pointerEnter.transform as RectTransform;
        }

        var rt = m_DraggingIcon.GetComponent<RectTransform>();
        Vector3 globalMousePos;
        // The screen point is projected onto the plane with the press camera; if that fails, the
        // icon keeps its last position and rotation.
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(m_DraggingPlane, data.position, data.pressEventCamera, out globalMousePos))
        {
            rt.position = globalMousePos;
            rt.rotation = m_DraggingPlane.rotation;
        }
    }
}
