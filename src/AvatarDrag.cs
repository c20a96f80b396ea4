/*
 * Spins the target about its local Y axis as the pointer drags over this element, and lets other
 * code set the target's world rotation directly.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class AvatarDrag : MonoBehaviour, IDragHandler
{
    public GameObject m_kTarget;

    public void OnDrag(PointerEventData eventData)
    {
        if (m_kTarget != null)
        {
            Quaternion rotation = Quaternion.Euler(new Vector3(0, 0, 0));
            // A horizontal drag of d pixels turns the target by -d degrees and resets X and Z to
            // zero; e.g. yaw 30 with delta.x 10 becomes yaw 20.
            m_kTarget.transform.localRotation = Quaternion.Euler(new Vector3(0, m_kTarget.transform.localRotation.eulerAngles.y - eventData.delta.x, 0));
            m_kTarget.transform.localRotation = rotation * m_kTarget.transform.localRotation;
        }
    }

    public void SetRotation(Quaternion rotation)
    {
        if (m_kTarget != null)
        {
            m_kTarget.transform.rotation = rotation;
        }
    }
}
