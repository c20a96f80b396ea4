/*
 * Declares one record type that reads four signed 32-bit fields, 16 bytes in all, from binary data
 * through the TDR reader. The byte-array load validates and wraps the buffer, then delegates to
 * the reader load, which clamps the version to 1 and reads channelType, typeId, iconId and
 * channelName in order, returning the first error.
 */
namespace pelnelix
{
using tsf4g_tdr_csharp = net;
/// <summary>
/// All four fields are signed 32-bit values, and their declaration order is the order load reads
/// them.
/// </summary>
public class ClientAchieveChannel: tsf4g_tdr_csharp.tsf4g_csharp_interface
{
    public    int channelType;
    public    int typeId;
    public    int iconId;
    public    int channelName;
    public static readonly  uint BASEVERSION=1;
    public static readonly  uint CURRVERSION=1;

    public ClientAchieveChannel()
    {
    }

    public  tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
         tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// A null or empty array, or a size larger than the array, returns
    /// TDR_ERR_INVALID_BUFFER_PARAMETER; otherwise usedSize comes from the reader, 16 when the
    /// whole record loads.
    /// </summary>
    public  tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > (buffer.GetLength(0)))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

 
        // Each read stops the load on error, e.g. a 10-byte size fills channelType and typeId,
        // then fails on iconId.
        iRet = srcBuf.readInt32(ref channelType);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref typeId);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref iconId);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref channelName);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        return iRet;
    }


}


}
