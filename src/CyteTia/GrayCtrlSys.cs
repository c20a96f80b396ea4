/*
 * Tracks which function IDs the game server currently lists as gray and notifies listeners of
 * changes. The handler for MSGID_NOTIFY_FUNCTIONCTRL treats each notification as the complete
 * list. It builds a de-duplicated new set, fires false for IDs that dropped out and true for IDs
 * that appeared, and then replaces the stored set and list. IsGray is a lookup in the stored set.
 */
using System;
using System.Collections.Generic;
using CyteTia.Framework;
using net;
using pelnelix;

namespace CyteTia
{
    public class GrayCtrlSys : IInitializeable, IGrayCtrlSys
    {
        /// <summary>
        /// Registered on the GameSvr connector during Initialize and unregistered in UnInitialize.
        /// </summary>
        private const uint MSGID_NOTIFY_FUNCTIONCTRL = 1055u;

        private eServiceState eState;
        private FastEvent<OnGrayInfoChange> eventOnGrayInfoChange = new FastEvent<OnGrayInfoChange>();
        /// <summary>
        /// The set serves IsGray and change detection; the list keeps the server's order so events
        /// fire in that order. Both are replaced together.
        /// </summary>
        private HashSet<int> m_setOldGrayInfo = new HashSet<int>();
        private List<int> m_listOldGrayInfo = new List<int>();

        #region IInitializable implementation
        void IInitializeable.Initialize()
        {
            // The handler is registered before the state becomes Initialized.
            _RegisterMsgHandler();
            eState = eServiceState.Initialized;
        }

        void IInitializeable.UnInitialize()
        {
            // The state is set to Shutdown before the message handler is removed.
            eState = eServiceState.Shutdown;
            _UnregisterMsgHandler();
        }

        eServiceState IInitializeable.GetServiceState()
        {
            return eState;
        }
        #endregion

        #region IGraySysInterface
        bool IGrayCtrlSys.IsGray(net.ENMFunctionID ID)
        {
            return m_setOldGrayInfo.Contains((int)ID);
        }

        void IGrayCtrlSys.RegisterGrayInfoListener(OnGrayInfoChange listener)
        {
            eventOnGrayInfoChange.RegisterHandler(listener);
        }

        void IGrayCtrlSys.UnRegisterGrayInfoListener(OnGrayInfoChange listener)
        {
            eventOnGrayInfoChange.UnregisterHandler(listener);
        }
        #endregion

        #region GrayCtrlModule
        public uint uiServiceLevel { get; set; }
        #endregion

        private void _RegisterMsgHandler()
        {
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(MSGID_NOTIFY_FUNCTIONCTRL, new MsgProcessCallback(_OnNotifyGrayCtrlInfo), eYlmConnectorType.GameSvr);
        }

        private void _UnregisterMsgHandler()
        {
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(MSGID_NOTIFY_FUNCTIONCTRL, new MsgProcessCallback(_OnNotifyGrayCtrlInfo), eYlmConnectorType.GameSvr);
        }

        private void _OnNotifyGrayCtrlInfo(CSMsgResult result, net.CSPKG msg)
        {
            // A failed result is ignored and the previous gray set is kept.
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            HashSet<int> newGrayInfo = new HashSet<int>();
            List<int> newGrayList = new List<int>();

            var stBody = SysUtl.Clone<net.CSNotifyFunctionCtrlInfo>(ref msg.stBody.stCSNotifyFunctionCtrlInfo, net.CSNotifyFunctionCtrlInfo.CURRVERSION);
            if(stBody != null && stBody.iFunctionCtrlCnt > 0 && stBody.aiFunctionID != null)
            {
                // The loop is bounded by both the reported count and the array length, so a count
                // larger than the array cannot index past it.
                for(int i = 0; i < stBody.iFunctionCtrlCnt && i < stBody.aiFunctionID.Length; ++i)
                {
                    int ID = stBody.aiFunctionID[i];
                    // A repeated ID is logged and dropped, so each ID fires at most one event per
                    // notification.
                    if(newGrayInfo.Contains(ID))
                    {
                        Debug.Error("服務器下發了重復的灰度ID {0}", ID);
                        continue;
                    }

                    newGrayInfo.Add(ID);
                    newGrayList.Add(ID);
                }
            }

            // Removals are announced first, with false, in the old list's order.
            for(int i = 0; i < m_listOldGrayInfo.Count; ++i)
            {
                if(!newGrayInfo.Contains(m_listOldGrayInfo[i]))
                {
                    eventOnGrayInfoChange.Invoke(m_listOldGrayInfo[i], false);
                }
            }

            // Additions are announced with true. For example, old [3,5] and new [5,7] give
            // Invoke(3,false) and then Invoke(7,true).
            for(int i = 0; i < newGrayList.Count; ++i)
            {
                if(!m_setOldGrayInfo.Contains(newGrayList[i]))
                {
                    eventOnGrayInfoChange.Invoke(newGrayList[i], true);
                }
            }

            // The stored set is swapped only after all events have fired, so a listener calling
            // IsGray during an event still sees the old set.
            m_setOldGrayInfo = newGrayInfo;
            m_listOldGrayInfo = newGrayList;
        }
    }
}
