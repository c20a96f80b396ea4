/*
 * Decodes a record of integer ID, level, item, money and description values plus a one-byte money
 * type, followed by six nested ShenBingAttrNode entries. The byte-array load validates the buffer
 * and calls the reader overload. That overload settles the cut version, reads the scalars in
 * declaration order, then loads each node from the same TdrReadBuf. The first failed read returns
 * its code, and the remaining fields and nodes keep their old values.
 */
namespace pelnelix {
using tsf4g_tdr_csharp = net;
public class C_ShenBingWakeInfo : tsf4g_tdr_csharp.tsf4g_csharp_interface
{
    public int ShenBingID;
    public int WakeLevel;
    public int BreedLevelLimit;
    public int WakeItemID;
    public int WakeItemCnt;
    public byte MoneyType;
    public int MoneyCnt;
    public int WakeDes;
    public ShenBingAttrNode[] Attrs;
    public C_ShenBingWakeInfo()
    {
        // Six slots, one more than the five-node records, matching the loop bound in load; each is
        // created here because load does not check for null.
        Attrs = new ShenBingAttrNode[6];
        for (int i = 0; i < 6; ++i)
        {
            Attrs[i] = new ShenBingAttrNode();
        }
    }
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
        // Taken from the reader even when the inner load failed.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        // Every input cut version ends up as 1, which is also what the nodes receive.
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readInt32( ref ShenBingID);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32( ref WakeLevel);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32( ref BreedLevelLimit);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32( ref WakeItemID);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32( ref WakeItemCnt);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        // MoneyType is a single unsigned byte between WakeItemCnt and MoneyCnt.
        iRet = srcBuf.readUInt8( ref MoneyType);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32( ref MoneyCnt);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32( ref WakeDes);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

			// With 4-byte Int32 and 1-byte UInt8 reads, the full record is 7 × 4 + 1 + 6 × 8 = 77
			// bytes.
			for (int i = 0; i < 6; i++)
			{
        	    iRet = Attrs[i].load(ref srcBuf, cutVer);
        	    if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        	    {
        	        return iRet;
        	    }
			}
        
        return iRet;
    }
}
}
