/*
 * Sets m_isDragging whenever the scroll changes; nothing here clears it.
 */
using UnityEngine;

public class TitleMaskUI : MonoBehaviour
{
    public bool m_isDragging;

    public void OnSrollChange()
    {
        m_isDragging = true;
    }
}
