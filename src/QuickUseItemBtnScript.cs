/*
 * Hides its own object whenever it is enabled while the linked command button is active in the
 * hierarchy.
 */
using UnityEngine;

public class QuickUseItemBtnScript : MonoBehaviour 
{
    public GameObject m_CmdBtn;

	void OnEnable () 
    {
        if (m_CmdBtn != null && m_CmdBtn.activeInHierarchy)
        {
            gameObject.SetActive(false);
        }
	}
}
