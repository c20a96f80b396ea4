/*
 * Holds one role's online record (account and role ids, a role name, an embedded Account, zone,
 * level and several other fields) and converts it to and from bytes through TDR read and write
 * buffers. pack writes the fields in a fixed order, storing the role name as a 4-byte length
 * prefix followed by the NUL-terminated text, and unpack reads that same order back, checking the
 * prefix against the text. load reads the same field order, but takes the role name as a fixed
 * 48-byte block with no prefix, and first turns off the read buffer's endian handling. Each
 * routine clamps cutVer before doing anything else, and ullSynSeq is written or read only when the
 * clamped version is at least 4. visualize prints every field as labelled text and nests the
 * Account output one level deeper.
 */
namespace net {
public class OnlineData : tsf4g_csharp_interface, IPackable, IUnpackable
{
	public ulong     ullAccountUID;
	
	public ulong     ullRoleID;
	
	/// <summary>
	/// NUL-terminated role name, held in a 48-byte array allocated by the constructor. pack accepts
	/// at most 47 text bytes so the terminator still fits. unpack swaps in a larger array, of at
	/// most 48 bytes, only when the current one is shorter than the received length.
	/// </summary>
	public byte[]    szRolename;
	/// <summary>
	/// Nested record that is packed, unpacked, loaded and printed between the role name and chFlag.
	/// The constructor allocates it so that those calls always have an object to work on.
	/// </summary>
	public		Account     stAccount;
	public sbyte     chFlag;
	public int     iCurZone;
	public int     iNewZone;
	public int     iUpdateTime;
	public byte     bGender;
	public short     iLevel;
	public byte     bOwnCountryID;
	public int     iCharacterType;
	/// <summary>
	/// Present in the byte layout only at version 4 or later. unpack and load set it to 0 when the
	/// clamped version is lower.
	/// </summary>
	public ulong     ullSynSeq;
	/// <summary>
	/// Together with CURRVERSION this bounds cutVer: a cutVer of 0, or any value above 4, is
	/// treated as 4. VERSION_ullSynSeq is the first version that carries ullSynSeq.
	/// </summary>
	public static readonly uint BASEVERSION = (1);
	public static readonly uint CURRVERSION = (4);
	public static readonly uint VERSION_ullSynSeq = (4);
	/// <summary>
	/// Capacity of the role-name array, terminator included. unpack rejects any longer received
	/// string, and load always reads exactly this many bytes.
	/// </summary>
	public static readonly uint LENGTH_szRolename = (48);

	public OnlineData()
	{
		szRolename = new byte[48];
		stAccount = new Account();
	}

	/// <summary>
	/// Does no setup and always reports success; the fields keep the values the constructor gave
	/// them.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	/// <summary>
	/// Rejects a null or empty array, or a size larger than the array, then writes through a
	/// TdrWriteBuf limited to size bytes. Only on success does it hand back the buffer start and
	/// set usedSize to the bytes written; on failure usedSize is left as passed in.
	/// </summary>
	public TdrError.ErrorType	pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		 if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size ); 

        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if( TdrError.ErrorType.TDR_NO_ERROR == iRet )
        {
           	buffer = destBuf.getBeginPtr();
           	usedSize = destBuf.getUsedSize();
        }

        return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// Clamp the requested version. For example, cutVer 0 or 9 becomes 4 and includes
		// ullSynSeq, while cutVer 3 stays 3 and leaves that field out.
		if ((0 == cutVer) || (CURRVERSION < cutVer))
            cutVer = CURRVERSION;

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

		iRet = destBuf.writeUInt64(ullAccountUID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{		
			return iRet;	
		}
		iRet = destBuf.writeUInt64(ullRoleID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{		
			return iRet;	
		}

		//reserve size info , and reserve size space
		int iSizePos0 = destBuf.getUsedSize();
		// Reserve 4 bytes for the string length now. The real length is known only after the text
		// is written, and it is back-filled at iSizePos0.
		iRet = destBuf.reserve(4);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{		
			return iRet;	
		}

		//string begin
		int iRefPos0 = destBuf.getUsedSize();

		// cstrlen counts bytes up to the first NUL. A count of 48 or more leaves no room for the
		// terminator in the 48-byte field, so packing fails before any text is written.
		int nSize = TdrTypeUtil.cstrlen(szRolename);
		if (nSize >= 48)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(szRolename, nSize);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}
		
		// The terminator is written explicitly so that the stored length includes it; unpack
		// requires the last received byte to be 0.
		iRet = destBuf.writeUInt8(((byte)((char)'\0')));
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		// string end
		int iSizeActual0 = destBuf.getUsedSize() - iRefPos0;

		// Back-fill the prefix with the byte count from just after the prefix up to here,
		// terminator included. For example, "Bob" gives 3 text bytes plus 1, so 4 is stored.
		iRet = destBuf.writeUInt32((uint)(iSizeActual0), iSizePos0);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{		
			return iRet;	
		}
		// The clamped cutVer is passed on so that the nested record is packed at the same version.
		iRet = stAccount.pack(ref destBuf, cutVer);

		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{		
			return iRet;	
		}
		iRet = destBuf.writeInt8(chFlag);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{		
			return iRet;	
		}
		iRet = destBuf.writeInt32(iCurZone);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{		
			return iRet;	
		}
		iRet = destBuf.writeInt32(iNewZone);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{		
			return iRet;	
		}
		iRet = destBuf.writeInt32(iUpdateTime);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{		
			return iRet;	
		}
		iRet = destBuf.writeUInt8(bGender);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{		
			return iRet;	
		}
		iRet = destBuf.writeInt16(iLevel);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{		
			return iRet;	
		}
		iRet = destBuf.writeUInt8(bOwnCountryID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{		
			return iRet;	
		}
		iRet = destBuf.writeInt32(iCharacterType);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{		
			return iRet;	
		}

		// ullSynSeq is written last, so the version-3 layout is the version-4 layout without this
		// trailing field.
		if (VERSION_ullSynSeq <= cutVer)
		{
			iRet = destBuf.writeUInt64(ullSynSeq);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{		
				return iRet;	
			}
		}

		return iRet;
	}

	/// <summary>
	/// Applies the same array checks as the pack wrapper, then reads through a TdrReadBuf of size
	/// bytes. usedSize is set to the bytes consumed even when unpacking fails part way, and fields
	/// read before the failure keep their new values.
	/// </summary>
	public TdrError.ErrorType	unpack(	ref byte[] buffer, int size, 
							ref int usedSize, uint cutVer)
	{
		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
	}

	/// <summary>
	/// Reads the fields in exactly pack's order, after the same version clamp, and stops at the
	/// first error.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if ((0 == cutVer) || (CURRVERSION < cutVer))
            cutVer = CURRVERSION;

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

		iRet = srcBuf.readUInt64(ref ullAccountUID);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt64(ref ullRoleID);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		//strbuf begin
		uint nStrBufSize0 = (uint)(0);
		
		// This is the length prefix that pack back-fills: text bytes plus the terminator.
		iRet = srcBuf.readUInt32(ref nStrBufSize0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Refuse a length that claims more bytes than remain in the buffer, before any allocation
		// or copy.
		if (nStrBufSize0 > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

		// Grow the array only when it is shorter than the incoming string and the string fits in
		// 48 bytes. A length of 49 or more fails with TDR_ERR_STR_LEN_TOO_BIG.
		if (nStrBufSize0 > szRolename.GetLength(0))
		{
			if (nStrBufSize0 <= LENGTH_szRolename)
			{
				szRolename = new byte[nStrBufSize0];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}

		// A zero length cannot even hold the terminator, and as a uint it would make the index
		// nStrBufSize0 - 1 below wrap around.
		if (1 > nStrBufSize0)
			{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szRolename, (int)(nStrBufSize0));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The last received byte must be the terminator.
		if(0 != szRolename[nStrBufSize0 - 1])
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		// The first NUL must also be that last byte. For example, "Bob\0" gives cstrlen 3, plus 1
		// equals the prefix 4 and passes; "B\0b\0" gives 2 against 4 and fails.
		int nActualSize = TdrTypeUtil.cstrlen(szRolename) + 1;
		if (nStrBufSize0 != nActualSize)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		//strbuf end		
		
		iRet = stAccount.unpack(ref srcBuf, cutVer);

		// stAccount.unpack has just read the nested record at the clamped version, and any error
		// it returned ends the read here.
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt8(ref chFlag);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iCurZone);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iNewZone);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iUpdateTime);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt8(ref bGender);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt16(ref iLevel);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt8(ref bOwnCountryID);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iCharacterType);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Below version 4 the field is absent from the input, so it is zeroed rather than keeping
		// a value from an earlier read into this object.
		if (VERSION_ullSynSeq <= cutVer)
		{
			iRet = srcBuf.readUInt64(ref ullSynSeq);
			
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else
		{
			ullSynSeq = 0;
		}

		return iRet;
	}

	/// <summary>
	/// Applies the same array checks and usedSize handling as the unpack wrapper, but follows
	/// load's fixed-block layout.
	/// </summary>
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

		 TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
	
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType	load(ref TdrReadBuf srcBuf,  uint cutVer)
	{
		// disableEndian is applied to the caller's buffer and is not re-enabled here, so it
		// remains in effect for any later reads from that same buffer.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if ((0 == cutVer) || (CURRVERSION < cutVer))
            cutVer = CURRVERSION;

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
  
		iRet = srcBuf.readUInt64(ref ullAccountUID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readUInt64(ref ullRoleID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		// This layout has no length prefix: the role name always occupies 48 bytes. The array is
		// first reallocated to 48 if it is shorter, so the read has room.
		int StrBufSize1 = 48;
		if(szRolename.GetLength(0) < StrBufSize1)
 		{
 			szRolename = new byte[LENGTH_szRolename];
		}
		iRet = srcBuf.readCString(ref szRolename, StrBufSize1);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		
		// The nested record is read with stAccount.load, not unpack, so it follows the same fixed
		// layout.
		iRet = stAccount.load(ref srcBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt8(ref chFlag);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref iCurZone);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref iNewZone);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref iUpdateTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readUInt8(ref bGender);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt16(ref iLevel);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readUInt8(ref bOwnCountryID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref iCharacterType);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Same rule as in unpack: the field is present only from version 4; otherwise it is
		// zeroed.
		if(VERSION_ullSynSeq <= cutVer)
		{
			
			iRet = srcBuf.readUInt64(ref ullSynSeq);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

		}
		else
		{			
			ullSynSeq = 0;
		}

		return iRet;

	}

	/// <summary>
	/// Builds the text in a fresh TdrVisualBuf and returns whatever was printed in buffer, even
	/// when printing stopped on an error.
	/// </summary>
	public TdrError.ErrorType	visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf visualBuf = new TdrVisualBuf();

		TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);

		buffer = visualBuf.getVisualBuf();

		return iRet;
	}

	/// <summary>
	/// Prints each field as a labelled entry in declaration order and stops at the first error.
	/// Integers are printed in decimal, and chFlag as two hex digits.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullAccountUID]", 
									"{0:d}", ullAccountUID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", 
									"{0:d}", ullRoleID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRolename]", szRolename);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAccount]", true);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The nested record is printed one indent level deeper, but a negative indent is passed
		// through unchanged instead of being increased.
		if (0 > indent)
		{
			iRet = stAccount.visualize(ref destBuf, indent, separator);
		}
		else
		{
			iRet = stAccount.visualize(ref destBuf, indent + 1, separator);
		}
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chFlag]", 
									"0x{0:x2}", chFlag);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCurZone]", 
									"{0:d}", iCurZone);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNewZone]", 
									"{0:d}", iNewZone);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUpdateTime]", 
									"{0:d}", iUpdateTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGender]", 
									"{0:d}", bGender);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", 
									"{0:d}", iLevel);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOwnCountryID]", 
									"{0:d}", bOwnCountryID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCharacterType]", 
									"{0:d}", iCharacterType);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullSynSeq]", 
									"{0:d}", ullSynSeq);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	 /// <summary>
	 /// Checks the array length against size, then defers to the TdrReadBuf overload.
	 /// </summary>
	 public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
        TdrError.ErrorType iRet = getSizeInfo( srcBuf, ref sizeInfo );
        return iRet;
    }

    /// <summary>
    /// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading anything, and leaves sizeInfo
    /// unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {

	return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
