/*
 * Holds one pairing of two named families, each with a country ID byte, and converts it between
 * fields and bytes in two layouts. pack and unpack use a compact layout: each name is a 32-bit
 * byte count followed by the name bytes and a zero terminator, then the two ID bytes. load reads a
 * fixed layout of two 48-byte name fields and the two bytes. Each byte-array entry point validates
 * the buffer, wraps it in a TdrWriteBuf or TdrReadBuf and hands off to the overload that works on
 * that wrapper, which is also what a containing message calls to nest this record. visualize
 * renders the fields as text.
 */
namespace net
{
    public class BattleFamilyInfo :IPackable ,IUnpackable ,tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
	    public static readonly uint CURRVERSION = 1;
	    /// <summary>
	    /// Capacity of a name including its zero terminator, so a stored name holds at most 47
	    /// bytes of text; pack, unpack and load all bound names by it.
	    /// </summary>
	    public static readonly uint LENGTH_szFirstFamilyName = 48;
	    /// <summary>
	    /// Name bytes as a zero-terminated C string; pack measures the name with cstrlen, so bytes
	    /// after the first zero are not written.
	    /// </summary>
	    public byte[] szFirstFamilyName;
	    public static readonly uint LENGTH_szSecondFamilyName = 48;
	    public byte[] szSecondFamilyName;
	    /// <summary>
	    /// Both ID bytes are serialized as single raw bytes after both names, in the compact and
	    /// the fixed layout alike.
	    /// </summary>
	    public byte bFirstCountryID;
	    public byte bSecondCountryID;

	    /// <summary>
	    /// Allocates both names at full capacity; all-zero arrays pack as empty names, each taking
	    /// 4 length bytes plus one terminator byte.
	    /// </summary>
	    public BattleFamilyInfo()
	    {
	    	szFirstFamilyName = new byte[48];
	    	szSecondFamilyName = new byte[48];
	    }
	    /// <summary>
	    /// Does no initialization and always reports success; the constructor already sizes the
	    /// arrays.
	    /// </summary>
	    public TdrError.ErrorType construct()
	    {
	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		    return iRet;
	    }

        /// <summary>
        /// Packs into a caller buffer of which only the first size bytes are usable. buffer and
        /// usedSize are replaced only on success, so a failed pack leaves the caller's count
        /// unchanged even though some bytes may already have been written.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
	        if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }

		    TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size);

		    TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		    if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
		    {
		        buffer = destBuf.getBeginPtr();
		    	usedSize = destBuf.getUsedSize();
		    }
		    return iRet;
	    }

        /// <summary>
        /// Writes the compact layout at the wrapper's current position, stopping at the first
        /// failed write and returning its error.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    	{
    		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    		// Clamps the requested version: 0 or any value above CURRVERSION becomes CURRVERSION,
    		// so a request for 0 or for 5 packs as version 1.
    		if (0 == cutVer || CURRVERSION< cutVer)
    		{
    			cutVer = CURRVERSION;
    		}
    
    		if( BASEVERSION> cutVer)
    		{
    			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    		}
    		// NO.1 szFirstFamilyName
    		int szFirstFamilyNameOff = destBuf.getUsedSize();
    		// Reserves four bytes for the length prefix and keeps their offset, because the length
    		// is known only after the name is written and is back-patched below.
    		iRet = destBuf.reserve(sizeof(uint));
    		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
    			return iRet;
    		}
    		int szFirstFamilyNameBegin = destBuf.getUsedSize();
    		// Counts bytes before the first zero; 48 or more means no terminator fits within the
    		// capacity, so the name is rejected before its text is written.
    		int szFirstFamilyNameLength = TdrTypeUtil.cstrlen(szFirstFamilyName);
    		if (szFirstFamilyNameLength >= LENGTH_szFirstFamilyName)
    		{
    			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
    		}
    		iRet = destBuf.writeCString(szFirstFamilyName,szFirstFamilyNameLength);
    		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
    			return iRet;
    		}
    		// The terminator is written explicitly, so the length prefix counts it.
    		iRet = destBuf.writeUInt8(0);// end of writeCString
    		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
    			return iRet;
    		}
    		// The prefix counts text plus terminator: the name Abc writes 3 bytes and a zero, so 4
    		// is stored at the reserved offset.
    		uint szFirstFamilyNameActualLength = (uint)(destBuf.getUsedSize() - szFirstFamilyNameBegin);
    		iRet = destBuf.writeUInt32(szFirstFamilyNameActualLength, szFirstFamilyNameOff);
    		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
    			return iRet;
    		}
    		// NO.2 szSecondFamilyName
    		int szSecondFamilyNameOff = destBuf.getUsedSize();
    		// The second name follows the same reserve, measure, write, terminate and back-patch
    		// sequence as the first.
    		iRet = destBuf.reserve(sizeof(uint));
    		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
    			return iRet;
    		}
    		int szSecondFamilyNameBegin = destBuf.getUsedSize();
    		int szSecondFamilyNameLength = TdrTypeUtil.cstrlen(szSecondFamilyName);
    		if (szSecondFamilyNameLength >= LENGTH_szSecondFamilyName)
    		{
    			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
    		}
    		iRet = destBuf.writeCString(szSecondFamilyName,szSecondFamilyNameLength);
    		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
    			return iRet;
    		}
    		iRet = destBuf.writeUInt8(0);// end of writeCString
    		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
    			return iRet;
    		}
    		uint szSecondFamilyNameActualLength = (uint)(destBuf.getUsedSize() - szSecondFamilyNameBegin);
    		iRet = destBuf.writeUInt32(szSecondFamilyNameActualLength, szSecondFamilyNameOff);
    		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
    			return iRet;
    		}
    		// The ID bytes come last and carry no length or version data.
    		iRet = destBuf.writeUInt8(bFirstCountryID);
    		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
    			return iRet;
    		}

    		iRet = destBuf.writeUInt8(bSecondCountryID);
    		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
    			return iRet;
    		}

    		return iRet;
    	}

        /// <summary>
        /// Unpacks from the first size bytes of buffer; usedSize is set whether or not decoding
        /// succeeds, so on failure it shows how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    	{
    		if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
    		{
    			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    		}
    
    		TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
    
    		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
    
    		usedSize = srcBuf.getUsedSize();
    		return iRet;
    	}

        /// <summary>
        /// Reads the compact layout written by pack, replacing fields in order; fields read before
        /// a failure keep their new values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		    if (0 == cutVer || CURRVERSION < cutVer)
		    {
		        cutVer = CURRVERSION;
		    }
		    if( BASEVERSION> cutVer)
		    {
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }
		    // NO.1 szFirstFamilyName
		    uint szFirstFamilyNameActualLength= 0;
		    iRet = srcBuf.readUInt32(ref szFirstFamilyNameActualLength);
		    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
			    return iRet;
		    }
		    // The prefix must not exceed the unread bytes, so a truncated message fails before any
		    // name bytes are consumed.
		    if ((int)szFirstFamilyNameActualLength > srcBuf.getLeftSize())// reserverd but no data
		    {
			    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		    }
		    // An array shorter than the prefix is replaced by one of exactly the prefix size if
		    // that is within 48, otherwise the name is rejected; an array at least as long is
		    // reused.
		    if ((int)szFirstFamilyNameActualLength > szFirstFamilyName.GetLength(0))
		    {
		        if((int)szFirstFamilyNameActualLength <= LENGTH_szFirstFamilyName)
                {
                    szFirstFamilyName = new byte[szFirstFamilyNameActualLength];
    	    	}else
                {
			        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		        }
		    }
		    // A zero prefix cannot hold even the terminator, so it is rejected.
		    if (1> szFirstFamilyNameActualLength)
		    {
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		    }
		    iRet = srcBuf.readCString(ref szFirstFamilyName, (int)szFirstFamilyNameActualLength);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
			    return iRet;
		    }
		    // The final byte read must be zero, so a prefix that leaves out the terminator fails
		    // here.
		    if (0 !=szFirstFamilyName[(int)szFirstFamilyNameActualLength-1])
		    {
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    }
		    // Rejects embedded zeros: prefix 4 with bytes A, 0, b, 0 passes the check above, but
		    // cstrlen gives 1 and the expected length 2 differs from 4.
		    int szFirstFamilyNameExpectLength = TdrTypeUtil.cstrlen(szFirstFamilyName) + 1;
		    if (szFirstFamilyNameActualLength != szFirstFamilyNameExpectLength)
		    {
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    }
		    // NO.2 szSecondFamilyName
		    uint szSecondFamilyNameActualLength= 0;
		    // The second name is validated by the same steps as the first.
		    iRet = srcBuf.readUInt32(ref szSecondFamilyNameActualLength);
		    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
			    return iRet;
		    }
		    if ((int)szSecondFamilyNameActualLength > srcBuf.getLeftSize())// reserverd but no data
		    {
			    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		    }
		    if ((int)szSecondFamilyNameActualLength > szSecondFamilyName.GetLength(0))
		    {
		        if((int)szSecondFamilyNameActualLength <= LENGTH_szSecondFamilyName)
                {
                    szSecondFamilyName = new byte[szSecondFamilyNameActualLength];
    	    	}else
                {
			        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		        }
		    }
		    if (1> szSecondFamilyNameActualLength)
		    {
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		    }
		    iRet = srcBuf.readCString(ref szSecondFamilyName, (int)szSecondFamilyNameActualLength);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
			    return iRet;
		    }
		    if (0 !=szSecondFamilyName[(int)szSecondFamilyNameActualLength-1])
		    {
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    }
		    int szSecondFamilyNameExpectLength = TdrTypeUtil.cstrlen(szSecondFamilyName) + 1;
		    if (szSecondFamilyNameActualLength != szSecondFamilyNameExpectLength)
		    {
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    }

		    // The ID bytes are read without range checks.
		    iRet = srcBuf.readUInt8(ref bFirstCountryID);
		    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }

		    iRet = srcBuf.readUInt8(ref bSecondCountryID);
		    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }

		    return iRet;
	    }

        /// <summary>
        /// Same wrapper as unpack but for the fixed layout; usedSize is set even on failure.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    	{
    		if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
    		{
    			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    		}
    
    		TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
    
    		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
    
    		usedSize = srcBuf.getUsedSize();
    		return iRet;
    	}

        /// <summary>
        /// Reads the fixed layout: 48 bytes per name with no prefix and no terminator check, then
        /// the two ID bytes, 98 bytes in all.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    	{
    		// disableEndian is applied to the wrapper before any field is read, so every read
    		// below uses that setting.
    		srcBuf.disableEndian();
    		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    		if (0 == cutVer || CURRVERSION < cutVer)
    		{
    			cutVer = CURRVERSION;
    		}
    		if( BASEVERSION> cutVer)
    		{
    			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    		}
    		// NO.1 szFirstFamilyName
    		int szFirstFamilyNameArraySize =48;
    		// An array shorter than 48 is replaced at full capacity so the fixed-width read fits;
    		// a longer one is reused.
    		if (szFirstFamilyName.GetLength(0) < szFirstFamilyNameArraySize)
    		{
    			szFirstFamilyName = new byte[LENGTH_szFirstFamilyName];
    		}
    		// Consumes exactly 48 bytes whatever the name's length, keeping the following fields
    		// at fixed offsets.
    		iRet = srcBuf.readCString(ref szFirstFamilyName,szFirstFamilyNameArraySize);
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
    			return iRet;
    		}
    		// NO.2 szSecondFamilyName
    		int szSecondFamilyNameArraySize =48;
    		if (szSecondFamilyName.GetLength(0) < szSecondFamilyNameArraySize)
    		{
    			szSecondFamilyName = new byte[LENGTH_szSecondFamilyName];
    		}
    		iRet = srcBuf.readCString(ref szSecondFamilyName,szSecondFamilyNameArraySize);
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
    			return iRet;
    		}

    		iRet = srcBuf.readUInt8(ref bFirstCountryID);
    		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
    			return iRet;
    		}

    		iRet = srcBuf.readUInt8(ref bSecondCountryID);
    		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
    			return iRet;
    		}

    		return iRet;
    	}

        /// <summary>
        /// Renders into a fresh TdrVisualBuf and returns its text even if rendering stopped on an
        /// error, so the string may be partial.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    	{
    		TdrVisualBuf destBuf = new TdrVisualBuf();
    
    		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
    		buffer = destBuf.getVisualBuf();

    		return iRet;
    	}

        /// <summary>
        /// Prints names as strings and IDs as two-digit hex, so ID 10 appears as 0x0a; indent and
        /// separator go to TdrBufUtil unchanged.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    	{
    		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFirstFamilyName]", szFirstFamilyName);
    		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
    			return iRet;
    		}
    		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSecondFamilyName]", szSecondFamilyName);
    		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
    			return iRet;
    		}
    
    		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFirstCountryID]", "0x{0:x2}", bFirstCountryID);
    		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
    			return iRet;
    		}
    
    		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSecondCountryID]", "0x{0:x2}", bSecondCountryID);
    		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
    			return iRet;
    		}

    		return iRet;
    	}

        /// <summary>
        /// Checks only the array's length against size before wrapping; the result comes from the
        /// overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer,int size, ref uint sizeInfo)
    	{
    		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    		{
    			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    		}
    
    		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    
    		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
    
    		return iRet;
    	}

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so no size
        /// lookup is available for this record.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	    {
		    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	    }
    } // end of C# class BattleFamilyInfo

} // end of namespace net
