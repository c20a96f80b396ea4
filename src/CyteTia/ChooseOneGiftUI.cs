using System;
using System.Collections.Generic;
using UnityEngine;
using CyteTia.Framework;
using net;

namespace CyteTia
{
    /// <summary>
    /// Choose-one gift screen (UIID_ChooseOneGiftUI): GamePropsSys sets the gift's bag, slot and
    /// id when it loads; on start the screen asks the server for the gift's choices, and a pick
    /// takes one of them.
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

        /// <summary>
        /// Takes the choice at iIndex of the gift's choices the server answered with.
        /// </summary>
        public void OnClickSelectGift(int iIndex)
        {
            IGamePropsSys gamePropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            List<SelectGiftInfo> lstChooseItem = gamePropsSys != null ? gamePropsSys.GetChooseGiftItems() : null;
            if (lstChooseItem == null || iIndex < 0 || iIndex >= lstChooseItem.Count)
            {
                return;
            }
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_SELECT_GIFT, 0);
            CSReqSelectGift req = msg.stBody.stCSReqSelectGift;
            req.stGiftPos.iBag = m_iBagType;
            req.stGiftPos.iSlot = m_iSlotId;
            req.ullGiftGID = ulGiftId;
            req.dwItemNo = lstChooseItem[iIndex].dwItemNo;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }
    }
}
