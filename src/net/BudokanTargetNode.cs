/*
 * Encodes one ranked entry: rank, fight power, a zero-terminated role name of at most 48 bytes, a
 * 64-bit role id and a one-byte gender. pack and unpack use a length-prefixed name. pack reserves
 * four bytes, writes the name and a zero byte, then fills in the number of bytes it wrote; unpack
 * reads that prefix and checks it against the remaining input, the array and the terminator. load
 * instead reads a fixed 48-byte name field with no prefix. Fields are written and read in
 * declaration order, and BudokanTargetData calls these methods once per entry.
 */
namespace net
{
public class BudokanTargetNode: tsf4g_csharp_interface, IPackable, IUnpackable
{
    public BudokanTargetNode(){}    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// Capacity of szRoleName including the terminator, so pack accepts at most 47 name bytes.
    /// </summary>
    public static readonly uint LENGTH_szRoleName = 48;

    public int iRank;
    public int iFightPower;
    /// <summary>
    /// Name as raw bytes ending at the first zero; unpack may replace this array with one sized to
    /// the received prefix.
    /// </summary>
    public byte[] szRoleName = new byte[LENGTH_szRoleName];
    public ulong ullRoleID;
    public byte bGender;
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

        return terr;
    }

    /// <summary>
    /// Writes back buffer and usedSize only when packing succeeds.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType ret = pack(ref hostBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == ret)
        {
            buffer = hostBuf.getBeginPtr();
            usedSize = hostBuf.getUsedSize();
        }

        return ret;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

        // Both 0 and any version above 1 are treated as 1.
        if (0 == cutVer || cutVer > CURRVERSION)
        {
          cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        terr = destBuf.writeInt32(iRank);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        terr = destBuf.writeInt32(iFightPower);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        // Records where the four-byte length slot starts so it can be filled once the name's
        // encoded size is known.
        int iHeadPos = destBuf.getUsedSize();
        terr = destBuf.reserve( 4);
        if(TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }
      
        int iBeginPos = destBuf.getUsedSize();
        // Measures the name up to its first zero byte, or the whole array if there is none.
        int iStrLen = TdrTypeUtil.cstrlen(szRoleName);

        // Rejects lengths of 48 or more because the terminator would not fit.
        if (LENGTH_szRoleName <= iStrLen)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        terr = destBuf.writeCString(szRoleName, iStrLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }
      
        // The explicit terminator is counted in the length prefix, which unpack relies on.
        terr = destBuf.writeUInt8(0);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }
      
        // Size of the name plus terminator as actually written. A name that measures 5 gives 6,
        // which goes into the reserved slot at iHeadPos.
        int iDataSize = destBuf.getUsedSize() - iBeginPos;
        terr = destBuf.writeUInt32((uint)iDataSize, iHeadPos);
        if(TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }
      
        // The id and gender follow the name, so their position depends on the name's length.
        terr = destBuf.writeUInt64(ullRoleID);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        terr = destBuf.writeUInt8(bGender);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        return terr;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        } 

        TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = unpack(ref hostBuf, cutVer);
        // usedSize is reported even on failure, showing how far decoding got.
        usedSize = hostBuf.getUsedSize();

        return ret;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || cutVer > CURRVERSION)
        {
          cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        terr = srcBuf.readInt32(ref iRank);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        terr = srcBuf.readInt32(ref iFightPower);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        uint src_szRoleNameSizeInfo = 0;
        terr = srcBuf.readUInt32(ref src_szRoleNameSizeInfo);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
          return terr;
        }
        // Rejects a prefix that claims more bytes than remain, before any array is allocated or
        // copied.
        if ((int)(src_szRoleNameSizeInfo) > srcBuf.getLeftSize())
        {
          return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        // A prefix longer than the current array reallocates to exactly that size if it is at most
        // 48 and fails otherwise. A shorter prefix reuses the existing array.
        if ((int)(src_szRoleNameSizeInfo) > szRoleName.GetLength(0))
        {
            if ((int)src_szRoleNameSizeInfo <= (int)LENGTH_szRoleName)
            {
                szRoleName = new byte[src_szRoleNameSizeInfo];
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        }

        // A zero prefix leaves no room for the terminator checked below, so it is rejected.
        if (1 > src_szRoleNameSizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

        terr = srcBuf.readCString(ref szRoleName, (int)(src_szRoleNameSizeInfo));
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        // The last byte covered by the prefix must be the zero that pack appends.
        if (0 != szRoleName[src_szRoleNameSizeInfo - 1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        // Also rejects an earlier zero. With a prefix of 6, the bytes must be five nonzero bytes
        // and then a zero; a zero at index 2 makes this 3, so decoding fails.
        int iStrLen = TdrTypeUtil.cstrlen(szRoleName) + 1;
        if (src_szRoleNameSizeInfo != iStrLen)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        
        terr = srcBuf.readUInt64(ref ullRoleID);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        terr = srcBuf.readUInt8(ref bGender);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        return terr;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = load(ref hostBuf, cutVer);
        usedSize = hostBuf.getUsedSize();

        return ret;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // Calls disableEndian on the shared buffer first, a step the unpack path does not take.
        srcBuf.disableEndian();
        TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || cutVer > CURRVERSION)
        {
          cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        terr = srcBuf.readInt32(ref iRank);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        terr = srcBuf.readInt32(ref iFightPower);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        // The field width equals LENGTH_szRoleName. No prefix is read and no terminator check
        // follows, so this path always consumes exactly 48 name bytes.
        int src_szRoleNameSizeInfo = 48;
        // Reallocates only when the array is shorter than 48, for example after unpack has shrunk
        // it to a short prefix.
        if(szRoleName.GetLength(0) < src_szRoleNameSizeInfo)
        {
            szRoleName = new byte[LENGTH_szRoleName];
        }                                   
        terr = srcBuf.readCString(ref szRoleName, src_szRoleNameSizeInfo);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        terr = srcBuf.readUInt64(ref ullRoleID);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        terr = srcBuf.readUInt8(ref bGender);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        return terr;
    }

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf=new TdrVisualBuf();
        TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();

        return ret;
    }

    /// <summary>
    /// Prints the fields in wire order, stopping at the first print error.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRank]", "{0:d}", iRank);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }
                        
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFightPower]", "{0:d}", iFightPower);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }
                
        // The name goes through printString rather than printVariable because it is a byte array.
        terr = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRoleName]", szRoleName);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }
                        
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", ullRoleID);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }
                        
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGender]", "{0:d}", bGender);
        if (TdrError.ErrorType.TDR_NO_ERROR != terr)
        {
            return terr;
        }

        return terr;
    }

    /// <summary>
    /// Checks the array and size, then delegates to the overload below.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = getSizeInfo(hostBuf, ref sizeInfo);

        return ret;
    }

    /// <summary>
    /// No size information is defined, so this always returns this error without reading srcBuf.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
