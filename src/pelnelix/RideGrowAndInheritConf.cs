/*
 * Three fixed-layout records are read from a byte buffer: growth ranges, a record of three byte
 * fields plus a 32-bit CurrencyNum, and a pair of byte counts. Each class follows one pattern. The
 * byte-array load checks its arguments, wraps them in a TdrReadBuf, delegates to the TdrReadBuf
 * load and reports the bytes used. That load clamps cutVer to CURRVERSION, reads every field in
 * declaration order and returns the first read error it meets. None of the records nests another,
 * and construct leaves every field unchanged.
 */
using tsf4g_tdr_csharp;
using System;

namespace pelnelix
{
    /// <summary>
    /// Three single-byte fields come first, then ten 16-bit values forming Low/High pairs for five
    /// attributes, for 3 + 10 × 2 = 23 bytes. Each pair is read low first, then high, and the
    /// loader does not compare the two values of a pair.
    /// </summary>
    public class RideGrowInfo : tsf4g_csharp_interface
    {
        public byte LimitLevel;
        public byte Color;
        public byte Generation;
        public ushort StrengthLow;
        public ushort StrengthHigh;
        public ushort AgilityLow;
        public ushort AgilityHigh;
        public ushort IntelligenceLow;
        public ushort IntelligenceHigh;
        public ushort SpiritLow;
        public ushort SpiritHigh;
        public ushort PhysiqueLow;
        public ushort PhysiqueHigh;

        // meta数据的基础版本号，参见xml的meta定义，如无，则版本号从1开始.取值范围是[0, 65535]
        public static readonly uint BASEVERSION = 1;

        // meta数据的当前版本号，参见xml的meta定义，如无，则基础版本号从1开始.取值范围是[0, 65535]
        public static readonly uint CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            return iRet;
        }

        /// <summary>
        /// The size check only guards against size exceeding the array; it does not require size to
        /// cover the whole record. A short buffer is therefore left to the reads in load to report,
        /// and usedSize is still assigned afterwards.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Both 0 and any value above CURRVERSION become CURRVERSION. With it at 1, the inputs
            // 0, 1 and 9 all end as 1, so the BASEVERSION check below passes.
            if ( 0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }


            if (BASEVERSION > cutVer) 
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The three bytes come first with no alignment gap, so StrengthLow starts at byte 3 of
            // the record.
            iRet = srcBuf.readUInt8(ref LimitLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
           	    return iRet;
            }
            iRet = srcBuf.readUInt8(ref Color);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
           	    return iRet;
            }
            iRet = srcBuf.readUInt8(ref Generation);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
           	    return iRet;
            }
            // Reading stops at the first failure. If AgilityHigh cannot be read, the Strength pair
            // and AgilityLow are updated, while Agility's high value and the later pairs keep
            // their old values.
            iRet = srcBuf.readUInt16(ref StrengthLow);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
           	    return iRet;
            }
            iRet = srcBuf.readUInt16(ref StrengthHigh);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
           	    return iRet;
            }
            iRet = srcBuf.readUInt16(ref AgilityLow);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
           	    return iRet;
            }
            iRet = srcBuf.readUInt16(ref AgilityHigh);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
           	    return iRet;
            }
            iRet = srcBuf.readUInt16(ref IntelligenceLow);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
           	    return iRet;
            }
            iRet = srcBuf.readUInt16(ref IntelligenceHigh);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
           	    return iRet;
            }
            iRet = srcBuf.readUInt16(ref SpiritLow);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
           	    return iRet;
            }
            iRet = srcBuf.readUInt16(ref SpiritHigh);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
           	    return iRet;
            }
            iRet = srcBuf.readUInt16(ref PhysiqueLow);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
           	    return iRet;
            }
            iRet = srcBuf.readUInt16(ref PhysiqueHigh);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
           	    return iRet;
            }

            return iRet;
        }
    }

    /// <summary>
    /// Three unsigned bytes followed by an unsigned 32-bit CurrencyNum, 3 + 4 = 7 bytes read in
    /// declaration order.
    /// </summary>
    public class TMConsume : tsf4g_csharp_interface
    {
        public byte Color;
        public byte Level;
        public byte Type;
        public uint CurrencyNum;

        // meta数据的基础版本号，参见xml的meta定义，如无，则版本号从1开始.取值范围是[0, 65535]
        public static readonly uint BASEVERSION = 1;

        // meta数据的当前版本号，参见xml的meta定义，如无，则基础版本号从1开始.取值范围是[0, 65535]
        public static readonly uint CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ( 0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) 
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt8(ref Color);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
           	    return iRet;
            }
            iRet = srcBuf.readUInt8(ref Level);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
           	    return iRet;
            }
            iRet = srcBuf.readUInt8(ref Type);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
           	    return iRet;
            }
            // CurrencyNum begins at byte 3 of the record, right after Type, with no padding.
            iRet = srcBuf.readUInt32(ref CurrencyNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
           	    return iRet;
            }

            return iRet;
        }
    }

    /// <summary>
    /// Two unsigned byte counts, SkillNum then LockSkillNum, two bytes in all. The loader stores
    /// them as read and does not compare them.
    /// </summary>
    public class SkillInherit : tsf4g_csharp_interface
    {
        public byte SkillNum;
        public byte LockSkillNum;

        // meta数据的基础版本号，参见xml的meta定义，如无，则版本号从1开始.取值范围是[0, 65535]
        public static readonly uint BASEVERSION = 1;

        // meta数据的当前版本号，参见xml的meta定义，如无，则基础版本号从1开始.取值范围是[0, 65535]
        public static readonly uint CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        /// <summary>
        /// A size smaller than the array is accepted, and only the reads in load decide whether two
        /// bytes are available. usedSize is assigned afterwards either way.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ( 0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) 
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Each read returns its error at once, so if LockSkillNum fails, SkillNum keeps the
            // byte that was just read.
            iRet = srcBuf.readUInt8(ref SkillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
           	    return iRet;
            }
            iRet = srcBuf.readUInt8(ref LockSkillNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
           	    return iRet;
            }

            return iRet;
        }
    }
}
