/*
 * Declares one record type that fills ten signed 32-bit fields, 40 bytes in all, from a binary
 * record via the TDR reader. The byte-array load validates the buffer and size, builds a
 * TdrReadBuf and delegates to the reader load. The reader load clamps the version to 1 and reads
 * the fields in declaration order, stopping at the first error.
 */
namespace pelnelix
{
using tsf4g_tdr_csharp = net;
/// <summary>
/// Field order matters because it is the on-disk order: load reads id first and selectedAnimationId
/// last, 4 bytes each.
/// </summary>
public class CharacterConfig: tsf4g_tdr_csharp.tsf4g_csharp_interface
{
    public    int id;
    public    int sexsual;
    public    int headerIcon;
    public    int loginModel;
    public    int defaultPrefab;
    public    int defaultModel;
    public    int defaultMaterial;
    public    int createActorSound;
    public    int effectId;
    public    int selectedAnimationId;
    public static readonly  uint BASEVERSION=1;
    public static readonly  uint CURRVERSION=1;

    public CharacterConfig()
    {
    }

    public  tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
         tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// On invalid arguments usedSize is left unwritten; otherwise it is set after the read, 40 on
    /// full success.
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
    /// Continues from the caller's reader position and leaves it just after selectedAnimationId
    /// when every read succeeds.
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

 
        // A failed read here or below returns immediately, so only the fields before the failing
        // one are overwritten.
        iRet = srcBuf.readInt32(ref id);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref sexsual);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref headerIcon);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref loginModel);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref defaultPrefab);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref defaultModel);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref defaultMaterial);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref createActorSound);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref effectId);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        // Last field; with the buffer's size set 4 bytes short, all nine earlier fields load and
        // this read fails.
        iRet = srcBuf.readInt32(ref selectedAnimationId);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        return iRet;
    }


}


}
