/*
 * Turns a target model around the world up axis as the pointer drags across this object,
 * optionally only while its animator's base layer is in a stand state.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class LoginAvatarDrag : MonoBehaviour, IDragHandler {
	public GameObject m_kTarget;
    public bool onlyCheckStandState = true;
    public float rotateSpeed = 5.0f;

	public void OnDrag(PointerEventData eventData) {
		if(m_kTarget != null) {
            Animator animator = m_kTarget.GetComponent<Animator>();
            AnimatorStateInfo animInfo = animator.GetCurrentAnimatorStateInfo(0);

            // Dragging right turns the model in the negative direction: a delta.x of 10, speed 5
            // and a 0.02 second frame give -1 degree.
            if (!onlyCheckStandState || (onlyCheckStandState && (animInfo.nameHash == Animator.StringToHash("Base Layer.stand") || animInfo.nameHash == Animator.StringToHash("Base Layer.Stand"))))
                m_kTarget.transform.Rotate(Vector3.up, -eventData.delta.x * rotateSpeed * Time.deltaTime, Space.World);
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
