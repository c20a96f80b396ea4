/*
 * Shows the string held in m_Data in one text field; data of any other type leaves the text
 * unchanged.
 */
using CyteTia;
using UnityEngine;
using UnityEngine.UI;

public class SimpleMsgScrollItem : DynamicScrollItem
{
    public Text m_ContentText;

    public override void SetContent()
    {
        if (m_Data != null && m_Data is string)
        {
            m_ContentText.text = m_Data as string;
        }
    }

    private void OnDestroy()
    {
        m_ContentText = null;
    }
}
