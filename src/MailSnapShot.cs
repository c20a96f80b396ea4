using System;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;
using net;

/// <summary>
/// One mail in the mail list: title, sender, send time, and whether it is read and has
/// attachments.
/// </summary>
public class MailSnapShot : MonoBehaviour
{
    public ulong m_ullMailID;
    public Text m_TitleText;
    public Text m_SenderText;
    public Text m_TimeText;
    public GameObject m_ReadFlag;
    public GameObject m_UnreadFlag;
    public GameObject m_AppendixFlag;

    public ulong MailID
    {
        get { return m_ullMailID; }
    }

    public void BuildSnapShot(ulong ullMailID, CSMailDetail detail)
    {
        m_ullMailID = ullMailID;
        if (m_TitleText != null)
        {
            m_TitleText.text = StringUtility.UTF8BytesToString(ref detail.stMailTempInfo.title);
        }
        if (m_SenderText != null)
        {
            m_SenderText.text = StringUtility.UTF8BytesToString(ref detail.szMailFromRoleName);
        }
        if (m_TimeText != null)
        {
            m_TimeText.text = DateTimeOffset.FromUnixTimeSeconds(detail.iDeliverTime).LocalDateTime.ToString("yyyy-MM-dd HH:mm");
        }
        if (m_AppendixFlag != null)
        {
            m_AppendixFlag.SetActive(detail.iAppendixNum > 0);
        }
        SetRead(detail.bRead != 0);
    }

    /// <summary>
    /// Shows the mail's read state as the mail system now holds it.
    /// </summary>
    /// <summary>
    /// A click on the row opens the mail in the detail screen and tells the server it is read.
    /// </summary>
    public void OnClickSnapShot()
    {
        IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (uiSys != null)
        {
            uiSys.ReqLoadUI(UIID.UIID_MailDetail_UI, OnMailDetailLoaded, m_ullMailID);
        }
        IMailSys mailSys = GameKernel.Get<IMailSys>(EServiceType.MailSys);
        if (mailSys != null)
        {
            mailSys.OnReqReadMail(m_ullMailID);
        }
    }

    private void OnMailDetailLoaded(object para, GameObject go)
    {
        MailDetail detail = go != null ? go.GetComponent<MailDetail>() : null;
        if (detail != null)
        {
            detail.MailID = (ulong)para;
        }
    }

    public void UpdateSnapShot()
    {
        IMailSys mailSys = GameKernel.Get<IMailSys>(EServiceType.MailSys);
        CSMailDetail detail = mailSys != null ? mailSys.GetMailDetail(m_ullMailID) : null;
        if (detail != null)
        {
            SetRead(detail.bRead != 0);
        }
    }

    private void SetRead(bool bRead)
    {
        if (m_ReadFlag != null)
        {
            m_ReadFlag.SetActive(bRead);
        }
        if (m_UnreadFlag != null)
        {
            m_UnreadFlag.SetActive(!bRead);
        }
    }
}
