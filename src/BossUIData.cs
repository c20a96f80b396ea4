/*
 * Serializable holder for a boss entry's UI references and NPC ID; OnDestroy drops the object
 * references.
 */
using UnityEngine;
using UnityEngine.UI;
using net;
using CyteTia;
[System.Serializable]
public class BossUIData {
    public GameObject m_root;
    public Image m_quality;
    public GameObject m_select;
	public int m_iNpcID;

    public void OnDestroy()
    {
        m_root		= null;
        m_quality	= null;
        m_select	= null;
    }
}
