
/*
 * Serializes three fixed record types to and from byte buffers, and renders them as text. Each
 * class offers the same set of calls. The byte[] overloads check the buffer, wrap it in a
 * TdrWriteBuf or TdrReadBuf, and pass it to the buffer overload, which does the field-by-field
 * work. pack and unpack use one layout, in which SnsCommData strings carry a 4-byte length prefix
 * and a NUL terminator. load reads the same fields from fixed-width slots after calling
 * disableEndian. All read and write paths first normalize cutVer. getSizeInfo is present in each
 * class but never yields a size.
 */
namespace net {
//////////////////////////////////////////////////////////////////////////
public class SnsCommData :
    IPackable,
    IUnpackable,
    tsf4g_csharp_interface
{

	/// <summary>
	/// cutVer is clamped against these two values in every pack, unpack and load. 0, or anything
	/// above CURRVERSION, becomes CURRVERSION, and anything left below BASEVERSION is rejected.
	/// With both at 1, an input of 0 or 7 ends as 1.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

	/// <summary>
	/// The three byte arrays hold NUL-terminated strings. pack sends the bytes up to the first
	/// zero, unpack may replace an array with a larger one, and load may reallocate it to full
	/// capacity.
	/// </summary>
	public byte[] szOpenID;
	public byte[] szOpenKey;
	public int iAccountAuthType;
	public byte chPlat;
	public byte[] szPf;

    /// <summary>
    /// These capacities are the largest length prefix unpack accepts and the exact slot width load
    /// reads. pack allows at most capacity minus one characters, so the terminator always fits: 127
    /// for szOpenID, 1023 for szOpenKey, 255 for szPf.
    /// </summary>
    public static readonly uint LENGTH_szOpenID = 128;
    public static readonly uint LENGTH_szOpenKey = 1024;
    public static readonly uint LENGTH_szPf = 256;
	/// <summary>
	/// The arrays are allocated at full capacity so that pack, cstrlen and load find them non-null
	/// and sized without any extra setup.
	/// </summary>
	public SnsCommData()
	{
	    szOpenID = new byte[128];
	    szOpenKey = new byte[1024];
	    szPf = new byte[256];
	}


    /// <summary>
    /// Only reports success; the fields keep whatever they already hold.
    /// </summary>
    public TdrError.ErrorType construct()
    {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }


    /// <summary>
    /// Rejects a null or empty buffer, or a size larger than the array. buffer and usedSize are
    /// updated only on success, so after a failure usedSize keeps the caller's value.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            // buffer is reassigned from the write buffer's start, and usedSize becomes the byte
            // count written from it.
            buffer = destBuf.getBeginPtr();
		    usedSize = destBuf.getUsedSize();
        }

		return iRet;
	}


    /// <summary>
    /// Writes three length-prefixed strings with int and byte fields between them, in the fixed
    /// order that unpack reads. With all strings empty, the output is 5+5+4+1+5 = 20 bytes.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// The clamped cutVer is not used further here, because every field is written regardless
		// of version.
		if (0 == cutVer || CURRVERSION < cutVer)
        {
			cutVer = CURRVERSION;
        }

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

		// Reserves a 4-byte slot for the length, which is filled in later, once the string's
		// written size is known.
		int iBegin = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);		
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
        }

		int iCur = destBuf.getUsedSize();
		int iLen = 0;
		// cstrlen measures up to the first zero byte. A result of 128 or more leaves no room for
		// the terminator within the capacity, so the string is rejected before anything is
		// written.
		iLen = TdrTypeUtil.cstrlen(szOpenID);
		if (iLen >= 128)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

		iRet = destBuf.writeCString(szOpenID, iLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		// The explicit terminator is counted in the prefix, and unpack requires it as the final
		// byte.
		iRet = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		// The prefix counts bytes written after the slot. For example, "abc" gives 3 characters
		// plus the NUL, so 4 is written at iBegin without moving the write position.
		int iCount = destBuf.getUsedSize() - iCur;
		iRet = destBuf.writeUInt32((uint)(iCount), iBegin);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iBegin = destBuf.getUsedSize();
		// Same reserve, write, terminate and back-patch sequence as szOpenID, with the 1024
		// capacity.
		iRet = destBuf.reserve(4);		
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
        }

		iCur = destBuf.getUsedSize();
		iLen = TdrTypeUtil.cstrlen(szOpenKey);
		if (iLen >= 1024)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

		iRet = destBuf.writeCString(szOpenKey, iLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iRet = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iCount = destBuf.getUsedSize() - iCur;
		iRet = destBuf.writeUInt32((uint)(iCount), iBegin);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		// Fixed-width fields carry no prefix; they sit between the second and third strings.
		iRet = destBuf.writeInt32(iAccountAuthType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iRet = destBuf.writeUInt8(chPlat);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		// The third string repeats the pattern, with capacity 256.
		iBegin = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);		
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
        }

		iCur = destBuf.getUsedSize();
		iLen = TdrTypeUtil.cstrlen(szPf);
		if (iLen >= 256)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

		iRet = destBuf.writeCString(szPf, iLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iRet = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iCount = destBuf.getUsedSize() - iCur;
		iRet = destBuf.writeUInt32((uint)(iCount), iBegin);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		return iRet;
	}


    /// <summary>
    /// Unlike pack, usedSize is set even when unpacking fails, and then it reports how far the
    /// reader got.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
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


    /// <summary>
    /// Reads the fields in pack's order and checks each string's prefix against the bytes that
    /// follow. A failure can leave earlier fields already overwritten.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
        {
		    cutVer = CURRVERSION;
        }

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

		uint iLen = 0;

		// The prefix gives the string size including its NUL, as written by pack.
		iRet = srcBuf.readUInt32(ref(iLen));
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;
		// A prefix claiming more bytes than remain is refused before any copy.
		if ((int)iLen > srcBuf.getLeftSize())
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;

		// A longer prefix than the current array grows it, but only up to LENGTH_szOpenID. A
		// shorter prefix reuses the array, and bytes beyond the prefix keep older contents.
		if (((int)iLen > szOpenID.GetLength(0)))
		{
			if((int)iLen <= LENGTH_szOpenID)
			{
				szOpenID = new byte[iLen];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}

		// A zero prefix is refused, since the terminator alone needs one byte and iLen - 1 below
		// indexes the last byte.
		if (iLen < 1) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

		iRet = srcBuf.readCString(ref szOpenID, (int)iLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		int iSubLen = 0;
		// The last byte covered by the prefix must be the terminator.
		if (0 != szOpenID[iLen - 1])
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		// No earlier zero is allowed. For example, prefix 4 with bytes 'a',0,'c',0 gives cstrlen
		// 1, so iSubLen 2 differs from 4 and is a conflict, while 'a','b','c',0 gives 4 and
		// passes.
		iSubLen = TdrTypeUtil.cstrlen(szOpenID) + 1;

		if (iLen != iSubLen)
        {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

		iLen = 0;

		// szOpenKey goes through the same prefix, growth and terminator checks, with capacity
		// 1024.
		iRet = srcBuf.readUInt32(ref(iLen));
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;
		if ((int)iLen > srcBuf.getLeftSize())
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;

		if (((int)iLen > szOpenKey.GetLength(0)))
		{
			if((int)iLen <= LENGTH_szOpenKey)
			{
				szOpenKey = new byte[iLen];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}

		if (iLen < 1) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

		iRet = srcBuf.readCString(ref szOpenKey, (int)iLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iSubLen = 0;
		if (0 != szOpenKey[iLen - 1])
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		iSubLen = TdrTypeUtil.cstrlen(szOpenKey) + 1;

		if (iLen != iSubLen)
        {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

		// These two reads must stay between the strings to mirror pack's layout.
		iRet = srcBuf.readInt32(ref iAccountAuthType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iRet = srcBuf.readUInt8(ref chPlat);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iLen = 0;

		// szPf goes through the same checks, with capacity 256.
		iRet = srcBuf.readUInt32(ref(iLen));
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;
		if ((int)iLen > srcBuf.getLeftSize())
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;

		if (((int)iLen > szPf.GetLength(0)))
		{
			if((int)iLen <= LENGTH_szPf)
			{
				szPf = new byte[iLen];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}

		if (iLen < 1) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

		iRet = srcBuf.readCString(ref szPf, (int)iLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iSubLen = 0;
		if (0 != szPf[iLen - 1])
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		iSubLen = TdrTypeUtil.cstrlen(szPf) + 1;

		if (iLen != iSubLen)
        {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

		return iRet;
	}


    /// <summary>
    /// Same buffer checks and usedSize reporting as the unpack wrapper.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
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
    /// Reads the same fields as unpack, but from fixed-width slots with no length prefix and no
    /// terminator checks. The total is 128+1024+4+1+256 = 1413 bytes.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Called before any read, so this reader is switched for every field that follows, unlike
		// the reader in unpack.
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
        {
		    cutVer = CURRVERSION;
        }

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

		// The slot width is fixed at 128. If the array is smaller than capacity, for example after
		// a caller assignment, it is replaced with a full-size one first.
		int iLen = 128;
		if ((int)LENGTH_szOpenID > szOpenID.GetLength(0))
		{
			szOpenID = new byte[LENGTH_szOpenID];
			iLen = szOpenID.GetLength(0);
		}

		iRet = srcBuf.readCString(ref szOpenID, iLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		// szOpenKey occupies a fixed 1024-byte slot.
		iLen = 1024;
		if ((int)LENGTH_szOpenKey > szOpenKey.GetLength(0))
		{
			szOpenKey = new byte[LENGTH_szOpenKey];
			iLen = szOpenKey.GetLength(0);
		}

		iRet = srcBuf.readCString(ref szOpenKey, iLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		// The int and byte follow the second slot directly, as in unpack.
		iRet = srcBuf.readInt32(ref iAccountAuthType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iRet = srcBuf.readUInt8(ref chPlat);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		// szPf is the last slot, 256 bytes wide.
		iLen = 256;
		if ((int)LENGTH_szPf > szPf.GetLength(0))
		{
			szPf = new byte[LENGTH_szPf];
			iLen = szPf.GetLength(0);
		}

		iRet = srcBuf.readCString(ref szPf, iLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		return iRet;
	}

	/// <summary>
	/// buffer receives whatever text was built, even when an error cut rendering short.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		TdrVisualBuf destBuf = new TdrVisualBuf();

		iRet = visualize(ref destBuf, indent, separator);

		buffer = destBuf.getVisualBuf();
		return iRet;
	}


	/// <summary>
	/// Prints each field with its bracketed name, in wire order. Strings go through printString and
	/// numbers in decimal. Rendering stops at the first failing print.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenID]", szOpenID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenKey]", szOpenKey);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAccountAuthType]", "{0:d}", iAccountAuthType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chPlat]", "{0:d}", chPlat);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPf]", szPf);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		return iRet;
	}

    /*
    * sizeInfo
    */
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        // Rejects an empty buffer or an oversize size. Otherwise it returns whatever the buffer
        // overload gives, which is always the not-set error.
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

        return iRet;
    }

    /// <summary>
    /// Never reads srcBuf or sets sizeInfo, so callers get TDR_ERR_HAVE_NOT_SET_SIZEINFO every
    /// time.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

}

//////////////////////////////////////////////////////////////////////////
public class SnsCallBackData :
    IPackable,
    IUnpackable,
    tsf4g_csharp_interface
{

	/// <summary>
	/// Same version clamping as SnsCommData. This record has only fixed-width numbers, so no length
	/// checks are involved.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

	/// <summary>
	/// Written and read in declaration order as 8+8+2+2, for a fixed 20-byte record in pack, unpack
	/// and load alike.
	/// </summary>
	public ulong ullCallBackID;
	public ulong ullRoleID;
	public short iStartIdx;
	public short iRankNum;

    public TdrError.ErrorType construct()
    {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        return iRet;
    }


    /// <summary>
    /// Same wrapper rules as SnsCommData.pack: buffer and usedSize are touched only on success.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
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


    /// <summary>
    /// Each field is written once, in declaration order, and the first write error stops the rest.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
        {
			cutVer = CURRVERSION;
        }

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

		iRet = destBuf.writeUInt64((ulong)(ullCallBackID));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iRet = destBuf.writeUInt64((ulong)(ullRoleID));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iRet = destBuf.writeInt16((short)(iStartIdx));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iRet = destBuf.writeInt16((short)(iRankNum));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		return iRet;
	}


    /// <summary>
    /// usedSize is set whether or not reading succeeded.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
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


    /// <summary>
    /// Reads the 20 bytes in pack's order. A short buffer fails at the first read that cannot be
    /// satisfied, and earlier fields stay overwritten.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
        {
		    cutVer = CURRVERSION;
        }

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

		iRet = srcBuf.readUInt64(ref ullCallBackID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iRet = srcBuf.readUInt64(ref ullRoleID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iRet = srcBuf.readInt16(ref iStartIdx);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iRet = srcBuf.readInt16(ref iRankNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		return iRet;
	}


    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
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
    /// Identical reads to unpack, preceded by disableEndian on the reader.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
        {
		    cutVer = CURRVERSION;
        }

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

		iRet = srcBuf.readUInt64(ref ullCallBackID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iRet = srcBuf.readUInt64(ref ullRoleID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iRet = srcBuf.readInt16(ref iStartIdx);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iRet = srcBuf.readInt16(ref iRankNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		return iRet;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		TdrVisualBuf destBuf = new TdrVisualBuf();

		iRet = visualize(ref destBuf, indent, separator);

		buffer = destBuf.getVisualBuf();
		return iRet;
	}


	/// <summary>
	/// All four fields are printed in decimal, in wire order.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullCallBackID]", "{0:d}", ullCallBackID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", ullRoleID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartIdx]", "{0:d}", iStartIdx);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRankNum]", "{0:d}", iRankNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		return iRet;
	}

    /*
    * sizeInfo
    */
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
    /// Returns the not-set error unconditionally, as in the other classes.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

}

//////////////////////////////////////////////////////////////////////////
public class SnsGroupCBData :
    IPackable,
    IUnpackable,
    tsf4g_csharp_interface
{

	public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

	/// <summary>
	/// Declaration order is wire order, 8+8+1+1 for a fixed 18-byte record.
	/// </summary>
	public ulong ullRoleID;
	public ulong ullUnionID;
	public byte bDstOperType;
	public byte bGMCmdFlag;

    public TdrError.ErrorType construct()
    {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        return iRet;
    }


    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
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


    /// <summary>
    /// Writes the two 64-bit values and then the two single bytes. unpack and load must keep this
    /// order.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
        {
			cutVer = CURRVERSION;
        }

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

		iRet = destBuf.writeUInt64((ulong)(ullRoleID));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iRet = destBuf.writeUInt64((ulong)(ullUnionID));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iRet = destBuf.writeUInt8((byte)(bDstOperType));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iRet = destBuf.writeUInt8((byte)(bGMCmdFlag));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		return iRet;
	}


    /// <summary>
    /// usedSize is updated even on failure, as in the other unpack wrappers.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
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


    /// <summary>
    /// Reads the 18 bytes in pack's order. Any read error returns at once.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
        {
		    cutVer = CURRVERSION;
        }

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

		iRet = srcBuf.readUInt64(ref ullRoleID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iRet = srcBuf.readUInt64(ref ullUnionID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iRet = srcBuf.readUInt8(ref bDstOperType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iRet = srcBuf.readUInt8(ref bGMCmdFlag);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		return iRet;
	}


    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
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
    /// Identical reads to unpack, after disableEndian on the reader.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
        {
		    cutVer = CURRVERSION;
        }

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

		iRet = srcBuf.readUInt64(ref ullRoleID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iRet = srcBuf.readUInt64(ref ullUnionID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iRet = srcBuf.readUInt8(ref bDstOperType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iRet = srcBuf.readUInt8(ref bGMCmdFlag);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		return iRet;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		TdrVisualBuf destBuf = new TdrVisualBuf();

		iRet = visualize(ref destBuf, indent, separator);

		buffer = destBuf.getVisualBuf();
		return iRet;
	}


	/// <summary>
	/// The first three fields are printed in decimal. The flag uses a different format below.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", ullRoleID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullUnionID]", "{0:d}", ullUnionID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDstOperType]", "{0:d}", bDstOperType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		// Shown as two hex digits with a 0x prefix, so a value of 10 prints as 0x0a.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGMCmdFlag]", "0x{0:x2}", bGMCmdFlag);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }

		return iRet;
	}

    /*
    * sizeInfo
    */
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
    /// No size is ever produced; TDR_ERR_HAVE_NOT_SET_SIZEINFO is returned as in the other classes.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

}

}
