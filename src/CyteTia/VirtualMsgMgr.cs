/*
 * Simulates inbound game-server messages locally. VirtualMsgMgr hands out CSPKG packages from a
 * pool keyed by command ID, and HandlerMsg passes a filled package directly to the handler
 * registered on the GameSvr connector with CSMsgResult.NoError, then frees it in the pool. The
 * expected sequence is GetMsg, fill the package, then HandlerMsg once. After that call GetMsg may
 * hand the same object out again.
 */
using System.Collections.Generic;
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    public class CSMsgPool
    {
        private class MsgUnit
        {
            public net.CSPKG msg;
            public bool bUsed;
        }

        /// <summary>
        /// Soft limit: the pool grows past it while packages are in use and is only trimmed when
        /// one is released.
        /// </summary>
        private int m_iMaxSize;

        private List<MsgUnit> m_pool;

        public CSMsgPool(int iMaxSize)
        {
            m_iMaxSize = iMaxSize;
            m_pool = new List<MsgUnit>();
        }

        /// <summary>
        /// Returns the first free package whose command ID matches and marks it used. Otherwise it
        /// builds a new one, with head and body constructed for that ID and the current version,
        /// and adds it as used.
        /// </summary>
        public net.CSPKG GetNewMsg(uint uiCmdID)
        {
            net.CSPKG tmpResult = null;
            for (int i = 0; i < m_pool.Count; i++)
            {
                MsgUnit tmpUnit = m_pool[i];
                if (tmpUnit != null && !tmpUnit.bUsed && tmpUnit.msg.stHead.dwCmdID == uiCmdID)
                {
                    tmpResult = tmpUnit.msg;
                    tmpUnit.bUsed = true;
                    break;
                }
            }

            if (tmpResult == null)
            {
                tmpResult = new net.CSPKG();
                tmpResult.stHead.construct();
                tmpResult.stHead.dwCmdID = uiCmdID;
                tmpResult.stHead.wVersion = (ushort)net.CSMsgHead.CURRVERSION;
                tmpResult.stBody.construct(uiCmdID);

                MsgUnit tmpUnit = new MsgUnit();
                tmpUnit.msg = tmpResult;
                tmpUnit.bUsed = true;
                m_pool.Add(tmpUnit);
            }
            return tmpResult;
        }

        /// <summary>
        /// Marks the matching entry free, then trims free entries from the end until the count is
        /// back at the maximum. For example, with a maximum of 10 and 12 entries, up to 2 free ones
        /// are removed. In-use entries are kept even if that leaves the pool above the maximum.
        /// </summary>
        public void MsgUsed(net.CSPKG msg)
        {
            if (msg == null)
            {
                return;
            }

            int i;
            MsgUnit tmpUnit;
            for (i = 0; i < m_pool.Count; i++)
            {
                tmpUnit = m_pool[i];
                if (tmpUnit != null && tmpUnit.msg == msg)
                {
                    tmpUnit.bUsed = false;
                    break;
                }
            }

            int iRemoveCount = m_pool.Count - m_iMaxSize;
            if (iRemoveCount <= 0)
            {
                return;
            }

            int iRemovedCount = 0;
            for (int j = m_pool.Count - 1; j >= 0; j--)
            {
                tmpUnit = m_pool[j];
                if (tmpUnit != null && !tmpUnit.bUsed)
                {
                    m_pool.RemoveAt(j);
                    iRemovedCount++;
                    if (iRemovedCount >= iRemoveCount)
                    {
                        break;
                    }
                }
            }
        }
    }

    public class VirtualMsgMgr : SingletonT<VirtualMsgMgr>
    {
        private CSMsgPool m_kMsgPool;

        public net.CSPKG GetMsg(uint uiCmdID)
        {
            if (m_kMsgPool == null)
            {
                // Created lazily on the first GetMsg with a limit of 10.
                m_kMsgPool = new CSMsgPool(10);
            }
            return m_kMsgPool.GetNewMsg(uiCmdID);
        }

        /// <summary>
        /// The handler is invoked synchronously. If the network system, connector or handler is
        /// absent, the message is dropped but is still released to the pool.
        /// </summary>
        public void HandlerMsg(ref net.CSPKG msg)
        {
            if (msg == null)
            {
                return;
            }

            INetworkSys kNetworkSys = GameKernel.Get<INetworkSys>(EServiceType.NetworkSys);
            if (kNetworkSys != null)
            {
                IYlmConnector kConn = kNetworkSys.GetConnector(eYlmConnectorType.GameSvr);
                if (kConn != null)
                {
                    MsgProcessCallback callback = kConn.GetMsgHandler(msg.stHead.dwCmdID);
                    if (callback != null)
                    {
                        callback(CSMsgResult.NoError, msg);
                    }
                }
            }

            // Relies on GetMsg having created the pool before this call.
            m_kMsgPool.MsgUsed(msg);
        }
    }
} // namespace CyteTia
