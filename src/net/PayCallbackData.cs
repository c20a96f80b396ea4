/*
 * Serializes a fixed set of payment-callback fields to and from TDR buffers and renders them as
 * text. Each byte[] entry point checks the buffer, wraps it in a TdrWriteBuf or TdrReadBuf, and
 * delegates to the matching buffer overload. That overload resolves cutVer, then handles the
 * fields in one fixed order and returns at the first non-success code. pack and unpack carry only
 * the first iUserBuffLen bytes of szUserBuff, while load reads a fixed layout in which all 10240
 * array bytes are present. visualize prints the same fields, and getSizeInfo reports that no size
 * field is defined.
 */
namespace net
{
	public class PayCallbackData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// The array starts at 10240 bytes, the same bound that pack, unpack and visualize enforce
		/// on iUserBuffLen, so a default instance can hold any accepted length without
		/// reallocation.
		/// </summary>
		public PayCallbackData()
		{
			szUserBuff = new byte[10240];
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Performs no initialization and always reports success; field values are left as they
		/// are.
		/// </summary>
		public TdrError.ErrorType construct()
		{
		    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		    return ret;
		}

		/// <summary>
		/// Rejects a null or empty buffer, or a size larger than the array. On success the buffer
		/// reference is replaced by the write buffer's start and usedSize gets the byte count; on
		/// failure usedSize is left untouched.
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
		    // A cutVer of 0, or one above CURRVERSION, is treated as CURRVERSION. With both
		    // constants at 1, cutVer 0, 1 and 7 all resolve to 1, so the BASEVERSION check below
		    // does not fail with these values.
		    if ( cutVer_ == 0 || CURRVERSION < cutVer_ )

		    {
		        cutVer_ = CURRVERSION;
		    }
		    if ( BASEVERSION > cutVer_ )
		    {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }
		
			
			// Fields are written in the same order that unpack and load read them, so reordering
			// any write here breaks both readers.
			ret = destBuf.writeUInt64( ullRoleID );
			if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			
			
			ret = destBuf.writeInt32( iFlowReason );
			if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			
			
			ret = destBuf.writeInt32( iSubReason );
			if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			
			
			ret = destBuf.writeInt64( llAmount );
			if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			
			
			ret = destBuf.writeInt64( llSubBindGoldCnt );
			if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			
			
			ret = destBuf.writeUInt8( bIsReplaceBindGold );
			if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			
			
			ret = destBuf.writeUInt8( bIsRetry );
			if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			
			
			// The length goes out as a 4-byte value, then exactly that many bytes of szUserBuff
			// follow, and bytes beyond it are not written. For example, iUserBuffLen 3 with
			// szUserBuff starting 5, 6, 7 adds 4 + 3 bytes after the two flag bytes.
			ret = destBuf.writeInt32( iUserBuffLen );
			if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			if ( 0 > iUserBuffLen )
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if ( 10240 < iUserBuffLen )
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
		    // Covers the case where szUserBuff was replaced with an array shorter than the
		    // declared length, which the loop below would otherwise index past.
		    if ( szUserBuff.Length < iUserBuffLen )
		    {
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}

			for ( int i = 0; i < iUserBuffLen; i++ )
			{
				ret = destBuf.writeUInt8( szUserBuff[i] );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			
		    return ret;
		}
		
		/// <summary>
		/// Unlike the pack wrapper, this assigns usedSize from the read buffer whether or not
		/// unpacking succeeded.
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
		

		    ret = srcBuf.readUInt64( ref ullRoleID );
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
		        return ret;
		    }
		    

		    ret = srcBuf.readInt32( ref iFlowReason );
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
		        return ret;
		    }
		    

		    ret = srcBuf.readInt32( ref iSubReason );
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
		        return ret;
		    }
		    

		    ret = srcBuf.readInt64( ref llAmount );
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
		        return ret;
		    }
		    

		    ret = srcBuf.readInt64( ref llSubBindGoldCnt );
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
		        return ret;
		    }
		    

		    ret = srcBuf.readUInt8( ref bIsReplaceBindGold );
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
		        return ret;
		    }
		    

		    ret = srcBuf.readUInt8( ref bIsRetry );
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
		        return ret;
		    }
		    

		    // The length is validated against 0..10240 before any array byte is read, so a corrupt
		    // length cannot drive an oversized allocation or read.
		    ret = srcBuf.readInt32( ref iUserBuffLen );
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
		        return ret;
		    }
		            
		    if ( 0 > iUserBuffLen )
		    {
		        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		    }
		    if ( 10240 < iUserBuffLen )
		    {
		        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		    }
		    
		    // The array only grows, never shrinks: with the default 10240-byte array and a length
		    // of 3, the existing array is reused and only its first 3 bytes are read into.
		    if ( iUserBuffLen > szUserBuff.GetLength(0) )
		    {
				szUserBuff = new byte[iUserBuffLen];
			}

			for ( int i = 0; i < iUserBuffLen; i++ )
			{
				ret = srcBuf.readUInt8( ref szUserBuff[i] );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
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
		/// Reads the fixed layout: 8+4+4+8+8+1+1+4 bytes of scalars, then all 10240 array bytes,
		/// 10278 bytes in total whatever iUserBuffLen holds. disableEndian is called on the buffer
		/// before the first read.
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
		

		    ret = srcBuf.readUInt64( ref ullRoleID );
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
		        return ret;
		    }
		    

		    ret = srcBuf.readInt32( ref iFlowReason );
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
		        return ret;
		    }
		    

		    ret = srcBuf.readInt32( ref iSubReason );
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
		        return ret;
		    }
		    

		    ret = srcBuf.readInt64( ref llAmount );
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
		        return ret;
		    }
		    

		    ret = srcBuf.readInt64( ref llSubBindGoldCnt );
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
		        return ret;
		    }
		    

		    ret = srcBuf.readUInt8( ref bIsReplaceBindGold );
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
		        return ret;
		    }
		    

		    ret = srcBuf.readUInt8( ref bIsRetry );
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
		        return ret;
		    }
		    

		    ret = srcBuf.readInt32( ref iUserBuffLen );
		    if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
		    {
		        return ret;
		    }
		    
			// iUserBuffLen is not consulted here; the array is brought up to 10240 bytes and
			// filled completely, so input shorter than 10278 bytes stops at the first failing byte
			// read with szUserBuff partly overwritten.
			if( szUserBuff.Length < 10240)
			{
				szUserBuff = new byte[10240];
			}
			for ( int i = 0; i < 10240; i++ )
			{
				ret = srcBuf.readUInt8( ref szUserBuff[i] );
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			
		    return ret;
		}

		/// <summary>
		/// Builds the text in a fresh TdrVisualBuf and hands back whatever was produced, even if an
		/// error cut it short.
		/// </summary>
		public TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
		{
		    TdrVisualBuf destBuf = new TdrVisualBuf();
		    TdrError.ErrorType ret = visualize( ref destBuf, indent, separator );
		    buffer = destBuf.getVisualBuf();
		    return ret;
		}

		/// <summary>
		/// Prints each field with the given indent and separator, stopping at the first failing
		/// print. bIsRetry is formatted as two hex digits with a 0x prefix, while the other scalars
		/// use decimal.
		/// </summary>
		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
		{
		    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[ullRoleID]", "{0:d}",ullRoleID);
			if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iFlowReason]", "{0:d}",iFlowReason);
			if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iSubReason]", "{0:d}",iSubReason);
			if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[llAmount]", "{0:d}",llAmount);
			if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[llSubBindGoldCnt]", "{0:d}",llSubBindGoldCnt);
			if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bIsReplaceBindGold]", "{0:d}",bIsReplaceBindGold);
			if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bIsRetry]", "0x{0:x2}",bIsRetry);
			if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iUserBuffLen]", "{0:d}",iUserBuffLen);
			if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// The same 0..10240 bound as pack applies, so an out-of-range length ends the output
			// right after the iUserBuffLen line.
			if ( 0 > iUserBuffLen )
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if ( 10240 < iUserBuffLen )
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			ret = TdrBufUtil.printArray( ref destBuf, indent, separator, "[szUserBuff]",iUserBuffLen);
			if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			// Each used byte is printed in decimal, followed by a space. One separator
			// follows the whole array.
			for ( int i = 0; i < iUserBuffLen; i++ )
			{
				ret = destBuf.sprintf("{0:d} ",szUserBuff[i]);
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}

			ret = destBuf.sprintf("{0}",separator);
			if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

		    return ret;
		}

		/// <summary>
		/// Only checks for an empty array or an oversized size before delegating.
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



		
		public ulong ullRoleID;
		
		public int iFlowReason;
		
		public int iSubReason;
		
		public long llAmount;
		
		public long llSubBindGoldCnt;
		
		public byte bIsReplaceBindGold;
		
		public byte bIsRetry;
		
		/// <summary>
		/// Number of leading szUserBuff bytes that pack and unpack carry; it must stay within
		/// 0..10240.
		/// </summary>
		public int iUserBuffLen;
		
		/// <summary>
		/// Allocated at 10240 bytes; unpack may enlarge it but never shrinks it.
		/// </summary>
		public byte[] szUserBuff;

					}
}
