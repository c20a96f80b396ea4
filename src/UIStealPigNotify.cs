/*
 * Notify dialog for the steal-pig event. It shows the server's notify text and a localized hint
 * beside a toggle. When it closes with the toggle on, it sends a client dialog answer before the
 * base close runs.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

public class UIStealPigNotify : NotifyClientDialogBase
{

    public Text m_NotifyText;
    public Toggle m_HintToggle;
    public Text m_HintText;

    public override void UpdateDialogInfo()
    {
        m_NotifyText.text = m_kNotifyDlgHanderParam.m_strNotifyText;

        CyteTia.IGameTextManager gameinfomgr = CyteTia.Framework.GameKernel.Get<CyteTia.IGameTextManager>(EServiceType.GameTextManager);
        if (gameinfomgr != null)
        {
            m_HintText.text = gameinfomgr.GetGameText(CyteTia.ENMGameTextID.TEXTID_STEAL_PIG_NOTIFY_HINT);
        }
    }

    public override void OnCloseDialog()
    {
        if (m_HintToggle.isOn && m_kNotifyDlgHanderParam != null)
        {
            // The answer carries this dialog's type and option OP3. It is sent only when the
            // toggle is on and the dialog parameters are still set.
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_CLIENT_DIALOG_ANSWER, 0);
            msg.stBody.stCSReqClientDialogAnswer.iDialogType = m_kNotifyDlgHanderParam.m_iDialogType;
            msg.stBody.stCSReqClientDialogAnswer.bAnswer = (byte)net.ENM_CLIENT_DIALOG_ANSWER.ENM_CLIENT_DIALOG_ANSWER_OP3;
            CyteTia.Framework.Singleton<CyteTia.NetworkSys>.Instance.SendCSMsg(ref msg);
        }
        base.OnCloseDialog();
    }

    void OnDestroy()
    {
        m_kNotifyDlgHanderParam = null;
        m_NotifyText = null;
        m_HintToggle = null;
    }
}
