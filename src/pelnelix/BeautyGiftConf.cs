/*
 * Declares one record type that fills thirteen signed 32-bit fields, 52 bytes in all, from a
 * binary record through the TDR reader. The byte-array load checks the buffer and size, wraps them
 * in a TdrReadBuf and delegates to the reader load. The reader load clamps the version, then reads
 * the fields in declaration order and stops at the first failed read. Fields read before a failure
 * keep their new values and later ones keep their old values.
 */
namespace pelnelix
{
using tsf4g_tdr_csharp = net;
/// <summary>
/// Every field, including those with an sz prefix, is read as a plain signed 32-bit integer.
/// </summary>
public class BeautyGiftConf: tsf4g_tdr_csharp.tsf4g_csharp_interface
{
    public    int BeautyGiftID;
    public    int ItemID;
    public    int szItemSpriteName;
    public    int ItemCnt;
    public    int SendTimes;
    public    int szFunDesc;
    public    int szDefaultChatMsg;
    public    int showPanelStyle;
    public    int StyleMinShowTime;
    public    int StyleNormalShowTime;
    public    int szEffPrefab;
    public    int EffMinShowTime;
    public    int EffNormalShowTime;
    public static readonly  uint BASEVERSION=1;
    public static readonly  uint CURRVERSION=1;

    public BeautyGiftConf()
    {
    }

    /// <summary>
    /// Leaves all fields as they are and always returns TDR_NO_ERROR.
    /// </summary>
    public  tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
         tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty array or a size past its end;
    /// otherwise usedSize is set from the reader after the attempt, 52 on full success.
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

    /// <summary>
    /// Reads from the caller's reader at its current position, so this record can follow other data
    /// in the same buffer.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        // cutVer 0 or anything above 1 is treated as 1, the only version this layout has.
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

 
        // From here each read fills one field and any error is returned at once, with the reader
        // left after the last good field.
        iRet = srcBuf.readInt32(ref BeautyGiftID);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref ItemID);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref szItemSpriteName);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref ItemCnt);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref SendTimes);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref szFunDesc);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref szDefaultChatMsg);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref showPanelStyle);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref StyleMinShowTime);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref StyleNormalShowTime);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref szEffPrefab);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref EffMinShowTime);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        // Last field; a buffer that ends before these final four bytes fails here after the other
        // twelve fields have already been overwritten.
        iRet = srcBuf.readInt32(ref EffNormalShowTime);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        return iRet;
    }


}


}
