/*
 * Decodes a record of six integer progression and level values, a one-byte money type, an integer
 * money count and five nested ShenBingAttrNode entries. The byte-array load validates the buffer
 * and calls the reader overload. That overload settles the cut version, reads the scalars in
 * declaration order, then has each node load itself from the same TdrReadBuf. The first failing
 * read, whether scalar or nested, ends decoding with its code.
 */
namespace pelnelix {
using tsf4g_tdr_csharp = net;
public class C_ShenBingBreedInfo : tsf4g_tdr_csharp.tsf4g_csharp_interface
{
    public int ShenBingID;
    public int BreedOrder;
    public int BreedLevel;
    public int BreedSubLevel;
    public int RoleLevel;
    public int ProgressValue;
    public byte MoneyType;
    public int MoneyCnt;
    public ShenBingAttrNode[] Attrs;
    public C_ShenBingBreedInfo()
    {
        // Every slot is filled because load calls Attrs[i].load without a null check; the count of
        // five must match the loop in load.
        Attrs = new ShenBingAttrNode[5];
        for (int i = 0; i < 5; ++i)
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
        // Reports the reader's used size after scalars and nodes, even on failure.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        // Inputs 0 and anything above 1 become 1, so the check below passes and the nodes receive
        // 1.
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


        iRet = srcBuf.readInt32( ref BreedOrder);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32( ref BreedLevel);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32( ref BreedSubLevel);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32( ref RoleLevel);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32( ref ProgressValue);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        // MoneyType is one unsigned byte sitting between ProgressValue and MoneyCnt.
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

			// With 4-byte Int32 and 1-byte UInt8 reads, the full record is 6 × 4 + 1 + 4 + 5 × 8 =
			// 69 bytes.
			for (int i = 0; i < 5; i++)
			{
        	    // Each node reads its ID and Value from the shared reader, continuing from where
        	    // MoneyCnt ended.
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
