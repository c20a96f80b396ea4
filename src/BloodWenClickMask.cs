/*
 * Forwards a pointer click on one slot to its ChooseBloodWen owner, passing the slot number held
 * in m_iIndex.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using CyteTia;
//==========================================================================================//
public class BloodWenClickMask : MonoBehaviour, IPointerClickHandler
{
    //点击回调类
    public ChooseBloodWen m_kbwScript = null;
    public int m_iIndex = 0;
    //==========================================================================================//
    public void OnPointerClick(PointerEventData eventData)
    {
        // Clicks with no owner, or with an index outside 0 to BLOOD_TYPE.MAX - 1, are ignored.
        if (m_kbwScript != null && m_iIndex >= 0 && m_iIndex < (int)BLOOD_TYPE.MAX)
        {
            m_kbwScript.SelectMaterial(m_iIndex);
        }
    }
    //==========================================================================================//
    void OnDestroy()
    {
        m_kbwScript = null;
    }
}
