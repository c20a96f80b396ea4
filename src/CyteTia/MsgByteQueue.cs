/*
 * Buffers whole messages in one circular byte array, with a separate queue of lengths marking
 * where each message ends. Enqueue copies bytes in at the tail and doubles the array when space
 * runs short. DequeueData copies the oldest message out into m_CurMsgBuff. Dequeue then unpacks
 * that copy into the shared Network.CSPkgInstance in one step. The split path calls DequeueMsgHead
 * first, which records the header size, and then DequeueMsgBodyRawBytes or DequeueMsg, which
 * reread the same copy and skip that header.
 */
#define CALRINOR_LOG_ERROR_ON

using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using net;

namespace CyteTia 
{   
	public class SrvStopConnectionInfo
	{
	    public int m_iResult;
	    public int m_iReason;
	    public int m_iExcode;
	}

    public class MsgByteQueue
    {
        public const int Default_Max_Msg_Buffer_Size = 102400;
        public const int Default_Max_Single_Msg_Size = 4096;

        private int m_MaxMsgBufferSize;
        private int m_MaxSingleMsgSize;
        private byte[] m_MsgBuff;
        /// <summary>
        /// Holds one entry per stored message, in arrival order. Its Count is the message count,
        /// and its entries sum to usedBufferSize.
        /// </summary>
        private Queue<int> m_LengthQueue;

        private byte[] m_CurMsgBuff;
        private int m_CurMsgLength;

        private int m_HeadMsgOffset;    //指向开始的字符
        private int m_TailMsgOffset;    //指向结尾+1

        /// <summary>
        /// Set only by DequeueMsgHead, so the body methods must follow a successful DequeueMsgHead
        /// for the same message.
        /// </summary>
        private int m_iCurMsgHeadSize;       //数据包头的大小

        private BytesDecoder m_kBytesDecoder = new BytesDecoder();
        public MsgByteQueue(int maxMsgBufferSize, int maxSingleMsgSize)
        {
            m_MaxMsgBufferSize = maxMsgBufferSize;
            m_MaxSingleMsgSize = maxSingleMsgSize;
            m_MsgBuff = new byte[m_MaxMsgBufferSize];
            m_LengthQueue = new Queue<int>();

            m_CurMsgBuff = new byte[m_MaxSingleMsgSize];
            m_HeadMsgOffset = 0;
            m_TailMsgOffset = 0;
        }

        public MsgByteQueue() : this(Default_Max_Msg_Buffer_Size, Default_Max_Single_Msg_Size)
        {

        }

        public byte[] curMsgBuff
        {
            get
            {
                return m_CurMsgBuff;
            }
        }

        public int curMsgLength
        {
            get
            {
                return m_CurMsgLength;
            }
        }

        public int usedBufferSize
        {
            get
            {
                // Head equal to tail means empty, because Enqueue grows the array before it can
                // fill completely. Wrapped example: capacity 100, head 90, tail 10 gives 100 + 10
                // - 90 = 20 bytes.
                if (m_TailMsgOffset >= m_HeadMsgOffset)
                {
                    return m_TailMsgOffset - m_HeadMsgOffset;
                }
                else
                {
                    return m_MaxMsgBufferSize + m_TailMsgOffset - m_HeadMsgOffset;
                }
            }
        }

        public int Count
        {
            get
            {
                return m_LengthQueue.Count;
            }
        }

        public void Enqueue(byte[] data, int length)
        {
            //make sure msg buffer is large enough
            if (length > m_CurMsgBuff.Length)
            {
                m_CurMsgBuff = new byte[length];
                m_MaxSingleMsgSize = length;
            }
            
            //make sure queue buffer is large enough
            int freeBufferSize = m_MaxMsgBufferSize - usedBufferSize;
            // Using <= keeps at least one byte free, so a full buffer never looks empty. Example:
            // capacity 100, 80 used, length 30 gives free 20, which triggers growth; 30 + 80 = 110
            // is below 200, so Resize(200).
            if (freeBufferSize <= length)
            {
                int tmpSize = m_MaxMsgBufferSize * 2;
                while(length + usedBufferSize >= tmpSize)
                {
                    tmpSize *= 2;
                }
                Resize(tmpSize);
            }

            //data write
            if (m_TailMsgOffset + length > m_MaxMsgBufferSize - 1)
            {
                int tailDataLength = m_MaxMsgBufferSize - m_TailMsgOffset;
                int headDataLength = length - tailDataLength;
                Buffer.BlockCopy(data, 0, m_MsgBuff, m_TailMsgOffset, tailDataLength);
                Buffer.BlockCopy(data, tailDataLength, m_MsgBuff, 0, headDataLength);
                m_TailMsgOffset = headDataLength;
            }
            else
            {
                Buffer.BlockCopy(data, 0, m_MsgBuff, m_TailMsgOffset, length);
                m_TailMsgOffset += length;
            }
            
            m_LengthQueue.Enqueue(length);
        }

        public CSPKG Dequeue()
        {
            if (!DequeueData())
            {
                return null;
            }
            
            //tranlate data to pakage
            CSPKG pkg = Network.CSPkgInstance;
            int realSize = 0;
            TdrError.ErrorType errorType = pkg.unpack(ref m_CurMsgBuff, m_CurMsgLength, ref realSize, 0u);
            // On failure the message has already left the queue, so it is dropped.
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                Debug.Error("unpack protocol {0} error, reason is {1}.", pkg.stHead.dwCmdID, errorType);
                return null;
            }
            
            return pkg;
        }
		public CSMsgHead DequeueMsgHead()
		{
			if (!DequeueData())
			{
				return null;
			}
			
			//tranlate data to pakage
			m_kBytesDecoder.Set(ref m_CurMsgBuff, m_CurMsgLength);

			CSPKG pkg = Network.CSPkgInstance;
			if (m_kBytesDecoder.DecodeCSPKGHead(ref pkg.stHead))
			{ 
				m_iCurMsgHeadSize = m_kBytesDecoder.GetUsedSize();
			
				return pkg.stHead;
			}

			return null;
		}

		public BytesDecoder DequeueMsgBodyRawBytes()
		{
			m_kBytesDecoder.Set(ref m_CurMsgBuff, m_CurMsgLength);
			m_kBytesDecoder.SkipForward(m_iCurMsgHeadSize);
			
			return m_kBytesDecoder;
		}

        public CSPKG DequeueMsg()
        {
            m_kBytesDecoder.Set(ref m_CurMsgBuff, m_CurMsgLength);
            m_kBytesDecoder.SkipForward(m_iCurMsgHeadSize);
            //tranlate data to pakage
            CSPKG pkg = Network.CSPkgInstance;

            if (pkg != null && m_kBytesDecoder.DecodeCSPKGBody(pkg.stHead.dwCmdID, ref pkg) == true)
            {
                return pkg;
            }

            return null;
        }

        /// <summary>
        /// With nothing queued, returns false and sets curMsgLength to 0. Otherwise m_CurMsgBuff
        /// holds the next message, which Enqueue has already sized it to fit.
        /// </summary>
        public bool DequeueData()
        {
            //disassemble message
            if (m_LengthQueue.Count <= 0)
            {
                m_CurMsgLength = 0;
                return false;
            }
            
            m_CurMsgLength = m_LengthQueue.Dequeue();
            
            if (m_HeadMsgOffset + m_CurMsgLength > m_MaxMsgBufferSize - 1)
            {
                int tailDataLength = m_MaxMsgBufferSize - m_HeadMsgOffset;
                int headDataLength = m_CurMsgLength - tailDataLength;
                Buffer.BlockCopy(m_MsgBuff, m_HeadMsgOffset, m_CurMsgBuff, 0, tailDataLength);
                Buffer.BlockCopy(m_MsgBuff, 0, m_CurMsgBuff, tailDataLength, headDataLength);
                m_HeadMsgOffset = headDataLength;
            }
            else
            {
                Buffer.BlockCopy(m_MsgBuff, m_HeadMsgOffset, m_CurMsgBuff, 0, m_CurMsgLength);
                m_HeadMsgOffset += m_CurMsgLength;
            }
            
            return true;
        }

        public void Resize(int size)
        {
            byte[] tmpBuffer = new byte[size];
            int usedSize = usedBufferSize;
            
            // Copies the used bytes to the start of the new array in order, unwrapping them if
            // they straddle the end, so head becomes 0 and tail becomes the used size.
            if (m_HeadMsgOffset <= m_TailMsgOffset)
            {
                Buffer.BlockCopy(m_MsgBuff, m_HeadMsgOffset, tmpBuffer, 0, usedSize);
                m_HeadMsgOffset = 0;
                m_TailMsgOffset = usedSize;
            }
            else
            {
                int tailDataLength = m_MaxMsgBufferSize - m_HeadMsgOffset;
                int headDataLength = usedSize - tailDataLength;
                Buffer.BlockCopy(m_MsgBuff, m_HeadMsgOffset, tmpBuffer, 0, tailDataLength);
                Buffer.BlockCopy(m_MsgBuff, 0, tmpBuffer, tailDataLength, headDataLength);
            }
            m_HeadMsgOffset = 0;
            m_TailMsgOffset = usedSize;

            m_MsgBuff = tmpBuffer;
            m_MaxMsgBufferSize = size;
        }
    }
}
