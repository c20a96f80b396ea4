/*
 * Turns raw bytes into manor, city and title configuration records, one class per record. Each
 * class checks the array in its byte-array load, wraps it in a TdrReadBuf and hands off to the
 * buffer load. The buffer load clamps the version, then reads fields in declaration order and
 * returns at the first failed read. C_FamilyTaiChangeOfficialConfig also has a fixed-size byte
 * array filled by readCString and an int32 array filled element by element. The other classes read
 * only scalar fields.
 */
using System;
using tsf4g_tdr_csharp;
namespace bralevan
{
/// <summary>
/// A one-byte bPosID followed by two int32 values, iPosX and iPosZ: 1+4+4 = 9 bytes. The record
/// holds these two coordinates and no third.
/// </summary>
public class ManorEnterPos : tsf4g_csharp_interface
{
    public  byte bPosID;
    public  int iPosX;
    public  int iPosZ;
    public ManorEnterPos()
    {
    }
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        return ret;
    }

    /// <summary>
    /// A null or empty array is rejected before any reading, as is a size beyond the array (such as
    /// size 10 on a 9-byte array). usedSize then keeps the value the caller passed.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        // Assigned after the inner load returns, on its success and error paths alike.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
        srcBuf.disableEndian();
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        // cutVer 0, and any value above 1, is clamped to CURRVERSION. Every call therefore
        // continues with cutVer 1 and reads the same three fields.
        if(0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        // bPosID is a single unsigned byte, so position ids run from 0 to 255. Its one-byte width
        // is why iPosX starts at offset 1.
        ret = srcBuf.readUInt8(ref this.bPosID);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref this.iPosX);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref this.iPosZ);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        return ret;
    }
}
}


namespace bralevan
{

/// <summary>
/// int32 iMapID, one unsigned byte bCityType, then an unsigned 32-bit value: 4+1+4 = 9 bytes.
/// </summary>
public class FamilyTaiChangData : tsf4g_csharp_interface
{
    public  int iMapID;
    public  byte bCityType;
    public  uint uiFindPathFlagNo;
    public FamilyTaiChangData()
    {
    }
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        return ret;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
        srcBuf.disableEndian();
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if(0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        ret = srcBuf.readInt32(ref this.iMapID);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readUInt8(ref this.bCityType);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // Read with readUInt32 into a uint, so a value above 2147483647 is stored as that positive
        // number rather than wrapping negative as an int would.
        ret = srcBuf.readUInt32(ref this.uiFindPathFlagNo);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        return ret;
    }
}
}


namespace bralevan
{

/// <summary>
/// One unsigned byte followed by five int32 values, 1+5*4 = 21 bytes. The s-prefixed fields and
/// icon1 and icon2 are all read as int32.
/// </summary>
public class C_FamilyElephantConfig : tsf4g_csharp_interface
{
    public  byte bColorQuality;
    public  int sTitle;
    public  int sDesc;
    public  int sAward;
    public  int icon1;
    public  int icon2;
    public C_FamilyElephantConfig()
    {
    }
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        return ret;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
        srcBuf.disableEndian();
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if(0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        // A failure on this first read returns before any int32 field is touched, leaving all six
        // fields as they were.
        ret = srcBuf.readUInt8(ref this.bColorQuality);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref this.sTitle);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref this.sDesc);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref this.sAward);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref this.icon1);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref this.icon2);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        return ret;
    }
}
}


namespace bralevan
{

/// <summary>
/// An int32, a 20-byte character field read by readCString, another int32, then six int32 values in
/// PosNumByLevel. The constructor sizes both arrays so load can read into them in place.
/// </summary>
public class C_FamilyTaiChangeOfficialConfig : tsf4g_csharp_interface
{
    public  int PosID;
    public  byte[] PosName;
    public  int TitleID;
    public  int[] PosNumByLevel;
    public C_FamilyTaiChangeOfficialConfig()
    {
        PosName = new byte[20];
        PosNumByLevel = new int[6];
    }
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;
    /// <summary>
    /// The length used when load has to reallocate PosName. It equals the 20 in the constructor and
    /// in the read count.
    /// </summary>
    public static readonly UInt32 LENGTH_PosName = 20;

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        return ret;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
        srcBuf.disableEndian();
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if(0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        ret = srcBuf.readInt32(ref this.PosID);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        {
            // iArrayCount is the count passed to readCString. If PosName has been replaced by a
            // shorter array, say 8 bytes, a fresh 20-byte array takes its place first, so the read
            // never targets fewer bytes than the count. A longer array is kept and reused.
            int iArrayCount = 20;
            if (PosName.GetLength(0) < iArrayCount)
            {
                PosName = new byte[LENGTH_PosName];
            }
            ret = srcBuf.readCString(ref PosName, iArrayCount);
        }
        // The status checked here is the one readCString returned inside the block above. A
        // failure leaves PosID updated, but TitleID and PosNumByLevel keep their previous values.
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref this.TitleID);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // Six fixed reads fill PosNumByLevel[0] through PosNumByLevel[5] in place. The count
        // matches the constructor's new int[6], and nothing reallocates this array the way PosName
        // is reallocated.
        for( int i=0; i<6; i++ )
        {
            ret = srcBuf.readInt32(ref this.PosNumByLevel[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }

        return ret;
    }
}
}


namespace bralevan
{

/// <summary>
/// Three int32 fields, iLevel, iColor and iAwardPercent, 12 bytes in all. Each is read as a plain
/// signed integer with no range check, so iAwardPercent is stored exactly as read.
/// </summary>
public class FamilyTitleConf : tsf4g_csharp_interface
{
    public  int iLevel;
    public  int iColor;
    public  int iAwardPercent;
    public FamilyTitleConf()
    {
    }
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        return ret;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
        srcBuf.disableEndian();
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if(0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        ret = srcBuf.readInt32(ref this.iLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref this.iColor);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // The last field. Its read status is what the method returns, so TDR_NO_ERROR means all
        // three fields were refreshed.
        ret = srcBuf.readInt32(ref this.iAwardPercent);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        return ret;
    }
}
}
