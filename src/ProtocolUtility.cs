using System;
using net;

public class ProtocolUtility
{
    /// <summary>
    /// Sequence numbers cycle through 1 to 0xFFFF and skip 0 after the wrap.
    /// </summary>
    public const uint MaxClientSendMsgSeqNum		= 0x00010000;		//客户端最大发送消息序列号

    public const int kMinCSMsgLength = 6;

    public static uint mMsgSequeue = 0;
    /// <summary>
    /// Takes a package from the send pool and builds a fresh one only when the pool returns none.
    /// uiRecvMsgID goes into the client sequence field.
    /// </summary>
    public static CSPKG BuildCSMsg(uint uiSendMsgID, uint uiRecvMsgID = 0)
    {
        CSPKG msg = Network.SendPkgPool.Spawn();
        if (msg == null)
        {
            CyteTia.Debug.Error("Spawn CSPKG error!");
            msg = new CSPKG();
            msg.stHead.construct();
        }
        
        msg.stHead.dwCmdID = uiSendMsgID;
        msg.stHead.wVersion = (ushort)CSMsgBody.CURRVERSION;
        msg.stHead.bMsgType = 0;
        msg.stHead.dwCliSeq = uiRecvMsgID;
        msg.stHead.dwSvrSeq = 0;
        msg.stBody.construct(uiSendMsgID);
        return msg;
    }

    
    /// <summary>
    /// Unpacks one whole package from the start of the buffer. On success, parsedLength is set to
    /// the bytes the package used. Returns null, with 0 parsed, when
    /// there are fewer than 6 bytes or unpacking fails.
    /// </summary>
    public static System.Object UnpackCSMsg(byte[] data, int recvLength, ref int parsedLength)
    {
        parsedLength = 0;
        if (recvLength >= kMinCSMsgLength)
        {

            byte[] theCopyData = null;
            int theCopyOff = 0;
            int theCopyLen = 0; //拷贝的数据在recvBuf中的长度

   
            theCopyData = data;
            theCopyOff = 0;
            theCopyLen = recvLength;

            TdrReadBuf inBuf = new TdrReadBuf(ref theCopyData, theCopyLen);
            CSPKG msg = new CSPKG();
            TdrError.ErrorType ret = msg.unpack(ref inBuf);
            if (TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                parsedLength = inBuf.getUsedSize();
                return msg;
            }

            return null;
        }

        return null;
    }


    public static uint GetNextSequeue()
    {
        mMsgSequeue++;
        if (mMsgSequeue >= MaxClientSendMsgSeqNum)
        {
            mMsgSequeue = 1;
        }
        
        return mMsgSequeue;
    }
}
