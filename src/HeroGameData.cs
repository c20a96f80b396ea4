/*
 * Keeps the client's copy of the HeFu panel data and exposes one event for each of its two server
 * responses. Initialize and UnInitialize attach and detach the response handlers.
 * OnRoleLoginHandler requests the panel, and the response replaces the stored copy and raises
 * OnResOpenHefuPanelEvent. ReqGetHeFuAward sends the stored bActType, and a successful reply
 * updates only the item counts before raising OnGetHeFuAwardEvent.
 */
using UnityEngine;
using CyteTia;
using CyteTia.Framework;
using net;

public class HeroGameData
{
    public delegate void OnGetHeFuAward(CSResOpenHefuPanel stData);
    /// <summary>
    /// Both events share one delegate type and are invoked with the stored panel object, not the
    /// raw packet.
    /// </summary>
    public FastEvent<OnGetHeFuAward> OnGetHeFuAwardEvent = new FastEvent<OnGetHeFuAward>();
    public FastEvent<OnGetHeFuAward> OnResOpenHefuPanelEvent = new FastEvent<OnGetHeFuAward>();
    CSResOpenHefuPanel m_kCSResOpenHefuPanel = new CSResOpenHefuPanel();

    public CSResOpenHefuPanel mCSResOpenHefuPanel
    {
        get
        {
            return m_kCSResOpenHefuPanel;
        }
    }

    public void Initialize()
    {
        if (Singleton<NetworkSys>.Instance != null)
        {
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RES_GET_HEFU_AWARD, OnResGetHeFuAward, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RES_OPEN_HEFU_PANEL, OnResOpenHefuPanel, eYlmConnectorType.GameSvr);
        }
    }
    
    public void UnInitialize()
    {
        if (Singleton<NetworkSys>.Instance != null)
        {
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_GET_HEFU_AWARD, OnResGetHeFuAward, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_OPEN_HEFU_PANEL, OnResOpenHefuPanel, eYlmConnectorType.GameSvr);
        }
    }

    public void OnRoleLoginHandler()
    {
        ReqOpenHefuPanel();
    }

    //请求获取物品
    public void ReqGetHeFuAward()
    {
        if (Singleton<NetworkSys>.Instance != null)
        {
            CSPKG stPacket = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_GET_HEFU_AWARD);
            // Takes bActType from the last panel response; before any response arrives it holds
            // whatever a newly constructed CSResOpenHefuPanel starts with.
            stPacket.stBody.stCSReqGetHefuAward.bActType = m_kCSResOpenHefuPanel.bActType;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref stPacket);
        }
    }
    //请求打开页面
    public void ReqOpenHefuPanel()
    {
        if (Singleton<NetworkSys>.Instance != null)
        {
            CSPKG stPacket = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_OPEN_HEFU_PANEL);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref stPacket);
        }
    }

    private void OnResOpenHefuPanel(CSMsgResult result, CSPKG msg)
    {
        if (result != CSMsgResult.NoError || msg == null)
            return;
        CSResOpenHefuPanel data = msg.stBody.stCSResOpenHefuPanel;
        if (data == null)
            return;
        // Clone writes the response into m_kCSResOpenHefuPanel using CURRVERSION before
        // subscribers are notified.
        SysUtl.Clone<CSResOpenHefuPanel>(ref data, CSResOpenHefuPanel.CURRVERSION, ref m_kCSResOpenHefuPanel);
        if (OnResOpenHefuPanelEvent != null)
            OnResOpenHefuPanelEvent.Invoke(new object[] { m_kCSResOpenHefuPanel });
    }

    private void OnResGetHeFuAward(CSMsgResult result, CSPKG msg)
    {
        if (result != CSMsgResult.NoError || msg == null)
            return;
        CSResGetHefuAward data = msg.stBody.stCSResGetHefuAward;
        if (data == null)
            return;
        // A non-zero iResult leaves the stored counts unchanged and raises no event; on zero, only
        // the maximum and already-taken item counts are updated.
        if (data.iResult == 0)
        {
            m_kCSResOpenHefuPanel.iMaxGetItemCnt = data.iMaxGetItemCnt;
            m_kCSResOpenHefuPanel.iHaveGetItemCnt = data.iHaveGetItemCnt;
            if (OnGetHeFuAwardEvent != null)
                OnGetHeFuAwardEvent.Invoke(new object[] { m_kCSResOpenHefuPanel });
        }
    }
}
