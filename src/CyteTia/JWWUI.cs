/*
 * Shows a kill counter panel. On Start it sends a PACKET_MC_REQ_SHOW_NO_RED_KILL request to the
 * game server, and RefreshUI later writes the count as Count/maxCount. OnClose destroys the panel
 * through the UI system.
 */
using UnityEngine;
using Object = UnityEngine.Object;
using UnityEngine.UI;
using CyteTia;
using net;
using CyteTia.Framework;
using System;

namespace CyteTia
{
public class JWWUI : MonoBehaviour
{
    public Text KillCount;

    // Use this for initialization
    void Start()
    {
        ReqChangeCountryAnnounceData();
    }

    void OnDestroy()
    {
        KillCount = null;
    }

    public void OnClose()
    {
        IUISys kUISystem = Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
        kUISystem.DestroyUI(UIID.UIID_JWWUI);
    }




    //刷新UI 、数量
    public void RefreshUI(byte Count, byte maxCount)
    {
        if ((KillCount != null))
        {
            // For example, 4 and 10 show as 4/10.
            KillCount.text = Count.ToString() + "/" + maxCount.ToString();
        }
    }


    //刷新消灭红名数据
    public void ReqChangeCountryAnnounceData()
    {
        net.CSPKG kSendMsg = ProtocolUtility.BuildCSMsg((uint)(net.INSPACKET.PACKET_MC_REQ_SHOW_NO_RED_KILL), (uint)0);
        kSendMsg.stBody.stReqGetNoRedKillInfo.iReserve = 1;
        Singleton<NetworkSys>.Instance.SendCSMsg(ref kSendMsg, eYlmConnectorType.GameSvr);
    }

}
}
