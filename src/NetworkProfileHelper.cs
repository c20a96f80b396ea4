/*
 * Collects network profiling numbers for a debug display. Queue and socket-buffer samples are kept
 * per pair of connector type and direction. Each entry is created on its first sample and then
 * tracks current values alongside their peaks. Protocol costs feed a list held in descending cost
 * order and capped at m_TopCnt entries, where each protocol keeps only its highest cost.
 * GenerateDbgInfo turns all three collections into text lines.
 */
using System;
using System.Collections.Generic;

public class NetworkProfileHelper
{
    public enum eMsgType
    {
        /// <summary>
        /// Send selects m_MaxWriteBufferSize and Recv selects m_MaxReadBufferSize when a BufferInfo
        /// is first created.
        /// </summary>
        Send,
        Recv,
    }

    /// <summary>
    /// The constructor seeds each peak with the first sample, so peaks start at real values rather
    /// than zero.
    /// </summary>
    public class MsgQueueInfo
    {
        public CyteTia.eYlmConnectorType m_ConnectorType;
        public eMsgType m_MsgType;
        public int m_CurQueueCnt;
        public int m_CurProcessCnt;
        public int m_CurProcessTime;
        public int m_MaxQueueCnt;
        public int m_MaxProcessCnt;
        public int m_MaxProcessTime;

        public MsgQueueInfo(CyteTia.eYlmConnectorType connectorType, eMsgType msgType, int curQueueCnt, int curProcessCnt, int curProcessTime)
        {
            m_ConnectorType = connectorType;
            m_MsgType = msgType;
            m_CurQueueCnt = curQueueCnt;
            m_CurProcessCnt = curProcessCnt;
            m_CurProcessTime = curProcessTime;
            m_MaxQueueCnt = curQueueCnt;
            m_MaxProcessCnt = curProcessCnt;
            m_MaxProcessTime = curProcessTime;
        }

        /// <summary>
        /// Each peak is raised on its own, so the three maxima can come from different samples.
        /// Samples (5,2,10) then (3,7,4) leave maxima 5, 7 and 10.
        /// </summary>
        public void Update(int curQueueCnt, int curProcessCnt, int curProcessTime)
        {
            m_CurQueueCnt = curQueueCnt;
            if (m_MaxQueueCnt < curQueueCnt)
            {
                m_MaxQueueCnt = curQueueCnt;
            }
            m_CurProcessCnt = curProcessCnt;
            if (m_MaxProcessCnt < curProcessCnt)
            {
                m_MaxProcessCnt = curProcessCnt;
            }
            m_CurProcessTime = curProcessTime;
            if (m_MaxProcessTime < curProcessTime)
            {
                m_MaxProcessTime = curProcessTime;
            }
        }

        public override string ToString()
        {
            // Prints the three current values, then the three peaks, with both times suffixed ms.
            return string.Format("Queue:{0}:{1}:{2}|{3}|{4}ms|{5}|{6}|{7}ms",
                m_ConnectorType, m_MsgType, m_CurQueueCnt, m_CurProcessCnt, m_CurProcessTime, m_MaxQueueCnt, m_MaxProcessCnt, m_MaxProcessTime);
        }
    }

    public class BufferInfo
    {
        public CyteTia.eYlmConnectorType m_ConnectorType;
        public eMsgType m_MsgType;
        public int m_CurBufferSize;
        public int m_MaxHistoryBufferSize;
        /// <summary>
        /// Fixed at creation from the direction's configured size and used only for printing.
        /// </summary>
        private int m_MaxBufferSize;

        public BufferInfo(CyteTia.eYlmConnectorType connectorType, eMsgType msgType, int curSize, int maxSize)
        {
            m_ConnectorType = connectorType;
            m_MsgType = msgType;
            m_CurBufferSize = curSize;
            m_MaxHistoryBufferSize = curSize;
            m_MaxBufferSize = maxSize;
        }

        public void Update(int curSize)
        {
            m_CurBufferSize = curSize;
            if (m_MaxHistoryBufferSize < curSize)
            {
                m_MaxHistoryBufferSize = curSize;
            }
        }

        /// <summary>
        /// Returns m_CurBufferSize as it is, with no division by m_MaxBufferSize.
        /// </summary>
        public int GetFillRate()
        {
            return m_CurBufferSize;
        }

        public override string ToString()
        {
            return string.Format("Buffer:{0}:{1}:{2}|{3}|{4}", m_ConnectorType, m_MsgType, m_CurBufferSize, m_MaxHistoryBufferSize, m_MaxBufferSize);
        }
    }

    public class ProtocalInfo
    {
        public uint m_ProtocalId;
        public int m_CostTime;

        public ProtocalInfo(uint protocalId, int costTime)
        {
            m_ProtocalId = protocalId;
            m_CostTime = costTime;
        }

        public override string ToString()
        {
            return string.Format("{0}|{1}ms", m_ProtocalId, m_CostTime);
        }
    }
    
    /// <summary>
    /// Capacity of the top protocol list. With 0 the list always stays empty, because
    /// InsertProtocalInfo neither inserts nor appends.
    /// </summary>
    private int m_TopCnt;
    private int m_MaxWriteBufferSize;
    private int m_MaxReadBufferSize;
    private List<MsgQueueInfo> m_MsgQueueInfoList = new List<MsgQueueInfo>();
    private List<BufferInfo> m_SocketBufferInfoList = new List<BufferInfo>();
    private List<ProtocalInfo> m_TopHeavyProtocalInfoList = new List<ProtocalInfo>();

    public NetworkProfileHelper(int topCnt, int maxWriteBufferSize, int maxReadBufferSize)
    {
        m_TopCnt = topCnt;
        m_MaxWriteBufferSize = maxWriteBufferSize;
        m_MaxReadBufferSize = maxReadBufferSize;
    }

    /// <summary>
    /// Entries are created on demand. The first call for a connector and direction pair seeds both
    /// current and peak values.
    /// </summary>
    public void UpdateMsgQueueInfo(CyteTia.eYlmConnectorType connectorType, eMsgType msgType, int curQueueCnt, int curProcessCnt, int curProcessTime)
    {
        MsgQueueInfo msgQueueInfo = GetMsgQueueInfo(connectorType, msgType);
        if (msgQueueInfo == null)
        {
            msgQueueInfo = new MsgQueueInfo(connectorType, msgType, curQueueCnt, curProcessCnt, curProcessTime);
            m_MsgQueueInfoList.Add(msgQueueInfo);
        }
        else
        {
            msgQueueInfo.Update(curQueueCnt, curProcessCnt, curProcessTime);
        }
    }

    public void UpdateBufferInfo(CyteTia.eYlmConnectorType connectorType, eMsgType msgType, int curBufferSize)
    {
        BufferInfo bufferInfo = GetBufferInfo(connectorType, msgType);
        if (bufferInfo == null)
        {
            // The maximum is chosen only when the entry is created; later calls change just the
            // current and peak sizes.
            int maxSize = (msgType == eMsgType.Send) ? m_MaxWriteBufferSize : m_MaxReadBufferSize;
            bufferInfo = new BufferInfo(connectorType, msgType, curBufferSize, maxSize);
            m_SocketBufferInfoList.Add(bufferInfo);
        }
        else
        {
            bufferInfo.Update(curBufferSize);
        }
    }

    /// <summary>
    /// Keeps each listed protocol at its highest cost seen. A cost that is not higher returns at
    /// once. A protocol not in the list, whether never seen or already evicted, is inserted as new.
    /// Example with top 2 and list [A:50, B:30]: C:40 goes in at index 1, and the trim leaves
    /// [A:50, C:40].
    /// </summary>
    public void UpdateMostHeavyProtocals(uint protocalId, int costTime)
    {
        ProtocalInfo protocalInfo = GetProtocalInfo(protocalId);
        if (protocalInfo != null)
        {
            if (protocalInfo.m_CostTime >= costTime)
            {
                return;
            }
            // Removal comes first so the reinsertion below does not leave the same object listed
            // twice and can place it at its new sorted position.
            m_TopHeavyProtocalInfoList.Remove(protocalInfo);
            protocalInfo.m_CostTime = costTime;
            InsertProtocalInfo(protocalInfo);
        }
        else
        {
            protocalInfo = new ProtocalInfo(protocalId, costTime);
            InsertProtocalInfo(protocalInfo);
        }
    }

    /// <summary>
    /// Appends to the caller's list without clearing it. Lines come in this order: header, queue
    /// entries, buffer entries, then Top0, Top1 and so on in descending cost.
    /// </summary>
    public void GenerateDbgInfo(List<string> dbgInfoList)
    {
        dbgInfoList.Add("NetworkProfile:");
        for (int i = 0; i < m_MsgQueueInfoList.Count; i++)
        {
            dbgInfoList.Add(m_MsgQueueInfoList[i].ToString());
        }
        for (int i = 0; i < m_SocketBufferInfoList.Count; i++)
        {
            dbgInfoList.Add(m_SocketBufferInfoList[i].ToString());
        }
        for (int i = 0; i < m_TopHeavyProtocalInfoList.Count; i++)
        {
            dbgInfoList.Add("Top" + i + ":" + m_TopHeavyProtocalInfoList[i].ToString());
        }
    }

    /// <summary>
    /// Linear search returning the first entry matching both keys, or null if none does.
    /// </summary>
    public MsgQueueInfo GetMsgQueueInfo(CyteTia.eYlmConnectorType connectorType, eMsgType msgType)
    {
        for (int i = 0; i < m_MsgQueueInfoList.Count; i++)
        {
            MsgQueueInfo msgQueueInfo = m_MsgQueueInfoList[i];
            if (msgQueueInfo.m_ConnectorType == connectorType && msgQueueInfo.m_MsgType == msgType)
            {
                return msgQueueInfo;
            }
        }
        return null;
    }

    public BufferInfo GetBufferInfo(CyteTia.eYlmConnectorType connectorType, eMsgType msgType)
    {
        for (int i = 0; i < m_SocketBufferInfoList.Count; i++)
        {
            BufferInfo bufferInfo = m_SocketBufferInfoList[i];
            if (bufferInfo.m_ConnectorType == connectorType && bufferInfo.m_MsgType == msgType)
            {
                return bufferInfo;
            }
        }
        return null;
    }

    public ProtocalInfo GetProtocalInfo(uint protocalId)
    {
        for (int i = 0; i < m_TopHeavyProtocalInfoList.Count; i++)
        {
            if (m_TopHeavyProtocalInfoList[i].m_ProtocalId == protocalId)
            {
                return m_TopHeavyProtocalInfoList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Inserts before the first entry with a strictly smaller cost, so ties go after existing equal
    /// costs. It then cuts the list back to m_TopCnt, dropping the cheapest entries.
    /// </summary>
    private void InsertProtocalInfo(ProtocalInfo protocalInfo)
    {
        if (protocalInfo == null)
        {
            return;
        }

        for (int i = 0; i < m_TopHeavyProtocalInfoList.Count; i++)
        {
            ProtocalInfo listedInfo = m_TopHeavyProtocalInfoList[i];
            if (protocalInfo.m_CostTime > listedInfo.m_CostTime)
            {
                m_TopHeavyProtocalInfoList.Insert(i, protocalInfo);
                if (m_TopHeavyProtocalInfoList.Count > m_TopCnt)
                {
                    m_TopHeavyProtocalInfoList.RemoveRange(m_TopCnt, m_TopHeavyProtocalInfoList.Count - m_TopCnt);
                }
                return;
            }
        }
        
        // The new cost is not above any listed one, so it is appended only while there is room and
        // is otherwise discarded.
        if (m_TopHeavyProtocalInfoList.Count < m_TopCnt)
        {
            m_TopHeavyProtocalInfoList.Add(protocalInfo);
        }

        if (m_TopHeavyProtocalInfoList.Count > m_TopCnt)
        {
            m_TopHeavyProtocalInfoList.RemoveRange(m_TopCnt, m_TopHeavyProtocalInfoList.Count - m_TopCnt);
        }
    }
}
