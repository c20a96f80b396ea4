/*
 * Encodes one invite record: an inviter role ID, a zero-terminated name stored in a byte array of
 * up to 48 bytes, and index, gender, country, level and character-type numbers. pack writes the
 * name with a four-byte length prefix that it fills in after the string. unpack reads that prefix
 * and checks it against the bytes received. load instead reads the name as a fixed 48-byte field
 * with no prefix, so the two decoders expect different layouts. Fields are always written and read
 * in declaration order, and CSNotifyInviteFriendInfo calls these methods once per entry on its own
 * shared buffer wrapper.
 */
namespace net
{
	public class OneInviteInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
	    public ulong ullInviterRoleID;
	    /// <summary>
	    /// Holds the name bytes up to a zero terminator. pack accepts at most 47 bytes before the
	    /// terminator, and unpack replaces the array only with one no longer than 48.
	    /// </summary>
	    public byte[] szInviterRoleName;
	    public int iIndex;
	    public byte bGender;
	    public byte bCountryID;
	    public short iLevel;
	    public int iCharacterType;

	    public static readonly uint BASEVERSION = 1;
	    public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// This is the name's capacity including its terminator. pack uses it to cap the string,
		/// unpack to cap the length prefix, and load to regrow the array.
		/// </summary>
		public static readonly uint LENGTH_szInviterRoleName = 48;
		

	    public OneInviteInfo()
		{
			// Starting at full capacity means unpack never needs to reallocate for any accepted
			// prefix.
			szInviterRoleName = new byte[48];
		}
	    public TdrError.ErrorType construct()
	    {
			TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;

			return tdr_error;
	    }

	    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
		    // size bounds the writer; it may be below the array length but never above it.
		    if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }

		    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		    TdrError.ErrorType tdr_error = pack(ref destBuf, cutVer);

		    if (TdrError.ErrorType.TDR_NO_ERROR == tdr_error)
		    {
		        // The caller's buffer and usedSize are updated only when every field was written.
		        buffer = destBuf.getBeginPtr();
		        usedSize = destBuf.getUsedSize();
		    }

		    return tdr_error;
	    }

	    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,  uint cutVer)
	    {
		    TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;

		    // cutVer 0, or anything above 1, becomes 1. CSNotifyInviteFriendInfo passes the same
		    // cutVer to each entry.
		    if (0 == cutVer || CURRVERSION < cutVer)
		    {
		        cutVer = CURRVERSION;
		    }

		    if (BASEVERSION > cutVer)
		    {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }

		    tdr_error = destBuf.writeUInt64( ullInviterRoleID );

		    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
		    {
		        return tdr_error;
		    }

			// The prefix position is recorded and four bytes are reserved now, because the name's
			// encoded length is known only after the string is written.
			int cutOffsetOf_szInviterRoleName = destBuf.getUsedSize();
			tdr_error = destBuf.reserve( sizeof(uint) );
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
			    return tdr_error;
			}	

			// This is where the name bytes begin. The prefix counts everything written from here
			// on.
			int sizeInfoOffsetOf_szInviterRoleName = destBuf.getUsedSize();

			int szInviterRoleNameStrLen = TdrTypeUtil.cstrlen(szInviterRoleName);
			// A length of 48 or more is rejected, which leaves room for the terminator inside the
			// 48-byte limit.
			if(LENGTH_szInviterRoleName <= szInviterRoleNameStrLen)
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			tdr_error = destBuf.writeCString( szInviterRoleName, szInviterRoleNameStrLen );

			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
			    return tdr_error;
			}	
			// The terminator is written separately, so the encoded name always ends in exactly one
			// zero byte after the counted string.
			tdr_error = destBuf.writeUInt8((byte)0);
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
			    return tdr_error;
			}

			// Back-patches the reserved slot with the bytes written since the name started. For
			// example, if writeCString emits 5 name bytes, the prefix is 6 once the terminator is
			// counted.
			int szInviterRoleName_count = (int)(destBuf.getUsedSize() - sizeInfoOffsetOf_szInviterRoleName);
			tdr_error = destBuf.writeUInt32( (uint)szInviterRoleName_count, cutOffsetOf_szInviterRoleName );

			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
			    return tdr_error;
			}

		    // The numeric fields follow the name in this fixed order. unpack and load read them
		    // back in the same order, so reordering any of these steps breaks both decoders.
		    tdr_error = destBuf.writeInt32( iIndex );

		    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
		    {
		        return tdr_error;
		    }

		    tdr_error = destBuf.writeUInt8( bGender );

		    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
		    {
		        return tdr_error;
		    }

		    tdr_error = destBuf.writeUInt8( bCountryID );

		    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
		    {
		        return tdr_error;
		    }

		    tdr_error = destBuf.writeInt16( iLevel );

		    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
		    {
		        return tdr_error;
		    }

		    tdr_error = destBuf.writeInt32( iCharacterType );

		    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
		    {
		        return tdr_error;
		    }

		    return tdr_error;
	    }

	    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
		    if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }

		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		    TdrError.ErrorType tdr_error= unpack(ref srcBuf, cutVer);

		    usedSize = srcBuf.getUsedSize();

		    return tdr_error;
	    }

	    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,  uint cutVer)
	    {
		    TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;

		    if (0 == cutVer || CURRVERSION < cutVer)
		    {
		        cutVer = CURRVERSION;
		    }

		    if (BASEVERSION > cutVer)
		    {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }

		    tdr_error = srcBuf.readUInt64( ref ullInviterRoleID );

		    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
		    {
		        return tdr_error;
		    }

			uint szInviterRoleName_count = 0;
			// Reads the length prefix that pack back-patched; it counts the name bytes plus the
			// terminator.
			tdr_error = srcBuf.readUInt32( ref szInviterRoleName_count );

			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
			    return tdr_error;
			}

			// A prefix larger than the bytes left in the reader fails before any allocation
			// happens.
			if (szInviterRoleName_count > (uint)srcBuf.getLeftSize())
			{
			    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			// A new array of exactly the prefix length is created only when the prefix exceeds the
			// current array and is at most 48; prefix 60 fails with TDR_ERR_STR_LEN_TOO_BIG. A
			// shorter prefix reuses the array, and bytes past the prefix keep their old values.
			if (szInviterRoleName_count > szInviterRoleName.GetLength(0))
			{
			    if(szInviterRoleName_count <= LENGTH_szInviterRoleName)
				{
				    szInviterRoleName = new byte[szInviterRoleName_count];
				}
				else
				{
				    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}

			// A prefix of 0 is refused because even an empty name carries its terminator.
			if (1 > szInviterRoleName_count)
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}	
		
			tdr_error = srcBuf.readCString( ref szInviterRoleName, (int)szInviterRoleName_count ) ;

			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
			    return tdr_error;
			}

			// The last byte covered by the prefix must be the terminator.
			if (szInviterRoleName[szInviterRoleName_count-1] != 0)
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// The prefix must equal the string length plus one. If cstrlen stops at the first
			// zero, the bytes a,0,c,0 under prefix 4 pass the check above, but here give 1+1=2
			// instead of 4 and fail.
			int szInviterRoleNameReadClacLen = (TdrTypeUtil.cstrlen(szInviterRoleName) + 1);
			if((uint)szInviterRoleNameReadClacLen != szInviterRoleName_count)
			{
			    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}


		    tdr_error = srcBuf.readInt32( ref iIndex );

		    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
		    {
		        return tdr_error;
		    }

		    tdr_error = srcBuf.readUInt8( ref bGender );

		    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
		    {
		        return tdr_error;
		    }

		    tdr_error = srcBuf.readUInt8( ref bCountryID );

		    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
		    {
		        return tdr_error;
		    }

		    tdr_error = srcBuf.readInt16( ref iLevel );

		    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
		    {
		        return tdr_error;
		    }

		    tdr_error = srcBuf.readInt32( ref iCharacterType );

		    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
		    {
		        return tdr_error;
		    }

		    return tdr_error;
	    }


	    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
		    if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }

		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		    TdrError.ErrorType tdr_error= load(ref srcBuf, cutVer);

		    usedSize = srcBuf.getUsedSize();

		    return tdr_error;
	    }

	    public TdrError.ErrorType load(ref TdrReadBuf srcBuf,  uint cutVer)
	    {
	        // disableEndian is called before reading; with the fixed name field below, this makes
	        // load's expected input differ from unpack's.
	        srcBuf.disableEndian();
		    TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;

		    if (0 == cutVer || CURRVERSION < cutVer)
		    {
		        cutVer = CURRVERSION;
		    }

		    if (BASEVERSION > cutVer)
		    {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }

		    tdr_error = srcBuf.readUInt64( ref ullInviterRoleID );

		    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
		    {
		        return tdr_error;
		    }

			{
				// load reads the full 48-byte field with no length prefix, so the input must carry
				// all 48 bytes whatever the name's length.
				int szInviterRoleName_count = 48;

			    // Regrows the name array to 48 bytes if a shorter one was assigned.
			    if (szInviterRoleName_count > szInviterRoleName.GetLength(0))
			    {
			        szInviterRoleName = new byte[LENGTH_szInviterRoleName];
			    }
			
				// Unlike unpack, load does no terminator or length check after reading the name.
				tdr_error = srcBuf.readCString( ref szInviterRoleName, szInviterRoleName_count ) ;

				if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
				{
				    return tdr_error;
				}		
			}

		    // The numeric fields are read in the same order pack writes them.
		    tdr_error = srcBuf.readInt32( ref iIndex );

		    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
		    {
		        return tdr_error;
		    }

		    tdr_error = srcBuf.readUInt8( ref bGender );

		    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
		    {
		        return tdr_error;
		    }

		    tdr_error = srcBuf.readUInt8( ref bCountryID );

		    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
		    {
		        return tdr_error;
		    }

		    tdr_error = srcBuf.readInt16( ref iLevel );

		    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
		    {
		        return tdr_error;
		    }

		    tdr_error = srcBuf.readInt32( ref iCharacterType );

		    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
		    {
		        return tdr_error;
		    }

		    return tdr_error;
	    }

	    public TdrError.ErrorType visualize(ref string buffer,  int indent,  char separator)
	    {
		    TdrVisualBuf destBuf = new TdrVisualBuf();

		    TdrError.ErrorType tdr_error = visualize(ref destBuf, indent, separator);

		    buffer = destBuf.getVisualBuf();
		    
		    return tdr_error;
	    }

	    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,  int indent,  char separator)
	    {
		    TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;

		    tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullInviterRoleID]", "{0:d}", ullInviterRoleID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
		    {
		        return tdr_error;
		    }

		    // printString receives the whole array, not just the bytes before the terminator.
		    tdr_error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szInviterRoleName]", szInviterRoleName);
		    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
		    {
		        return tdr_error;
		    }

		    tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIndex]", "{0:d}", iIndex);
		    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
		    {
		        return tdr_error;
		    }

		    tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGender]", "{0:d}", bGender);
		    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
		    {
		        return tdr_error;
		    }

		    tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "{0:d}", bCountryID);
		    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
		    {
		        return tdr_error;
		    }

		    tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", iLevel);
		    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
		    {
		        return tdr_error;
		    }

		    tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCharacterType]", "{0:d}", iCharacterType);
		    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
		    {
		        return tdr_error;
		    }


		    return tdr_error;
	    }


		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
		    // Checks the array bounds and then defers to the reader overload.
		    if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }

		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		    TdrError.ErrorType tdr_error= getSizeInfo( srcBuf, ref sizeInfo ); 

		    return tdr_error;
		}
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
		{
		    // This type defines no size field, so this overload always returns the fixed error and
		    // never sets sizeInfo.
		    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO; 
		}
	}
}
