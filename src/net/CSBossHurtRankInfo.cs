/*
 * Serializes one entry of a boss damage ranking: a leader role name of at most 47 bytes, a country
 * byte, a 64-bit damage value and a float rate. pack writes the name with a 4-byte length prefix
 * and a trailing zero byte, followed by the three fixed-width fields. unpack reads that same
 * layout back and checks the prefix against the decoded string. load reads a different layout,
 * with the name as a fixed 48-byte block and no prefix. The byte[] overloads wrap the caller's
 * array in a Tdr buffer and delegate to the buffer overloads, which do the field-by-field work in
 * a fixed order.
 */
namespace net
{public class CSBossHurtRankInfo : IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// The 48-byte name array is created here, so pack can scan it for a terminator and unpack or
    /// load usually need not reallocate it.
    /// </summary>
    public CSBossHurtRankInfo()
    {
        szTeamLeaderRoleName = new byte[(int)LENGTH_szTeamLeaderRoleName];
    }

    public static readonly uint BASEVERSION = ((uint)1);
    public static readonly uint CURRVERSION = ((uint)1);
    /// <summary>
    /// This is the capacity including the terminating zero. pack rejects names of 48 or more bytes,
    /// so the longest name that can be sent is 47 bytes.
    /// </summary>
    public static readonly uint LENGTH_szTeamLeaderRoleName = ((uint)48);
    public byte[] szTeamLeaderRoleName;
    public byte bCountryID;
    public long llHurtValue;
    public float fHurtRate;

    /// <summary>
    /// Does nothing to the fields and reports success. The defaults come from the constructor and
    /// field initial values.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// Rejects a null or empty array, or a size larger than the array. buffer and usedSize are
    /// written back only when packing succeeds, so a failed call leaves the caller's values
    /// unchanged.
    /// </summary>
    public TdrError.ErrorType pack(/*out*/ref byte[] buffer, /*inout*/int size, ref int usedSize, /*inout*/uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }

    public TdrError.ErrorType pack(/*inout*/ref TdrWriteBuf destBuf, /*inout*/uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // Both a cutVer of 0 and any value above CURRVERSION become CURRVERSION. With the current
        // constants, 0 or 5 both become 1.
        if (0 == cutVer || CSBossHurtRankInfo.CURRVERSION < cutVer)
        {
            cutVer = CSBossHurtRankInfo.CURRVERSION;
        }
        if (CSBossHurtRankInfo.BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        int iExistLenOffset = 0;	// Exist len polocy. CUT_AS_STR or CUT_AS_SEQ
        int iExistLenUsed = 0;

        // Records where the 4-byte length prefix starts and skips past it. The prefix is filled in
        // only after the string has been written and its size is known.
        iExistLenOffset = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iExistLenUsed = destBuf.getUsedSize();
        // string
        int icstrLen = TdrTypeUtil.cstrlen(szTeamLeaderRoleName);
        // cstrlen counts bytes up to the first zero. A name that fills all 48 bytes, or has no
        // zero inside the array, fails here before anything else is written.
        if (icstrLen >= LENGTH_szTeamLeaderRoleName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(szTeamLeaderRoleName, icstrLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // write an empty byte to occupy the '\0'
        iRet = destBuf.writeUInt8((byte)0);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        int iPackLen = destBuf.getUsedSize() - iExistLenUsed;
        // Back-fills the reserved slot at iExistLenOffset without moving the write position. The
        // fields that follow therefore continue directly after the name's terminator.
        iRet = destBuf.writeUInt32((uint)iPackLen, iExistLenOffset);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The remaining fields are written as 1, 8 and 4 bytes in this order. unpack and load must
        // read them back in the same order.
        iRet = destBuf.writeUInt8(bCountryID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        iRet = destBuf.writeInt64(llHurtValue);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        iRet = destBuf.writeFloat(fHurtRate);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        return iRet;
    }

    /// <summary>
    /// Wraps the array like the pack wrapper, but usedSize is set even when decoding fails. It then
    /// shows how far reading got.
    /// </summary>
    public TdrError.ErrorType unpack(/*in*/ref byte[] buffer, /*inout*/int size, ref /*out*/int usedSize, /*inout*/uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }


    public TdrError.ErrorType unpack(/*inout*/ref TdrReadBuf srcBuf, /*inout*/uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CSBossHurtRankInfo.CURRVERSION < cutVer)
        {
            cutVer = CSBossHurtRankInfo.CURRVERSION;
        }
        if (CSBossHurtRankInfo.BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        uint culSzTeamLeaderRoleName = 0;
        iRet = srcBuf.readUInt32(ref culSzTeamLeaderRoleName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The declared string length must fit in the unread bytes. Otherwise the call fails before
        // any name bytes are consumed.
        if (culSzTeamLeaderRoleName > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        // The array is replaced only when the incoming string is longer than the current array and
        // still within 48 bytes. A shorter string is read into the existing array, which keeps its
        // old bytes past the new string.
        if (culSzTeamLeaderRoleName > szTeamLeaderRoleName.GetLength(0))
        {
            if (culSzTeamLeaderRoleName <= CSBossHurtRankInfo.LENGTH_szTeamLeaderRoleName)
            {
                szTeamLeaderRoleName = new byte[culSzTeamLeaderRoleName];
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        }
        // A length of 0 is refused because even an empty name carries its zero terminator, so the
        // smallest valid prefix is 1.
        if (1 > culSzTeamLeaderRoleName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        iRet = srcBuf.readCString(ref szTeamLeaderRoleName, (int)culSzTeamLeaderRoleName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The last byte counted by the prefix must be the terminator.
        if (0 != szTeamLeaderRoleName[culSzTeamLeaderRoleName - 1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        // With a prefix of 4, cstrlen must return 3. An earlier zero, such as a prefix of 4
        // covering a 1-byte name and two zero bytes, makes the lengths disagree and is rejected.
        int stUsedLenszTeamLeaderRoleName = TdrTypeUtil.cstrlen(szTeamLeaderRoleName) + 1;	// string with EOF

        if (culSzTeamLeaderRoleName != stUsedLenszTeamLeaderRoleName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        iRet = srcBuf.readUInt8(ref bCountryID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        iRet = srcBuf.readInt64(ref llHurtValue);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        iRet = srcBuf.readFloat(ref fHurtRate);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        return iRet;
    }

    public TdrError.ErrorType load(/*in*/ref byte[] buffer, /*inout*/int size, ref /*out*/int usedSize, /*inout*/uint cutVer)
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


    /// <summary>
    /// Reads a prefix-less layout in which the name always takes 48 bytes, followed by the same
    /// three fields. The reader's endian handling is switched off before the first read.
    /// </summary>
    public TdrError.ErrorType load(/*inout*/ref TdrReadBuf srcBuf, /*inout*/uint cutVer)
    {
        srcBuf.disableEndian();

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CSBossHurtRankInfo.CURRVERSION < cutVer)
        {
            cutVer = CSBossHurtRankInfo.CURRVERSION;
        }
        if (CSBossHurtRankInfo.BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // The fixed name width matches LENGTH_szTeamLeaderRoleName. Unlike unpack, no terminator
        // or length consistency is checked after reading.
        int iszTeamLeaderRoleNameRetLen = 48;
        if (szTeamLeaderRoleName.GetLength(0) < iszTeamLeaderRoleNameRetLen)
        {
            szTeamLeaderRoleName = new byte[CSBossHurtRankInfo.LENGTH_szTeamLeaderRoleName];
        }
        iRet = srcBuf.readCString(ref szTeamLeaderRoleName, iszTeamLeaderRoleNameRetLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        iRet = srcBuf.readUInt8(ref bCountryID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        iRet = srcBuf.readInt64(ref llHurtValue);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        iRet = srcBuf.readFloat(ref fHurtRate);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        return iRet;
    }

    /// <summary>
    /// Builds a fresh text buffer, fills it through the other overload and returns its text even if
    /// a field failed partway.
    /// </summary>
    public TdrError.ErrorType visualize(/*out*/ref string buffer, /*inout*/int indent, /*inout*/char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }

    /// <summary>
    /// Prints each field on its own entry with the given indent and separator. The name is printed
    /// as a string, integers in decimal and the rate in general float format.
    /// </summary>
    public TdrError.ErrorType visualize(/*inout*/ref TdrVisualBuf destBuf, /*inout*/int indent, /*inout*/char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTeamLeaderRoleName]", szTeamLeaderRoleName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet; 
        }


        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "{0:d}", bCountryID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet; 
        }


        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llHurtValue]", "{0:d}", llHurtValue);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet; 
        }


        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fHurtRate]", "{0:g}", fHurtRate);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet; 
        }


        return iRet;
    }

    /// <summary>
    /// Checks only the array's length and the size before wrapping it.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }

    /// <summary>
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input and leaves sizeInfo untouched.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(/*inout*/TdrReadBuf srcBuf, /*out*/ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
