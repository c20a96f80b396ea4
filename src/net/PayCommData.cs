/*
 * Serializes an account record of four zero-terminated byte strings plus two scalars, in two
 * layouts. pack and unpack use a compact form in which each string is preceded by a 4-byte size
 * covering its text and terminator. load reads a fixed form in which every string fills its full
 * declared length with no prefix. The byte[] wrappers validate the buffer and delegate to the
 * buffer overloads, which resolve cutVer first and stop at the first non-success code. visualize
 * prints the fields as text, and getSizeInfo reports that no size field is defined.
 */
namespace net
{
	public class PayCommData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Array sizes match the LENGTH_ constants, which are also the largest sizes unpack accepts
		/// and the exact sizes load reads.
		/// </summary>
		public PayCommData()
		{
			szOpenID = new byte[128];
			szOpenKey = new byte[1024];
			szPf = new byte[256];
			szZoneID = new byte[10];
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		/// <summary>
		/// Capacity of each string buffer including its terminator, so pack accepts at most one
		/// byte less of text, for example 127 bytes for szOpenID.
		/// </summary>
		public static readonly uint LENGTH_szOpenID = 128;
		public static readonly uint LENGTH_szOpenKey = 1024;
		public static readonly uint LENGTH_szPf = 256;
		public static readonly uint LENGTH_szZoneID = 10;
		public TdrError.ErrorType construct()
		{
		    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		    return ret;
		}

		/// <summary>
		/// Rejects a null or empty buffer or a size larger than the array; buffer and usedSize are
		/// updated only when packing succeeds.
		/// </summary>
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer  )
		{
		    if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		    {
		        return TdrError.ErrorType. TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		    TdrError.ErrorType ret = pack( ref destBuf, cutVer );
		    if (  ret == TdrError.ErrorType.TDR_NO_ERROR )
		    {
		        buffer = destBuf.getBeginPtr();
		        usedSize = destBuf.getUsedSize();
		    }
		    return ret;
		}

		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer  )
		{
				
		    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		    uint cutVer_ = cutVer;
		    // cutVer 0 or above CURRVERSION resolves to CURRVERSION, so with both constants at 1
		    // every value resolves to 1.
		    if ( cutVer_ == 0 || CURRVERSION < cutVer_ )

		    {
		        cutVer_ = CURRVERSION;
		    }
		    if ( BASEVERSION > cutVer_ )
		    {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }
		
		    // The size is not known until the string is written, so four bytes are reserved here,
		    // their position remembered, and the real value written back into that slot once the
		    // string is done.
		    int refPos_stSizeInfo_szOpenID = destBuf.getUsedSize();
		    ret = destBuf.reserve(TdrSize.sizeof_uint32 );
		    
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
				return ret;
		    }

			int oldUsedSize = destBuf.getUsedSize();
			// A text length of 128 or more leaves no room for the terminator within the declared
			// capacity and is rejected. For a 3-byte text, three bytes plus a 0 are written,
			// sizeOfPart is 4, and 4 is stored in the reserved slot.
			int len = TdrTypeUtil.cstrlen( szOpenID );
			if ( len >= 128 )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString( szOpenID, len );
			if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
		        return ret;
		    }
		    // The terminator is written explicitly, so each packed string is its text plus one
		    // zero byte and the stored size counts both.
		    ret = destBuf.writeUInt8( (byte) ( 0 ) );
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
				return ret;
		    }
		    
		    int sizeOfPart = destBuf.getUsedSize() - oldUsedSize;
			    
		    ret = destBuf.writeUInt32( (uint)sizeOfPart, refPos_stSizeInfo_szOpenID);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
				return ret;
		    }
		
		    int refPos_stSizeInfo_szOpenKey = destBuf.getUsedSize();
		    ret = destBuf.reserve(TdrSize.sizeof_uint32 );
		    
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
				return ret;
		    }

			oldUsedSize = destBuf.getUsedSize();
			len = TdrTypeUtil.cstrlen( szOpenKey );
			if ( len >= 1024 )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString( szOpenKey, len );
			if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
		        return ret;
		    }
		    ret = destBuf.writeUInt8( (byte) ( 0 ) );
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
				return ret;
		    }
		    
		    sizeOfPart = destBuf.getUsedSize() - oldUsedSize;
			    
		    ret = destBuf.writeUInt32( (uint)sizeOfPart, refPos_stSizeInfo_szOpenKey);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
				return ret;
		    }
		
			
			// The two scalars sit between the second and third strings with no prefix; unpack and
			// load read them at the same point, so the order here must match theirs.
			ret = destBuf.writeInt32( iAccountAuthType );
			if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			
			
			ret = destBuf.writeUInt8( chPlat );
			if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			
		    // szPf repeats the reserve, write and back-fill steps above with a limit of 256,
		    // allowing at most 255 bytes of text.
		    int refPos_stSizeInfo_szPf = destBuf.getUsedSize();
		    ret = destBuf.reserve(TdrSize.sizeof_uint32 );
		    
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
				return ret;
		    }

			oldUsedSize = destBuf.getUsedSize();
			len = TdrTypeUtil.cstrlen( szPf );
			if ( len >= 256 )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString( szPf, len );
			if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
		        return ret;
		    }
		    ret = destBuf.writeUInt8( (byte) ( 0 ) );
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
				return ret;
		    }
		    
		    sizeOfPart = destBuf.getUsedSize() - oldUsedSize;
			    
		    ret = destBuf.writeUInt32( (uint)sizeOfPart, refPos_stSizeInfo_szPf);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
				return ret;
		    }
		
		    // Same steps for szZoneID; its limit of 10 allows at most 9 bytes of text.
		    int refPos_stSizeInfo_szZoneID = destBuf.getUsedSize();
		    ret = destBuf.reserve(TdrSize.sizeof_uint32 );
		    
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
				return ret;
		    }

			oldUsedSize = destBuf.getUsedSize();
			len = TdrTypeUtil.cstrlen( szZoneID );
			if ( len >= 10 )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString( szZoneID, len );
			if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
		        return ret;
		    }
		    ret = destBuf.writeUInt8( (byte) ( 0 ) );
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
				return ret;
		    }
		    
		    sizeOfPart = destBuf.getUsedSize() - oldUsedSize;
			    
		    ret = destBuf.writeUInt32( (uint)sizeOfPart, refPos_stSizeInfo_szZoneID);
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
				return ret;
		    }
		
		    return ret;
		}
		
		/// <summary>
		/// usedSize is assigned from the read buffer whether or not unpacking succeeds.
		/// </summary>
		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer  )
		{
		    if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		    {
		        return TdrError.ErrorType. TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		    TdrError.ErrorType ret = unpack( ref srcBuf, cutVer );
		    usedSize = srcBuf.getUsedSize();
		    return ret;
		}
		

		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer  )
		{
				
		    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		    uint cutVer_ = cutVer;
		    if ( cutVer_ == 0 || CURRVERSION < cutVer_ )

		    {
		        cutVer_ = CURRVERSION;
		    }
		    if ( BASEVERSION > cutVer_ )
		    {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }
		
		    // Each string is read in the same steps: read its 4-byte size, check it against the
		    // bytes remaining, grow the array if the size exceeds it but not the LENGTH_ limit,
		    // and reject a size too small for the terminator. It then reads exactly that many
		    // bytes and requires the last one to be zero.
		    uint stSizeInfo_szOpenID = 0;
		    ret = srcBuf.readUInt32( ref stSizeInfo_szOpenID );
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
		        return ret;
		    }
		            
		    // Checked before any allocation, so a size larger than the data left fails without
		    // touching szOpenID.
		    if ( stSizeInfo_szOpenID > srcBuf.getLeftSize() )
		    {
		        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		    }

		    // The array is replaced only when it is shorter than the size: a size of 200 against
		    // the 128-byte default fails as too big, while a size of 5 reuses the existing array.
		    if ( stSizeInfo_szOpenID > szOpenID.GetLength(0) )
		    {
		    	if ( stSizeInfo_szOpenID <= LENGTH_szOpenID )
		    	{
					szOpenID = new byte[stSizeInfo_szOpenID];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
		    }
		    
			if ( TdrSize.sizeof_byte > stSizeInfo_szOpenID )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
		    ret = srcBuf.readCString( ref szOpenID, (int)stSizeInfo_szOpenID );
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
		        return ret;
		    }

		    
		    // Indexing by size minus one stays within the array because the size is at least one
		    // byte and no larger than the array at this point.
		    if ( szOpenID[stSizeInfo_szOpenID-1] != 0 )
		    {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    }
		    
		    // The first zero must be the terminator itself. With size 4 and bytes 'a', 0, 'c', 0,
		    // the previous check passes but the text length is 1, so 1 + 1 differs from 4 and the
		    // string is rejected.
		    int theStrLen = TdrTypeUtil.cstrlen( szOpenID ) + 1;
		    if ( stSizeInfo_szOpenID != theStrLen )
		    {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    }
		
		    // szOpenKey follows the same size-checked steps with a limit of LENGTH_szOpenKey.
		    uint stSizeInfo_szOpenKey = 0;
		    ret = srcBuf.readUInt32( ref stSizeInfo_szOpenKey );
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
		        return ret;
		    }
		            
		    if ( stSizeInfo_szOpenKey > srcBuf.getLeftSize() )
		    {
		        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		    }

		    if ( stSizeInfo_szOpenKey > szOpenKey.GetLength(0) )
		    {
		    	if ( stSizeInfo_szOpenKey <= LENGTH_szOpenKey )
		    	{
					szOpenKey = new byte[stSizeInfo_szOpenKey];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
		    }
		    
			if ( TdrSize.sizeof_byte > stSizeInfo_szOpenKey )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
		    ret = srcBuf.readCString( ref szOpenKey, (int)stSizeInfo_szOpenKey );
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
		        return ret;
		    }

		    
		    if ( szOpenKey[stSizeInfo_szOpenKey-1] != 0 )
		    {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    }
		    
		    theStrLen = TdrTypeUtil.cstrlen( szOpenKey ) + 1;
		    if ( stSizeInfo_szOpenKey != theStrLen )
		    {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    }
		
		    // Read between the second and third strings, matching the order in which pack writes
		    // them.
		    ret = srcBuf.readInt32( ref iAccountAuthType );
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
		        return ret;
		    }
		    

		    ret = srcBuf.readUInt8( ref chPlat );
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
		        return ret;
		    }
		    
		    // szPf and then szZoneID repeat the same size-checked read with their own LENGTH_
		    // limits.
		    uint stSizeInfo_szPf = 0;
		    ret = srcBuf.readUInt32( ref stSizeInfo_szPf );
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
		        return ret;
		    }
		            
		    if ( stSizeInfo_szPf > srcBuf.getLeftSize() )
		    {
		        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		    }

		    if ( stSizeInfo_szPf > szPf.GetLength(0) )
		    {
		    	if ( stSizeInfo_szPf <= LENGTH_szPf )
		    	{
					szPf = new byte[stSizeInfo_szPf];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
		    }
		    
			if ( TdrSize.sizeof_byte > stSizeInfo_szPf )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
		    ret = srcBuf.readCString( ref szPf, (int)stSizeInfo_szPf );
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
		        return ret;
		    }

		    
		    if ( szPf[stSizeInfo_szPf-1] != 0 )
		    {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    }
		    
		    theStrLen = TdrTypeUtil.cstrlen( szPf ) + 1;
		    if ( stSizeInfo_szPf != theStrLen )
		    {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    }
		
		    uint stSizeInfo_szZoneID = 0;
		    ret = srcBuf.readUInt32( ref stSizeInfo_szZoneID );
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
		        return ret;
		    }
		            
		    if ( stSizeInfo_szZoneID > srcBuf.getLeftSize() )
		    {
		        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		    }

		    if ( stSizeInfo_szZoneID > szZoneID.GetLength(0) )
		    {
		    	if ( stSizeInfo_szZoneID <= LENGTH_szZoneID )
		    	{
					szZoneID = new byte[stSizeInfo_szZoneID];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
		    }
		    
			if ( TdrSize.sizeof_byte > stSizeInfo_szZoneID )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
		    ret = srcBuf.readCString( ref szZoneID, (int)stSizeInfo_szZoneID );
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
		        return ret;
		    }

		    
		    if ( szZoneID[stSizeInfo_szZoneID-1] != 0 )
		    {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    }
		    
		    theStrLen = TdrTypeUtil.cstrlen( szZoneID ) + 1;
		    if ( stSizeInfo_szZoneID != theStrLen )
		    {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    }
		
		    return ret;
		}

		/// <summary>
		/// Same wrapper shape as unpack, delegating to the fixed-layout load.
		/// </summary>
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer  )
		{
		    if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		    {
		        return TdrError.ErrorType. TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		    TdrError.ErrorType ret = load( ref srcBuf, cutVer );
		    usedSize = srcBuf.getUsedSize();
		    return ret;
		}

		/// <summary>
		/// Reads the fixed layout with no size prefixes: 128 + 1024 bytes of strings, 4 + 1 bytes
		/// of scalars, then 256 + 10 bytes of strings, 1423 bytes in total. disableEndian is called
		/// on the buffer before the first read.
		/// </summary>
		public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer  )
		{
			srcBuf.disableEndian();
				
		    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		    uint cutVer_ = cutVer;
		    if ( cutVer_ == 0 || CURRVERSION < cutVer_ )

		    {
		        cutVer_ = CURRVERSION;
		    }
		    if ( BASEVERSION > cutVer_ )
		    {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }
		
		    // Each string slot is read at its full declared length; the array is first enlarged to
		    // that length if it is shorter, so all LENGTH_szOpenID bytes fit.
		    int strLen = (int)LENGTH_szOpenID;
		    if ( szOpenID.GetLength(0) < strLen )
		    {
			    szOpenID = new byte[LENGTH_szOpenID];
		    }
		    ret = srcBuf.readCString( ref szOpenID, (int)strLen );
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
		        return ret;
		    }

		    strLen = (int)LENGTH_szOpenKey;
		    if ( szOpenKey.GetLength(0) < strLen )
		    {
			    szOpenKey = new byte[LENGTH_szOpenKey];
		    }
		    ret = srcBuf.readCString( ref szOpenKey, (int)strLen );
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
		        return ret;
		    }

		    ret = srcBuf.readInt32( ref iAccountAuthType );
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
		        return ret;
		    }
		    

		    ret = srcBuf.readUInt8( ref chPlat );
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
		        return ret;
		    }
		    

		    strLen = (int)LENGTH_szPf;
		    if ( szPf.GetLength(0) < strLen )
		    {
			    szPf = new byte[LENGTH_szPf];
		    }
		    ret = srcBuf.readCString( ref szPf, (int)strLen );
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
		        return ret;
		    }

		    strLen = (int)LENGTH_szZoneID;
		    if ( szZoneID.GetLength(0) < strLen )
		    {
			    szZoneID = new byte[LENGTH_szZoneID];
		    }
		    ret = srcBuf.readCString( ref szZoneID, (int)strLen );
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
		        return ret;
		    }

		    return ret;
		}

		/// <summary>
		/// Returns whatever text was produced, even if an error stopped it early.
		/// </summary>
		public TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
		{
		    TdrVisualBuf destBuf = new TdrVisualBuf();
		    TdrError.ErrorType ret = visualize( ref destBuf, indent, separator );
		    buffer = destBuf.getVisualBuf();
		    return ret;
		}

		/// <summary>
		/// Prints in field order, strings through printString and scalars in decimal, stopping at
		/// the first failing print.
		/// </summary>
		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
		{
		    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			ret = TdrBufUtil.printString( ref destBuf, indent, separator, "[szOpenID]",szOpenID);
			if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = TdrBufUtil.printString( ref destBuf, indent, separator, "[szOpenKey]",szOpenKey);
			if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iAccountAuthType]", "{0:d}",iAccountAuthType);
			if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[chPlat]", "{0:d}",chPlat);
			if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = TdrBufUtil.printString( ref destBuf, indent, separator, "[szPf]",szPf);
			if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = TdrBufUtil.printString( ref destBuf, indent, separator, "[szZoneID]",szZoneID);
			if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

		    return ret;
		}

		/// <summary>
		/// Checks only for an empty array or an oversized size before delegating.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( byte[] buffer, int size,  ref uint sizeInfo  )
		{
		    if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		    {
		        return TdrError.ErrorType. TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		    TdrError.ErrorType ret = getSizeInfo( srcBuf, ref sizeInfo );
		    return ret;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo  )
		{
				
		    TdrError.ErrorType ret = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		
		    return ret;
		}



		
		/// <summary>
		/// Zero-terminated text; pack accepts at most 127 bytes before the terminator.
		/// </summary>
		public byte[] szOpenID;
		
		/// <summary>
		/// Zero-terminated text; pack accepts at most 1023 bytes before the terminator.
		/// </summary>
		public byte[] szOpenKey;
		
		public int iAccountAuthType;
		
		public byte chPlat;
		
		public byte[] szPf;
		
		public byte[] szZoneID;

					}
}
