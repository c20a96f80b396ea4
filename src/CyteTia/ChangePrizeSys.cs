/*
 * Drives the prize-change window in three modes: JiMao, Car and Book. Each request method stores
 * its mode-specific value, destroys any open window and asks the UI system to load it again with
 * the mode as user data. UILoadOKSuc then copies the mode, the stored JiMao type and the book
 * colour onto the new ChangePrize component. The send methods build and send the matching client
 * request. The result handlers pass the server's result and colour to the window if it is still
 * open. The stored fields are the only state shared between a request and its later load callback.
 */
using System;
using CyteTia.Framework;
using UnityEngine;
using bralevan;
using DG.Tweening;

namespace CyteTia
{
    public class ChangePrizeSys : CyteTia.Framework.IInitializeable, IChangePrizeSys
    {
        /// <summary>
        /// Last type passed to ReqJiMaoChangeStart. The load callback copies it onto every window
        /// it opens, so Car and Book windows also receive whatever value was stored last.
        /// </summary>
        private int m_iJiMaoType;
        /// <summary>
        /// Last colour passed to ReqBookEffectWnd, handed to each loaded window in the same way.
        /// </summary>
        private int m_iBookColor;

        protected CyteTia.Framework.eServiceState m_eServiceState;
        public UInt32 uiServiceLevel { get; set; }

        public void Initialize()
        {
            m_eServiceState = eServiceState.Initialized;
        }
        public void UnInitialize()
        {
            m_eServiceState = eServiceState.Shutdown;
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        public void ReqJiMaoChangeStart(int iType)
        {
            ChangePrize wnd = UISys.Instance.GetUI<ChangePrize>(UIID.UIID_ChangePrizeUI);
            // While the open window reports m_bIsShining, the request is refused with the game
            // text of that ID and the window is left as it is.
            if (wnd != null && wnd.m_bIsShining)
            {
                GameTextManager.Instance.ShowGameText((ENMGameTextID)270161);
                return;
            }
            m_iJiMaoType = iType;
            UISys.Instance.DestroyUI(UIID.UIID_ChangePrizeUI);
            UISys.Instance.ReqLoadUI(UIID.UIID_ChangePrizeUI, UILoadOKSuc, EChangePrizeType.JiMao, UILayer.UILayer_Illegal);
        }

        public void ReqCarChangeStart()
        {
            ChangePrize wnd = UISys.Instance.GetUI<ChangePrize>(UIID.UIID_ChangePrizeUI);
            if (wnd != null && wnd.m_bIsShining)
            {
                GameTextManager.Instance.ShowGameText((ENMGameTextID)270161);
                return;
            }
            UISys.Instance.DestroyUI(UIID.UIID_ChangePrizeUI);
            UISys.Instance.ReqLoadUI(UIID.UIID_ChangePrizeUI, UILoadOKSuc, EChangePrizeType.Car, UILayer.UILayer_Illegal);
        }

        /// <summary>
        /// Unlike the JiMao and Car requests, this one has no m_bIsShining check and always
        /// replaces the window.
        /// </summary>
        public void ReqBookEffectWnd(int iColor)
        {
            m_iBookColor = iColor;
            GameKernel.Get<IUISys>(EServiceType.UISys).DestroyUI(UIID.UIID_ChangePrizeUI);
            GameKernel.Get<IUISys>(EServiceType.UISys).ReqLoadUI(UIID.UIID_ChangePrizeUI, UILoadOKSuc, EChangePrizeType.Book, UILayer.UILayer_Illegal);   
        }

        /// <summary>
        /// Load callback shared by all three request methods. para is the EChangePrizeType given to
        /// ReqLoadUI, and a null GameObject is ignored.
        /// </summary>
        void UILoadOKSuc(object para, GameObject go)
        {
            if (go != null)
            {
                ChangePrize wnd = go.GetComponent<ChangePrize>();
                wnd.eType = (EChangePrizeType)(Int32)para;
                wnd.iJiMaoType = m_iJiMaoType;
                wnd.iBookColor = m_iBookColor;
            }
        }

        public void SendJiMaoMsg(Int32 iType)
        {
            net.CSPKG reqMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_CMD_REQ_CHANGE_JIMAO, 0);
            reqMsg.stBody.stCSReqChangeJiMao.iType = iType;
            NetworkSys.Instance.SendCSMsg(ref reqMsg);
        }

        /// <summary>
        /// Answer to SendJiMaoMsg. If the window was closed in the meantime, the result is dropped.
        /// </summary>
        public void OnChangeJiMaoRes(Int32 iResult, Int32 iColor)
        {
            GameObject ui = GameKernel.Get<IUISys>(EServiceType.UISys).GetUI(UIID.UIID_ChangePrizeUI);
            if (ui != null)
            {
                ChangePrize wnd = ui.GetComponent<ChangePrize>();
                wnd.ShowReuslt(iResult, iColor);
            }

        }

        public void SendCarMsg()
        {
            net.CSPKG reqMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_CARRY_REQ_CHANGE_SILVERCAR, 0);
            NetworkSys.Instance.SendCSMsg(ref reqMsg);
        }

        public void OnChangeCarRes(Int32 iResult, Int32 iColor)
        {
            GameObject ui = GameKernel.Get<IUISys>(EServiceType.UISys).GetUI(UIID.UIID_ChangePrizeUI);
            if (ui != null)
            {
                ChangePrize wnd = ui.GetComponent<ChangePrize>();
                wnd.ShowReuslt(iResult, iColor);
            }
        }
    }
}
