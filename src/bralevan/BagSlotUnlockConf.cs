/*
 * Reads one fixed-layout record of six 32-bit integer fields from a binary buffer. The byte-array
 * load wraps the buffer in a TdrReadBuf and passes it to the stream load. The stream load settles
 * the version, then reads the fields in declaration order and stops at the first failed read.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
 using tsf4g_tdr_csharp = net;


 // struct BagSlotUnlockConf
public class BagSlotUnlockConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
{
    public int BagId;
    public int SlotIndex;
    public int Level;
    public int UnlockTime;
    public int UnlockMoneyType;
    public int UnlockMoney;
    public BagSlotUnlockConf()
    {
    }
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public TdrError.ErrorType
    construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }

    public TdrError.ErrorType
    load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // A null or empty array, or a size larger than the array, is rejected before any reader is
        // built, and usedSize is left unchanged.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = load(ref srcBuf, cutVer);
        // usedSize is copied from the reader after a failed load as well as after a successful
        // one.
        usedSize = srcBuf.getUsedSize();
        return ret;
    }

    public TdrError.ErrorType
    load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();

        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0, or one above CURRVERSION, is replaced by CURRVERSION. With both constants
        // at 1, a cutVer of 0 or of 5 becomes 1.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

    //BagId    
    ret = srcBuf.readInt32(ref this.BagId);
    // Each failed read returns at once, so the fields before it hold new values and the later ones
    // keep their old values. A full record is six 4-byte integers, 24 bytes.
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //SlotIndex    
    ret = srcBuf.readInt32(ref this.SlotIndex);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //Level    
    ret = srcBuf.readInt32(ref this.Level);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //UnlockTime    
    ret = srcBuf.readInt32(ref this.UnlockTime);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //UnlockMoneyType    
    ret = srcBuf.readInt32(ref this.UnlockMoneyType);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //UnlockMoney    
    ret = srcBuf.readInt32(ref this.UnlockMoney);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
        return ret;
    }
}

}
