/*
 * Serialises a response holding a one-byte result, a signed count and up to 100 CSMailDetail
 * entries, using TDR reader and writer buffers. Each byte[] overload checks the array and
 * delegates to a buffer overload. That overload clamps cutVer, handles bResult and iNewMailCount,
 * and then runs the entries' own pack, unpack or load on the same buffer. In network order only
 * the first iNewMailCount entries travel, whereas load always consumes all 100 slots. visualize
 * prints the scalars, then each counted entry under an indexed heading.
 */
using System;

namespace net
{
	public class CSResGetNewMail : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public byte bResult ;
		public int iNewMailCount ;
		public CSMailDetail[] astNewMailList ;

		public  CSResGetNewMail ()
		{
			// One hundred entries are created up front, matching the upper bound on iNewMailCount,
			// so any valid count fits without a reallocation.
			this.astNewMailList =new CSMailDetail[100];
			for (int i = 0; i < this.astNewMailList.Length; i++){
				this.astNewMailList[i] = new CSMailDetail();
			}
		}

		/// <summary>
		/// At 1 and 1, these constants make the clamp map every cutVer to 1, for example 0 to 1 and
		/// 4 to 1. That result is also what each entry receives.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// 网络序pack
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;									
			}
			TdrWriteBuf hostWrite = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref hostWrite, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet )
			{
				// Only a successful pack hands back the buffer and the number of bytes used.
				buffer = hostWrite.getBeginPtr();
				usedSize = hostWrite.getUsedSize();
			}
			
			return iRet;
		}

		/// <summary>
		/// 网络序按字节序pack
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( (0 == cutVer) || (CURRVERSION < cutVer) )
			{
				cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;								
			}
			iRet = destBuf.writeUInt8( this.bResult );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			// The count goes into the writer before the range checks below, so a rejected count
			// still leaves five bytes (the result byte plus the four-byte count) written.
			iRet = destBuf.writeInt32( this.iNewMailCount );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			// Three conditions guard the entries. For example, a count of -2 returns
			// TDR_ERR_MINUS_REFER_VALUE, 150 returns TDR_ERR_REFER_SURPASS_COUNT, and 10 against a
			// 4-slot array returns TDR_ERR_VAR_ARRAY_CONFLICT.
			if( 0 > this.iNewMailCount)
			{
			    return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if( 100 < this.iNewMailCount)
			{
			    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			if( this.astNewMailList.Length < this.iNewMailCount)
			{
			    return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Exactly iNewMailCount entries follow the scalars in index order. The first entry
			// that fails ends the pack with its error.
			for (int i=0; i < this.iNewMailCount; ++i)
			{
				iRet = this.astNewMailList[i].pack( ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;
		}

		/// <summary>
		/// 网络序unpack
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;									
			}
			TdrReadBuf hostRead = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref hostRead, cutVer);

			// Set on success and on failure alike, so the caller sees what the reader reports as
			// used.
			usedSize = hostRead.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// 网络序按字节序unpack
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( (0 == cutVer) || (CURRVERSION < cutVer) )
			{
				cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;								
			}

			iRet = srcBuf.readUInt8( ref this.bResult);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			iRet = srcBuf.readInt32( ref this.iNewMailCount);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			if( 0 > this.iNewMailCount)
			{
			    return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if( 100 < this.iNewMailCount)
			{
			    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// The array is reallocated only when it is too short, and then to exactly
			// iNewMailCount entries. Otherwise existing entries are overwritten in place, and
			// slots past the count keep their earlier contents.
			if( this.astNewMailList.Length < this.iNewMailCount)
			{
				this.astNewMailList = new CSMailDetail[this.iNewMailCount];
				for (int i = 0; i < this.iNewMailCount; i++){
				    this.astNewMailList[i] = new CSMailDetail();
				}
			}
			// All entries share one reader, each continuing from where the previous one stopped.
			for (int i=0; i < this.iNewMailCount; ++i)
			{
				iRet = this.astNewMailList[i].unpack( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;
		}
			
		/// <summary>
		/// 主机序Load
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;									
			}
			TdrReadBuf hostRead = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref hostRead, cutVer);

			usedSize = hostRead.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// 主机序按字节序unpack
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// The reader is switched by disableEndian before anything else, and that same reader
			// is passed down to every entry's load.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( (0 == cutVer) || (CURRVERSION < cutVer) )
			{
				cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;								
			}

			iRet = srcBuf.readUInt8( ref this.bResult);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			// The count read here is neither range-checked nor used as the loop bound. load always
			// reads 100 entries, so a count of 0 still consumes 100 slots.
			iRet = srcBuf.readInt32( ref this.iNewMailCount);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			// Guarantees at least 100 slots before the loop indexes 0 to 99; a longer array is
			// kept.
			if( this.astNewMailList.Length < 100)
			{
				this.astNewMailList = new CSMailDetail[100];
				for (int i = 0; i < 100; i++){
				    this.astNewMailList[i] = new CSMailDetail();
				}
			}
			for (int i=0; i < 100; ++i)
			{
				iRet = this.astNewMailList[i].load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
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
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "bResult" +"]", "{0:d}", this.bResult);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "iNewMailCount" +"]", "{0:d}", this.iNewMailCount);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// This range check comes after bResult and iNewMailCount are printed, so an invalid
			// count returns an error while those two lines stay in the buffer.
			if( 0 > this.iNewMailCount)
			{
			    return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if( 100 < this.iNewMailCount)
			{
			    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for(int i=0; i<this.iNewMailCount; i++)
			{
				// A null slot among the counted entries is skipped without its heading.
				if(null == this.astNewMailList[i])
				{
					continue;
				}

				// Writes an [astNewMailList] heading carrying index i before the entry's own
				// fields.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "astNewMailList"+"]", i, true);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

				// A negative indent passes through to the entries as it is, e.g. -1 stays -1.
				// Otherwise it is increased by one, so 0 becomes 1.
				if(0 > indent)
				{
					iRet = this.astNewMailList[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = this.astNewMailList[i].visualize(ref destBuf, indent+1, separator);
				}
				
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
		{
			// Only the array length is validated. The overload it calls always answers
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo.
			if( (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;									
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return (TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO);
		}
	}
} // End Namespace
