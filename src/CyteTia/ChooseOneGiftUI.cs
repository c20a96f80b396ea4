using System;
using UnityEngine;
using CyteTia.Framework;
using net;

namespace CyteTia
{
    /// <summary>
    /// Choose-one gift screen (UIID_ChooseOneGiftUI): GamePropsSys sets the gift's bag, slot and
    /// id when it loads; on start the screen asks the server for the gift's choices.
    /// </summary>
    public class ChooseOneGiftUI : MonoBehaviour
    {
        public UInt64 ulGiftId;
        public int m_iBagType;
        public int m_iSlotId;

        void Start()
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_SELECT_GIFT_INFO, 0);
            msg.stBody.stCSReqSelectGiftInfo.stGiftPos.iBag = m_iBagType;
            msg.stBody.stCSReqSelectGiftInfo.stGiftPos.iSlot = m_iSlotId;
            msg.stBody.stCSReqSelectGiftInfo.ullGiftGID = ulGiftId;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }
    }
}
