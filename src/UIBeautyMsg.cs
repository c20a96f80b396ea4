/*
 * Shows the conversation kept by the IBeautySys service in a scrolling list and lets the user send
 * it questions. Init must run first: it fills the list from the service's existing messages and
 * subscribes to new ones, which are then appended as they arrive. OnDestroy removes that
 * subscription.
 */
using UnityEngine;
using System.Collections.Generic;
using CyteTia;
using CyteTia.Framework;

public class UIBeautyMsg : MonoBehaviour
{
    public UnityEngine.UI.InputField    m_InputField;               // 输入框
    public DynamicScrollContent         m_DynamicScrollContent;     // 滚动控件,用于显示同学和神将对话内容
    private IBeautySys                  m_BeautySys;                // 神将系统
    
    public void Init()
    {
        m_BeautySys = GameKernel.Get<IBeautySys>(EServiceType.BeautySys); 
        if (m_BeautySys != null)
        {
            m_DynamicScrollContent.Init<BeautyMsg>(m_BeautySys.msgOfBeauty);
            m_DynamicScrollContent.SetScrollValue(Vector2.zero, 0);
            // Without the matching removal in OnDestroy, the service's event would keep calling
            // into this destroyed component.
            m_BeautySys.m_OnReceiveBeautyMsg += _OnReceiveBeautyMsg; // 接受同学和神将对话
        }
    }

    private void OnDestroy()
    {
        if (m_BeautySys != null)
        {
            m_BeautySys.m_OnReceiveBeautyMsg -= _OnReceiveBeautyMsg;
        }
        m_InputField            = null;
        m_DynamicScrollContent  = null;
    }

    // 接收同学和神将对话
    void _OnReceiveBeautyMsg(List<BeautyMsg> beautyMsgList)
    {
        m_DynamicScrollContent.AppendData(beautyMsgList);
        m_DynamicScrollContent.SetScrollValue(Vector2.zero, 0.15f);
    }

    // 关闭对话框
    public void OnCloseBtnClicked()
    {
        IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (uiSys != null)
        {
            uiSys.DestroyUI(UIID.UIID_BeautyMsg, false);
        }
    }
    
    // 发送神将问题
    public void OnSendBtnClicked()
    {
        string question = m_InputField.text;
        // Blank input is ignored and left in the field; the field is cleared only after a request
        // has been sent to the service.
        if ((question == null) || (question.Length <= 0) || question.Equals(string.Empty)) { return; }
        if (m_BeautySys == null) { return; }
        m_BeautySys.ReqTalkToBeauty(question);
        m_InputField.text = string.Empty;
    }
}
