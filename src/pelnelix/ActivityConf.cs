/*
 * Declares four record types that each fill their public fields from a fixed-layout binary record,
 * using the TDR reader from the net namespace (aliased as tsf4g_tdr_csharp below). Every type has
 * two load overloads. The byte-array overload checks its arguments, wraps them in a TdrReadBuf,
 * calls the reader overload and reports how far the reader advanced. The reader overload clamps
 * the requested version and reads each field in declaration order. The first failed read ends the
 * load and returns its error, so fields read before it hold new values and the rest keep old ones.
 */
using System;

namespace pelnelix
{
using tsf4g_tdr_csharp = net;


/// <summary>
/// Decodes one activity record of twenty 32-bit and seven 8-bit fields, 87 bytes in all.
/// Reordering, adding or retyping a field shifts every later field, so the declaration and the read
/// sequence in load must change together.
/// </summary>
public class ActivityDetail: tsf4g_tdr_csharp.tsf4g_csharp_interface
{
    public    int ActID;
    public    int Logic;
    public    int Platform;
    public    byte FamilyID;
    public    uint SortID;
    public    uint RecommendID;
    public    uint Filter;
    public    int NameTips;
    public    byte Type;
    public    int Name;
    public    int IconName;
    public    int RewardType;
    public    byte Rate;
    public    byte LimitLevel;
    public    byte LimitTimesType;
    public    uint LimitTimes;
    public    int ActPoint;
    public    int TimesTips;
    public    byte JumpType;
    public    uint TaskID;
    public    int Content;
    public    int Notice;
    public    byte LimitExternal;
    public    uint RewardItem1;
    public    uint RewardItem2;
    public    uint RewardItem3;
    public    uint RewardItem4;
    /// <summary>
    /// Oldest layout version the reader overload accepts; any cutVer left below it after clamping
    /// is rejected with TDR_ERR_CUTVER_TOO_SMALL.
    /// </summary>
    public static readonly  uint BASEVERSION=1;
    /// <summary>
    /// Newest layout version; a requested cutVer of 0 or anything above this is replaced by it, so
    /// with both constants at 1 every request is read as version 1.
    /// </summary>
    public static readonly  uint CURRVERSION=1;

    public ActivityDetail()
    {
    }

    /// <summary>
    /// Changes no field and always reports success, so calling it on an object that already holds
    /// loaded data leaves that data in place.
    /// </summary>
    public  tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
         tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// Entry point for a raw byte array: size is the count of valid bytes at the start of buffer,
    /// and usedSize receives the reader's used size after the read attempt, whether or not it
    /// succeeded.
    /// </summary>
    public  tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Rejects a null or zero-length array and a size larger than the array, e.g. size 100 with
        // a 64-byte array, before any reader is created; usedSize is not written on this path.
        if (buffer == null || buffer.GetLength(0) == 0 || size > (buffer.GetLength(0)))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        // The reader is limited to the first size bytes, so a record cut short by a small size
        // fails inside a read call rather than reading past it.
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        // Taken after the nested load returns, so on a failure it shows how far decoding got;
        // after a full read of this type it would be 87.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    /// <summary>
    /// Decodes from a reader shared with the caller, starting at its current position and leaving
    /// it just past this record, which lets records be read back to back or nested inside a larger
    /// one.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        // Called on the shared reader before the first read, so it governs every field below.
        srcBuf.disableEndian();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        // Version clamp, e.g. cutVer 0 becomes 1 and cutVer 7 becomes 1, while cutVer 1 is kept.
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

 
        // First of the field reads; each one stores straight into the public field through ref,
        // and any result other than TDR_NO_ERROR is returned unchanged to the caller.
        iRet = srcBuf.readInt32(ref ActID);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref Logic);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref Platform);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        // An 8-bit read, which advances the reader by one byte instead of four as the 32-bit reads
        // do.
        iRet = srcBuf.readUInt8(ref FamilyID);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readUInt32(ref SortID);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readUInt32(ref RecommendID);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readUInt32(ref Filter);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref NameTips);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readUInt8(ref Type);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref Name);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref IconName);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref RewardType);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readUInt8(ref Rate);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readUInt8(ref LimitLevel);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readUInt8(ref LimitTimesType);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readUInt32(ref LimitTimes);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref ActPoint);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref TimesTips);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readUInt8(ref JumpType);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readUInt32(ref TaskID);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref Content);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref Notice);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readUInt8(ref LimitExternal);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        // The four reward item fields are read as four separate unsigned 32-bit values, in order 1
        // to 4.
        iRet = srcBuf.readUInt32(ref RewardItem1);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readUInt32(ref RewardItem2);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readUInt32(ref RewardItem3);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readUInt32(ref RewardItem4);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        // Reached only when every read succeeded, so iRet is TDR_NO_ERROR here.
        return iRet;
    }


}


/// <summary>
/// Decodes three 32-bit fields, 12 bytes in all, using the same two-step load and version clamp as
/// ActivityDetail.
/// </summary>
public class ActivityPointGift: tsf4g_tdr_csharp.tsf4g_csharp_interface
{
    /// <summary>
    /// Signed here, unlike Count, which is read as unsigned.
    /// </summary>
    public    int ActPoint;
    public    int GiftID;
    public    uint Count;
    public static readonly  uint BASEVERSION=1;
    public static readonly  uint CURRVERSION=1;

    public ActivityPointGift()
    {
    }

    public  tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
         tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// Same argument checks and usedSize reporting as the byte-array overload of ActivityDetail.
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
    /// Reads ActPoint, GiftID and Count in that order and stops at the first failed read.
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

 
        iRet = srcBuf.readInt32(ref ActPoint);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref GiftID);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readUInt32(ref Count);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        return iRet;
    }


}


/// <summary>
/// Decodes two 8-bit fields, Type then Level, so a complete record is 2 bytes.
/// </summary>
public class ActivityTabConfg: tsf4g_tdr_csharp.tsf4g_csharp_interface
{
    public    byte Type;
    public    byte Level;
    public static readonly  uint BASEVERSION=1;
    public static readonly  uint CURRVERSION=1;

    public ActivityTabConfg()
    {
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
    /// Same version clamp and stop-on-first-error rule as the other reader overloads in this file.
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

 
        iRet = srcBuf.readUInt8(ref Type);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readUInt8(ref Level);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        return iRet;
    }


}


/// <summary>
/// Decodes a single signed 32-bit field, 4 bytes in all.
/// </summary>
public class RecommendBlock: tsf4g_tdr_csharp.tsf4g_csharp_interface
{
    public    int TaskID;
    public static readonly  uint BASEVERSION=1;
    public static readonly  uint CURRVERSION=1;

    public RecommendBlock()
    {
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

 
        // TaskID is read as signed here, while ActivityDetail reads its TaskID field as unsigned.
        iRet = srcBuf.readInt32(ref TaskID);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        return iRet;
    }


}


}
