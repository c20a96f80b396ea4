using UnityEngine;
using CyteTia;
using CyteTia.Framework;

/// <summary>
/// Base of the dialogs the server asks the client to show (ENMDialogType): holds the handler
/// parameter GameTextManager passes in, answers Yes through its OK callback and closes its own UI.
/// </summary>
public class NotifyClientDialogBase : MonoBehaviour
{
    protected NotifyDlgHanderParam m_kNotifyDlgHanderParam;

    public void SetNotifyDlgHanderParam(NotifyDlgHanderParam kParam)
    {
        m_kNotifyDlgHanderParam = kParam;
    }

    public virtual void UpdateDialogInfo()
    {
    }

    public virtual void OnBtnClickOk()
    {
        if (m_kNotifyDlgHanderParam != null && m_kNotifyDlgHanderParam.m_kOkCallBack != null)
        {
            m_kNotifyDlgHanderParam.m_kOkCallBack(m_kNotifyDlgHanderParam);
        }
        OnCloseDialog();
    }

    public virtual void OnCloseDialog()
    {
        if (m_kNotifyDlgHanderParam != null)
        {
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.DestroyUI(m_kNotifyDlgHanderParam.m_enmUIID);
            }
        }
    }
}
