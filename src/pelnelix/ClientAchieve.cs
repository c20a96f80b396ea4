/*
 * Declares one record type that reads seven signed 32-bit fields followed by a fixed array of ten
 * signed 32-bit channel values, 68 bytes in all, from binary data through the TDR reader. The
 * constructor allocates the array and load fills it in place. As elsewhere, the version is clamped
 * to 1 and the first failed read is returned with earlier values already stored.
 */
namespace pelnelix
{
using tsf4g_tdr_csharp = net;
public class ClientAchieve: tsf4g_tdr_csharp.tsf4g_csharp_interface
{
    public    int achieveType;
    public    int achieveId;
    public    int achieveName;
    public    int SearchKey;
    public    int quality;
    public    int iconId;
    public    int buyGoodsId;
    /// <summary>
    /// Always ten entries, set up by the constructor; load reads exactly ten values with no stored
    /// count, so each record holds all ten slots.
    /// </summary>
    public    int[] channels;
    public static readonly  uint BASEVERSION=1;
    public static readonly  uint CURRVERSION=1;

    public ClientAchieve()
    {
       // Allocated here so load can write into each slot by ref; a replaced array shorter than ten
       // would make load throw.
       channels= new int[10];

    }

    public  tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
         tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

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

    /// <summary>
    /// Reads the seven scalar fields and then the ten channel values, continuing from the caller's
    /// reader position.
    /// </summary>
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

 
        iRet = srcBuf.readInt32(ref achieveType);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref achieveId);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref achieveName);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref SearchKey);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref quality);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref iconId);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref buyGoodsId);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        // Channel i sits at byte offset 28 + 4 × i from the record start, so the last one, index
        // 9, starts at offset 64.
        for (int i_channels = 0; i_channels < 10; ++i_channels)
        {
            iRet = srcBuf.readInt32(ref channels[i_channels]);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        
        }
        return iRet;
    }


}


}
