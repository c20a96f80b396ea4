using System.Collections.Generic;
using System.Text;
using CyteTia;
using net;
using Xunit;

// The packet envelope as the connector packs it (YlmConnector.Send) and ProtocolUtility unpacks it.
public class TdrTests
{
    static byte[] Pack(CSPKG msg)
    {
        byte[] buffer = new byte[10240];
        TdrWriteBuf writer = new TdrWriteBuf(ref buffer, buffer.Length);
        Assert.Equal(TdrError.ErrorType.TDR_NO_ERROR, msg.pack(ref writer, 0));
        byte[] packed = new byte[writer.getUsedSize()];
        System.Array.Copy(writer.getBeginPtr(), packed, packed.Length);
        return packed;
    }

    static CSPKG MailList()
    {
        CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_RES_GET_MAIL_LIST, 7);
        CSResGetMailList body = msg.stBody.stCSResGetMailList;
        body.bResult = 1;
        body.iMailCount = 2;
        CSMailDetail mail = body.astMailList[1];
        Encoding.UTF8.GetBytes("Sender").CopyTo(mail.szMailFromRoleName, 0);
        mail.ullMailGID = 0x0102030405060708UL;
        mail.stMailTempInfo.iMailTemplateID = -42;
        mail.iAppendixNum = 1;
        mail.astAppendix[0].bAppendixType = 3;
        mail.astAppendix[0].stAppendix.construct(3);
        return msg;
    }

    [Fact]
    public void PackageWithStringArrayAndNestedRecordComesBackEqual()
    {
        byte[] packed = Pack(MailList());
        int parsed = 0;
        CSPKG back = (CSPKG)ProtocolUtility.UnpackCSMsg(packed, packed.Length, ref parsed);

        Assert.Equal(packed.Length, parsed);
        Assert.Equal((uint)EnmCmdID.CS_RES_GET_MAIL_LIST, back.stHead.dwCmdID);
        Assert.Equal(7u, back.stHead.dwCliSeq);
        CSResGetMailList body = back.stBody.stCSResGetMailList;
        Assert.Equal(2, body.iMailCount);
        CSMailDetail mail = body.astMailList[1];
        Assert.Equal("Sender", Encoding.UTF8.GetString(mail.szMailFromRoleName, 0, TdrTypeUtil.cstrlen(mail.szMailFromRoleName)));
        Assert.Equal(0x0102030405060708UL, mail.ullMailGID);
        Assert.Equal(-42, mail.stMailTempInfo.iMailTemplateID);
        Assert.Equal(1, mail.iAppendixNum);
        Assert.Equal(3, mail.astAppendix[0].bAppendixType);
        Assert.Equal(packed, Pack(back));
    }

    [Fact]
    public void BufferOneByteShortGivesTheTdrErrorNotAnException()
    {
        byte[] packed = Pack(MailList());
        byte[] shortBuffer = new byte[packed.Length - 1];
        System.Array.Copy(packed, shortBuffer, shortBuffer.Length);

        TdrReadBuf reader = new TdrReadBuf(ref shortBuffer, shortBuffer.Length);
        Assert.Equal(TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ, new CSPKG().unpack(ref reader));

        int parsed = 0;
        Assert.Null(ProtocolUtility.UnpackCSMsg(shortBuffer, shortBuffer.Length, ref parsed));
        Assert.Equal(0, parsed);

        byte[] small = new byte[packed.Length - 1];
        TdrWriteBuf writer = new TdrWriteBuf(ref small, small.Length);
        Assert.Equal(TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_WRITE, MailList().pack(ref writer, 0));
    }

    [Fact]
    public void ReceivedPackagesThatFillTheQueueExactlyAndOneMoreComeOutIntactAndInOrder()
    {
        // The connector queues each received package (YlmConnector._OnRecvedData) and takes it out
        // head first, then body (ProcessRecvedMsg).
        MsgByteQueue queue = new MsgByteQueue();
        CSPKG small = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_RES_GET_MAIL_LIST);
        List<byte[]> received = new List<byte[]>();
        int used = 0;
        while (used < MsgByteQueue.Default_Max_Msg_Buffer_Size)
        {
            small.stHead.dwCliSeq = (uint)received.Count;
            received.Add(Pack(small));
            used += received[received.Count - 1].Length;
        }
        Assert.Equal(MsgByteQueue.Default_Max_Msg_Buffer_Size, used);
        received.Add(Pack(MailList()));
        foreach (byte[] packed in received)
        {
            queue.Enqueue(packed, packed.Length);
        }

        foreach (byte[] packed in received)
        {
            Assert.NotNull(queue.DequeueMsgHead());
            CSPKG back = queue.DequeueMsg();
            Assert.NotNull(back);
            Assert.Equal(packed, Pack(back));
        }
        Assert.Equal(0, queue.Count);
    }

    [Fact]
    public void RingBufferWithTooLittleRoomRefusesA32BitValue()
    {
        TdrWriteBuf ring = new TdrWriteBuf(4);
        Assert.Equal(TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_WRITE, ring.set_uint32(7));
        Assert.Equal(0u, ring.getDataLen());
    }
}
