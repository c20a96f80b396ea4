/*
 * Decodes a two-field record: a signed integer AttrID followed by a one-byte AttackDefense value.
 * The byte-array load checks and wraps the buffer and calls the reader overload, which settles the
 * cut version and then reads the two fields in that order, stopping at the first error.
 */
namespace pelnelix {
using tsf4g_tdr_csharp = net;
public class C_ShenBingBattleInfo : tsf4g_tdr_csharp.tsf4g_csharp_interface
{
    public int AttrID;
    public byte AttackDefense;
    public C_ShenBingBattleInfo()
    {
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
        // Rejects a null or empty array, or a size above the array length, without touching
        // usedSize.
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

        // Any cut version, including 0, ends up as 1 here.
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readInt32( ref AttrID);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        // AttackDefense is an unsigned byte (0 to 255); with a 4-byte AttrID, a successful load
        // covers 5 bytes.
        iRet = srcBuf.readUInt8( ref AttackDefense);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }
}
}
