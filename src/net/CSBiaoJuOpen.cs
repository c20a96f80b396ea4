/*
 * Defines four message records that convert to and from a byte stream through the Tdr buffer
 * helpers: a per-carry entry with a zero-terminated family name, a reply holding up to 30 such
 * entries plus a current carry time, and single-integer request and reply records. Each record has
 * the same set of operations. pack writes fields in declaration order, unpack reads them back with
 * length and count checks, load reads a fixed-width layout with no length prefix, and visualize
 * prints each field as text. The byte-array overloads wrap the caller's array in a TdrWriteBuf or
 * TdrReadBuf and delegate to the buffer overloads, which the list record also calls on each nested
 * entry so all entries share one cursor. Every step returns the first non-success code, leaving
 * later fields unwritten or unread.
 */
using System;

namespace net
{
/// <summary>
/// One carry entry: a time, a family id, a family name, a one-byte flag and three money values.
/// Under pack its wire layout is int32, uint64, a uint32 length prefix followed by the name bytes
/// and a zero terminator, uint8, then three int32 values.
/// </summary>
public class CSCarryBiaoJuInfo: IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// Both versions are 1, so the cutVer handling in every method turns any requested version into
    /// 1 (0 becomes 1, 5 becomes 1).
    /// </summary>
    public static readonly uint BASEVERSION = 1; 
    public static readonly uint CURRVERSION = 1; 

	public int iCarryTime;

	public ulong ullFamilyGID;
	/// <summary>
	/// Capacity of the name buffer including its terminating zero; pack rejects a name of 48 or
	/// more bytes, so at most 47 name bytes plus the terminator go on the wire.
	/// </summary>
	public static readonly uint LENGTH_szBiaoJuFamilyName = 48; 
	/// <summary>
	/// Only the bytes before the first zero count as the name, because pack and unpack both measure
	/// it with cstrlen.
	/// </summary>
	public byte[] szBiaoJuFamilyName;

	public byte bIsKingBiaoJu;

	public int iOpenMoney;

	public int iOpenDiscount;

	public int iLeftMoney;

    public CSCarryBiaoJuInfo()
    {
		// Allocated at full capacity so pack, load and visualize have a buffer to work on before
		// anything is unpacked.
		szBiaoJuFamilyName = new byte[48];
    }

    public TdrError.ErrorType construct()
    {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// Rejects a null or empty array, or a size larger than the array, before wrapping it. buffer
    /// and usedSize are assigned only on success, so after a failure the caller's usedSize keeps
    /// its previous value.
    /// </summary>
    public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION, and the value is then
        // checked against BASEVERSION. With both at 1, the packed layout does not vary with
        // cutVer.
        if ( (0==cutVer) || (CURRVERSION < cutVer) )
        {
            cutVer = CURRVERSION; 
        }

        if ( BASEVERSION > cutVer )
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
        }

        iRet = destBuf.writeInt32(iCarryTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt64(ullFamilyGID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Remembers where the length prefix goes, because its value is known only after the name
        // has been written.
        int iSizeByBias1 = destBuf.getUsedSize();
        // Reserves a four-byte placeholder for the prefix, which is filled in further down at the
        // saved offset.
        iRet = destBuf.reserve(sizeof(uint));
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The prefix will count bytes from this point, which covers the name bytes and the
        // terminator but not the prefix itself.
        int iCurDataPos = destBuf.getUsedSize();

		int szBiaoJuFamilyName_count = (int)TdrTypeUtil.cstrlen(szBiaoJuFamilyName);
		// The length is compared with >= because one byte of the 48 is kept for the terminator; a
		// 48-byte name with no zero inside is rejected here.
		if (szBiaoJuFamilyName_count >= LENGTH_szBiaoJuFamilyName)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		// Writes only the counted bytes, not the whole 48-byte array; the terminator is appended
		// separately on the next write.
		iRet = destBuf.writeCString(szBiaoJuFamilyName, szBiaoJuFamilyName_count);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		    return iRet;
		}

        // For the name "abc", three bytes plus the zero are written, so iCurDataLen is 4, and 4 is
        // stored in the prefix.
        int iCurDataLen = destBuf.getUsedSize() - iCurDataPos;
        // Back-fills the reserved slot at the remembered offset; the cursor stays after the name,
        // so the following fields continue from there.
        iRet = destBuf.writeUInt32((uint)iCurDataLen, iSizeByBias1);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt8(bIsKingBiaoJu);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iOpenMoney);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iOpenDiscount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iLeftMoney);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// usedSize is set even when unpack fails, so it reports how far the read got before the error.
    /// </summary>
    public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if ( (0==cutVer) || (CURRVERSION< cutVer) )
        {
            cutVer = CURRVERSION; 
        }

        if ( BASEVERSION>cutVer )
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
        }

        iRet = srcBuf.readInt32(ref iCarryTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt64(ref ullFamilyGID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Reads the length prefix written by pack, which counts the name bytes plus the
        // terminator.
        uint iCurDataLen = 0;
        iRet = srcBuf.readUInt32(ref iCurDataLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The prefix is checked against the bytes left in the buffer before any allocation or
        // copy, so a prefix larger than the remaining input fails here.
        if ( (uint)srcBuf.getLeftSize() < iCurDataLen )
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ; 
        }

		// The array is replaced only when the prefix exceeds its current length and does not
		// exceed 48. A shorter prefix reuses the existing array, and a prefix above 48 is
		// rejected.
		if ( iCurDataLen > szBiaoJuFamilyName.GetLength(0) )
		{
			if ( (ulong)iCurDataLen <= LENGTH_szBiaoJuFamilyName )
			{
				szBiaoJuFamilyName = new byte[iCurDataLen];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}
		// A zero prefix cannot hold the terminator, so it is rejected; pack always writes at least
		// 1.
		if ( 1 > iCurDataLen )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szBiaoJuFamilyName, (int)iCurDataLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The last byte read must be the zero that pack appends.
		if (szBiaoJuFamilyName[iCurDataLen-1] != '\0')
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		// cstrlen stops at the first zero, so a zero inside the name makes the count disagree with
		// the prefix. For example, a prefix of 4 with "abc\0" gives 3+1=4 and passes, while
		// "a\0c\0" gives 1+1=2 and fails.
		int szBiaoJuFamilyName_count = (int)TdrTypeUtil.cstrlen(szBiaoJuFamilyName) + 1;
		if ((long)iCurDataLen != szBiaoJuFamilyName_count)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

        iRet = srcBuf.readUInt8(ref bIsKingBiaoJu);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iOpenMoney);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iOpenDiscount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iLeftMoney);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Same argument checks as unpack's wrapper, and usedSize is likewise set whether or not the
    /// load succeeds.
    /// </summary>
    public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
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

    /// <summary>
    /// Reads a fixed-width layout that differs from unpack's. The name occupies exactly 48 bytes
    /// with no length prefix and no terminator checks, and every other field is read in the same
    /// order as in unpack.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // Called on the shared buffer before any read. The list record's load makes the same call
        // before loading its nested entries, and each nested entry makes it again.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if ( (0==cutVer) || (CURRVERSION< cutVer) )
        {
            cutVer = CURRVERSION; 
        }

        if ( BASEVERSION>cutVer )
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
        }

        iRet = srcBuf.readInt32(ref iCarryTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt64(ref ullFamilyGID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

		// Always reads 48 bytes, whatever the name's actual length.
		int szBiaoJuFamilyName_count = 48;
		// Restores a full-size array if the field was replaced with a shorter one, so the 48-byte
		// read has room.
		if (szBiaoJuFamilyName.GetLength(0) < szBiaoJuFamilyName_count)
		{
			szBiaoJuFamilyName = new byte[LENGTH_szBiaoJuFamilyName];
		}
		iRet = srcBuf.readCString(ref szBiaoJuFamilyName, szBiaoJuFamilyName_count);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

        iRet = srcBuf.readUInt8(ref bIsKingBiaoJu);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iOpenMoney);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iOpenDiscount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iLeftMoney);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Renders into a fresh TdrVisualBuf and hands back its text even when a print step fails, so
    /// the caller receives whatever was printed before the error.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // Integers print in decimal. The flag byte below uses "0x{0:x2}", so a flag of 1 prints as
        // 0x01.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCarryTime]", "{0:d}", iCarryTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFamilyGID]", "{0:d}", ullFamilyGID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

		// The name is printed through printString rather than printVariable.
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBiaoJuFamilyName]", szBiaoJuFamilyName);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsKingBiaoJu]", "0x{0:x2}", bIsKingBiaoJu);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOpenMoney]", "{0:d}", iOpenMoney);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOpenDiscount]", "{0:d}", iOpenDiscount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLeftMoney]", "{0:d}", iLeftMoney);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Checks the array and size, then delegates. It reads buffer.GetLength directly, so unlike the
    /// other wrappers it has no null test.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
    {
        if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }

    /// <summary>
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching srcBuf or sizeInfo, so callers cannot
    /// obtain a size from this record.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO; 
    }
}
/// <summary>
/// A reply holding a count byte, that many carry entries and the current carry time. Each nested
/// entry is packed, unpacked or loaded through the same buffer, so the entries lie back to back.
/// </summary>
public class CSResGetBiaoJuInfo: IPackable, IUnpackable, tsf4g_csharp_interface
{
    public static readonly uint BASEVERSION = 1; 
    public static readonly uint CURRVERSION = 1; 

	/// <summary>
	/// The number of leading slots in astCarryBiaoJuList that pack, unpack and visualize process;
	/// the range checks below cap it at 30.
	/// </summary>
	public byte bListCnt;
	public CSCarryBiaoJuInfo[] astCarryBiaoJuList;

	public int iNowCarryTime;

    public CSResGetBiaoJuInfo()
    {
		// Preallocates all 30 slots with empty entries, so pack and load can index any slot up to
		// the cap without first creating it.
		astCarryBiaoJuList = new CSCarryBiaoJuInfo[30];
		for (int i = 0; i < 30; ++i)
		{astCarryBiaoJuList[i] = new CSCarryBiaoJuInfo();
		}
    }

    public TdrError.ErrorType construct()
    {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if ( (0==cutVer) || (CURRVERSION < cutVer) )
        {
            cutVer = CURRVERSION; 
        }

        if ( BASEVERSION > cutVer )
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
        }

        // The count byte is written before the range checks, so a rejected count has already put
        // one byte into destBuf.
        iRet = destBuf.writeUInt8(bListCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

		// Counts above 30 are refused.
		if ( 30 < bListCnt )
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// On the pack side, an array shorter than the count is an error rather than being grown.
		if ( astCarryBiaoJuList.Length < bListCnt )
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}
		// Only the first bListCnt entries are written; with bListCnt 3, slots 0 to 2 are packed
		// and the rest are ignored.
		for (int i = 0; i < bListCnt; ++i)
		{
			iRet = astCarryBiaoJuList[i].pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

        iRet = destBuf.writeInt32(iNowCarryTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// usedSize is set even on failure, covering the count and any entries read before the error.
    /// </summary>
    public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if ( (0==cutVer) || (CURRVERSION< cutVer) )
        {
            cutVer = CURRVERSION; 
        }

        if ( BASEVERSION>cutVer )
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
        }

        iRet = srcBuf.readUInt8(ref bListCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

		// Checked before the array is touched, so a count above 30 never triggers an allocation.
		if (30 < bListCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Grows the array only when it is shorter than the count, with fresh entries in every
		// slot. Otherwise the existing entries are reused and overwritten field by field, and
		// slots past the count keep their old contents.
		if (astCarryBiaoJuList.Length < bListCnt)
		{
			astCarryBiaoJuList = new CSCarryBiaoJuInfo[bListCnt];
			for (int i = 0; i < bListCnt; ++i)
			{astCarryBiaoJuList[i] = new CSCarryBiaoJuInfo();
			}
		}
		for (int i = 0; i < bListCnt; ++i)
		{
			// Each entry reads from the shared srcBuf, so one entry's length errors stop the whole
			// list.
			iRet = astCarryBiaoJuList[i].unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

        iRet = srcBuf.readInt32(ref iNowCarryTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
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

    /// <summary>
    /// Reads the fixed-width layout: a count byte, then always 30 loaded entries, then the current
    /// time. The count read here does not limit how many entries are consumed.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if ( (0==cutVer) || (CURRVERSION< cutVer) )
        {
            cutVer = CURRVERSION; 
        }

        if ( BASEVERSION>cutVer )
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
        }

        iRet = srcBuf.readUInt8(ref bListCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

			// Ensures all 30 slots exist before the loop, since the loop below indexes every slot
			// regardless of bListCnt.
			if (astCarryBiaoJuList.Length < 30)
			{astCarryBiaoJuList = new CSCarryBiaoJuInfo[30];
			for (int i = 0; i < 30; ++i)
			{astCarryBiaoJuList[i] = new CSCarryBiaoJuInfo();
			}
			}
			// Loops over all 30 slots; with bListCnt 2, the other 28 entries are still read from
			// the buffer.
			for (int i = 0; i < 30; ++i)
			{
        iRet = astCarryBiaoJuList[i].load(ref srcBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
			}

        iRet = srcBuf.readInt32(ref iNowCarryTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Returns the text built so far even if a nested print step fails.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // The count prints in hex, so 30 prints as 0x1e.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bListCnt]", "0x{0:x2}", bListCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

		// Refuses to print a count above 30, stopping after the count line.
		if ( 30 < bListCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		for (int i = 0; i < bListCnt; ++i)
		{
				// Null slots are skipped silently, so no index header is printed for them.
				if (null == astCarryBiaoJuList[i])
				{
					continue;
				}
			// Prints an index header for slot i before the entry's own fields.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astCarryBiaoJuList]", i, true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A negative indent is passed through unchanged, and any other indent is increased by
			// one so nested fields appear one level deeper.
			if (0 > indent)
			{
				iRet = astCarryBiaoJuList[i].visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = astCarryBiaoJuList[i].visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNowCarryTime]", "{0:d}", iNowCarryTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
    {
        if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }

    /// <summary>
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO; 
    }
}
/// <summary>
/// A request carrying one int32, so pack, unpack and load all handle exactly 4 bytes and differ
/// only in the error checks around them.
/// </summary>
public class CSReqOpenFamilyBiaoJu: IPackable, IUnpackable, tsf4g_csharp_interface
{
    public static readonly uint BASEVERSION = 1; 
    public static readonly uint CURRVERSION = 1; 

	public int iBiaoJuCarryTime;

    public TdrError.ErrorType construct()
    {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if ( (0==cutVer) || (CURRVERSION < cutVer) )
        {
            cutVer = CURRVERSION; 
        }

        if ( BASEVERSION > cutVer )
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
        }

        // The only field; a successful pack reports usedSize 4 through the byte-array wrapper.
        iRet = destBuf.writeInt32(iBiaoJuCarryTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if ( (0==cutVer) || (CURRVERSION< cutVer) )
        {
            cutVer = CURRVERSION; 
        }

        if ( BASEVERSION>cutVer )
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
        }

        iRet = srcBuf.readInt32(ref iBiaoJuCarryTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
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
        // Like the other load methods, calls disableEndian on the buffer before reading.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if ( (0==cutVer) || (CURRVERSION< cutVer) )
        {
            cutVer = CURRVERSION; 
        }

        if ( BASEVERSION>cutVer )
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
        }

        iRet = srcBuf.readInt32(ref iBiaoJuCarryTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBiaoJuCarryTime]", "{0:d}", iBiaoJuCarryTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
    {
        if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }

    /// <summary>
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO; 
    }
}
/// <summary>
/// A reply carrying one int32 result code, handled in 4 bytes by each of pack, unpack and load.
/// </summary>
public class CSResOpenFamilyBiaoJu: IPackable, IUnpackable, tsf4g_csharp_interface
{
    public static readonly uint BASEVERSION = 1; 
    public static readonly uint CURRVERSION = 1; 

	public int iResult;

    public TdrError.ErrorType construct()
    {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if ( (0==cutVer) || (CURRVERSION < cutVer) )
        {
            cutVer = CURRVERSION; 
        }

        if ( BASEVERSION > cutVer )
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
        }

        iRet = destBuf.writeInt32(iResult);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if ( (0==cutVer) || (CURRVERSION< cutVer) )
        {
            cutVer = CURRVERSION; 
        }

        if ( BASEVERSION>cutVer )
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
        }

        iRet = srcBuf.readInt32(ref iResult);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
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
        // Calls disableEndian on the buffer before reading, as every load in this set does.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if ( (0==cutVer) || (CURRVERSION< cutVer) )
        {
            cutVer = CURRVERSION; 
        }

        if ( BASEVERSION>cutVer )
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
        }

        iRet = srcBuf.readInt32(ref iResult);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
    {
        if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }

    /// <summary>
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO; 
    }
}
}
