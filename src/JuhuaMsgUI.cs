/*
 * Shows or hides a spinner object and an optional message. The text appears only when showing with
 * a non-empty message; both references may be unassigned.
 */
using UnityEngine;
using UnityEngine.UI;

public class JuhuaMsgUI : MonoBehaviour {

	public GameObject m_juhuaObj;

    public Text m_MsgText;

    public void ShowJuhuaMsg(bool bShow, string strMsg)
    {
        if (m_juhuaObj != null)
        {
            m_juhuaObj.SetActive(bShow);
        }

        if(m_MsgText != null)
        {
            // e.g. ShowJuhuaMsg(true, "") shows the spinner but hides the text; hiding always
            // hides the text as well.
            if (bShow && !string.IsNullOrEmpty(strMsg))
            {
                m_MsgText.gameObject.SetActive(true);
                m_MsgText.text = strMsg;
            }
            else
            {
                m_MsgText.gameObject.SetActive(false);
            }      
        } 
    }


    void OnDestroy()
    {
        m_juhuaObj = null;
        m_MsgText = null;
    }
}
