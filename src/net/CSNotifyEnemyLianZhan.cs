/*
 * Serializes one notification record of six fields (an enemy country id, a zero-terminated enemy
 * name of up to 48 bytes, a count, a map id and two positions) to and from the TDR binary format,
 * and renders it as text. pack writes the fields in declaration order, and the name goes out as a
 * uint32 byte count followed by the name bytes and a terminating zero; unpack reads that same
 * layout back and checks that the count and the terminator agree. load reads a different layout,
 * where the name is a fixed 48-byte block with no count prefix. The byte[] overloads wrap the
 * caller's buffer in a TdrWriteBuf or TdrReadBuf and forward to the buffer overloads, which do the
 * work.
 */
namespace net
{
public class CSNotifyEnemyLianZhan : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public CSNotifyEnemyLianZhan()
	{
		// The buffer is sized to LENGTH_szEnemyName so that load can read its fixed 48-byte block
		// into it without reallocating.
		szEnemyName = new byte[48];
	}

	/// <summary>
	/// Both versions are 1, so every cutVer passed to pack, unpack or load ends up as 1 after the
	/// clamp, and the TDR_ERR_CUTVER_TOO_SMALL branches are not reached.
	/// </summary>
	static public readonly uint BASEVERSION = 1;
	static public readonly uint CURRVERSION = 1;
	public int iEnemyCountryID;
	/// <summary>
	/// Holds a C-style string: the bytes before the first zero are the name, so the name is at most
	/// 47 bytes long and fits with its terminator.
	/// </summary>
	public byte[] szEnemyName;
	static public readonly uint LENGTH_szEnemyName = 48;
	public int iLianZhanCnt;
	public int iMapStaticID;
	public int iPosX;
	public int iPosZ;

	#region tsf4g_csharp_interface
	/// <summary>
	/// 初始化只能由tsf引擎调用
	/// 其他因为想初始化对象直接调用构造函数即可
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}
	
	/// <summary>
	/// The caller's buffer and usedSize change only on success; on any error both keep the values
	/// they came in with.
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
	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// cutVer is unsigned, so this is true for 0 or for anything above CURRVERSION, and both
		// cases are treated as asking for the current version.
		if (0 >= cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		iRet = destBuf.writeInt32(iEnemyCountryID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
        // A 4-byte slot is reserved here for the name's length and filled in at the end, once the
        // number of bytes actually written is known.
        int __pos__szEnemyName__ = destBuf.getUsedSize();
        iRet = destBuf.reserve(sizeof(uint));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		int __cutOff__szEnemyName__ = destBuf.getUsedSize();
        int szEnemyName_len =  TdrTypeUtil.cstrlen(szEnemyName);
        // The limit is 47 characters, because the terminating zero written below also has to fit
        // in the 48-byte field.
        if (szEnemyName_len >= LENGTH_szEnemyName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(szEnemyName, szEnemyName_len );
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		// The field size counts the name bytes plus the terminator and leaves out the 4-byte
		// prefix; for "abc" it is 3 + 1 = 4, and 4 is patched into the reserved slot.
		int __fieldSize__szEnemyName__ = destBuf.getUsedSize() - __cutOff__szEnemyName__;
        iRet = destBuf.writeUInt32((uint)__fieldSize__szEnemyName__, __pos__szEnemyName__);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		iRet = destBuf.writeInt32(iLianZhanCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		iRet = destBuf.writeInt32(iMapStaticID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		iRet = destBuf.writeInt32(iPosX);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		iRet = destBuf.writeInt32(iPosZ);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		return iRet;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		// usedSize is set even when unpack fails, so it then shows how far reading got before the
		// error.
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;



		if (0 >= cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		iRet = srcBuf.readInt32(ref iEnemyCountryID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
        {
            // Each check below returns at once, so iEnemyCountryID may already have been
            // overwritten when a later check fails.
            uint __fieldCntInfo__szEnemyName__ = 0;
            iRet = srcBuf.readUInt32(ref __fieldCntInfo__szEnemyName__);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
            // This rejects a count that claims more bytes than remain in the buffer before any
            // allocation or copy is done.
            if (__fieldCntInfo__szEnemyName__ > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // The array only grows here, and never past LENGTH_szEnemyName; a count at or below
            // the current length reuses the existing array.
            if (__fieldCntInfo__szEnemyName__ > szEnemyName.GetLength(0))
            {
                if (__fieldCntInfo__szEnemyName__ <= LENGTH_szEnemyName)
                {
                    szEnemyName = new byte[__fieldCntInfo__szEnemyName__];
                } 
                else 
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            // A count of 0 is rejected before the index count - 1 below, which would otherwise
            // wrap around as an unsigned value.
            if (1 > __fieldCntInfo__szEnemyName__)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szEnemyName, (int)__fieldCntInfo__szEnemyName__);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
            // The last byte of the field must be the terminator.
            if (0 != szEnemyName[__fieldCntInfo__szEnemyName__ - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // cstrlen + 1 must equal the count, so a zero inside the field is rejected: the bytes
            // 'a', 0, 'c', 0 give 1 + 1 = 2, and 2 does not match a count of 4.
            int szEnemyName_len =  TdrTypeUtil.cstrlen(szEnemyName) + 1;
            if ( __fieldCntInfo__szEnemyName__ != szEnemyName_len)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

        }
		
		iRet = srcBuf.readInt32(ref iLianZhanCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		iRet = srcBuf.readInt32(ref iMapStaticID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		iRet = srcBuf.readInt32(ref iPosX);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		iRet = srcBuf.readInt32(ref iPosZ);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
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
	/// Unlike unpack, this reads the name as a fixed 48-byte block with no length prefix and does
	/// no terminator checks.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Endian handling is switched off on srcBuf before any field is read, so every read below
		// uses that setting.
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 >= cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		iRet = srcBuf.readInt32(ref iEnemyCountryID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
        {
            // The block size is fixed at 48 whatever the data holds, and the array is regrown to
            // 48 if an earlier unpack left it shorter.
            int szEnemyName_cnt = 48;
            if (szEnemyName.GetLength(0) < szEnemyName_cnt)
            {
                szEnemyName = new byte[LENGTH_szEnemyName];
            }
            iRet = srcBuf.readCString(ref szEnemyName, szEnemyName_cnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

        }
		
		iRet = srcBuf.readInt32(ref iLianZhanCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		iRet = srcBuf.readInt32(ref iMapStaticID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		iRet = srcBuf.readInt32(ref iPosX);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		iRet = srcBuf.readInt32(ref iPosZ);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		return iRet;
	}

	/// <summary>
	/// The text is assigned to buffer even when visualize returns an error, and it then holds only
	/// the fields written before the failure.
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


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnemyCountryID]", "{0:d}", iEnemyCountryID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		
		// The name is printed from the byte array through printString, while the int fields are
		// printed in decimal with "{0:d}".
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szEnemyName]", szEnemyName);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLianZhanCnt]", "{0:d}", iLianZhanCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMapStaticID]", "{0:d}", iMapStaticID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPosX]", "{0:d}", iPosX);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPosZ]", "{0:d}", iPosZ);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		
		return iRet;
	}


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
	/// No size information is defined for this type, so this returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
	/// and leaves sizeInfo unchanged.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}



	#endregion
}
}
