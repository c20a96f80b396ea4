/*
 * Dialog that copies the inherited handler parameter's notify text into its label when updated.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class WarEndNotifyUI : NotifyClientDialogBase {
    // 需要显示通知的结果
    public Text m_kNotifyText;

    /// <summary>
    /// 更新基础通知UI 的显示
    /// </summary>
    public override void UpdateDialogInfo() {
        // If the label or the parameter is null, the text is left as it was.
        if (m_kNotifyText != null)
        {
            if (m_kNotifyDlgHanderParam != null)
            {
                m_kNotifyText.text = m_kNotifyDlgHanderParam.m_strNotifyText;
            }
        }
    }
}
