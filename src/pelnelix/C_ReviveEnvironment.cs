/*
 * Decodes a record made of an environment ID, three integer entries in ReviveList and a special
 * group ID, all read as signed 32-bit values in that order. The byte-array load validates and
 * wraps the buffer, then calls the reader overload, which settles the cut version before reading
 * and returns as soon as any read fails.
 */
namespace pelnelix {
using tsf4g_tdr_csharp = net;
public class C_ReviveEnvironment : tsf4g_tdr_csharp.tsf4g_csharp_interface
{
    public int EnvironmentID;
    public int[] ReviveList;
    public int SpecialGroupID;
    public C_ReviveEnvironment()
    {
        // Must keep at least three elements, because load writes ReviveList[0] to [2] by index and
        // never reallocates it.
        ReviveList = new int[3];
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
        // A size equal to the array length is accepted; one byte more is rejected.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readInt32( ref EnvironmentID);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

			// With 4-byte integer reads, a full successful load covers 4 + 3 × 4 + 4 = 20 bytes.
			for (int i = 0; i < 3; i++)
			{
        	    iRet = srcBuf.readInt32( ref ReviveList[i]);
        	    if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        	    {
        	        return iRet;
        	    }
			}

        iRet = srcBuf.readInt32( ref SpecialGroupID);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }
}
}
