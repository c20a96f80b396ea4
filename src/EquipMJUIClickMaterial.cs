/*
 * Turns a pointer click into a material selection on the linked EquipMJUI, only for slot indices 0
 * through 4.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class EquipMJUIClickMaterial : MonoBehaviour, IPointerClickHandler
{
    public EquipMJUI m_kMJScript;
    public int m_iIndex = 0;
    public void OnPointerClick(PointerEventData eventData)
    {
        if(m_kMJScript!=null&&m_iIndex>=0&&m_iIndex<5)
        {
            m_kMJScript.SelectMaterial(m_iIndex, true);
        }
    }


    void OnDestroy()
    {
        m_kMJScript = null;
    }
}
