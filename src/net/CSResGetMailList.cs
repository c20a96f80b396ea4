/*
 * Encodes and decodes a response made of a one-byte result, a signed count and up to 100
 * CSMailDetail entries, in the TDR buffer format. The byte[] overloads validate the array and wrap
 * it for the overloads that do the work. Those overloads clamp the cut version, move the two
 * scalar fields, then pass the same buffer and cutVer to each entry's own pack, unpack or load in
 * index order. pack and unpack carry only the first iMailCount entries, while load always reads
 * 100. visualize prints the scalars and then each counted entry one level deeper.
 */
using System;

namespace net
{
	public class CSResGetMailList : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public byte bResult ;
		public int iMailCount ;
		public CSMailDetail[] astMailList ;

		public  CSResGetMailList ()
		{
			// The list starts with 100 ready entries, the largest count the other methods accept.
			// While the array keeps this length, unpack never needs to allocate.
			this.astMailList =new CSMailDetail[100];
			for (int i = 0; i < this.astMailList.Length; i++){
				this.astMailList[i] = new CSMailDetail();
			}
		}

		/// <summary>
		/// Both versions are 1, so the clamp turns every cutVer, 0 or 9 alike, into 1. That value
		/// is then handed to each entry.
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
			// The count is written before it is range-checked. A rejected count therefore still
			// leaves the result byte and the count in the writer, and the byte[] overload then
			// leaves usedSize unchanged.
			iRet = destBuf.writeInt32( this.iMailCount );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			// iMailCount must lie in 0..100 and fit the array. For example, -1 gives
			// TDR_ERR_MINUS_REFER_VALUE, 101 gives TDR_ERR_REFER_SURPASS_COUNT, and 5 with a
			// 3-slot array gives TDR_ERR_VAR_ARRAY_CONFLICT. A count of 0 writes nothing after the
			// two scalars.
			if( 0 > this.iMailCount)
			{
			    return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if( 100 < this.iMailCount)
			{
			    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			if( this.astMailList.Length < this.iMailCount)
			{
			    return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Entries are packed back to back in index order, and the first failing entry stops
			// the pack. Slots at or past iMailCount are not written.
			for (int i=0; i < this.iMailCount; ++i)
			{
				iRet = this.astMailList[i].pack( ref destBuf, cutVer);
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
			iRet = srcBuf.readInt32( ref this.iMailCount);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			if( 0 > this.iMailCount)
			{
			    return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if( 100 < this.iMailCount)
			{
			    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// A short array is replaced by exactly iMailCount fresh entries; a long enough one is
			// reused in place. Slots past the new count keep whatever was in them before, e.g.
			// entries 3 to 99 from an earlier unpack of 100 after unpacking a count of 3.
			if( this.astMailList.Length < this.iMailCount)
			{
				this.astMailList = new CSMailDetail[this.iMailCount];
				for (int i = 0; i < this.iMailCount; i++){
				    this.astMailList[i] = new CSMailDetail();
				}
			}
			// Every entry reads from the same reader, starting where the previous one stopped.
			for (int i=0; i < this.iMailCount; ++i)
			{
				iRet = this.astMailList[i].unpack( ref srcBuf, cutVer);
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
			// disableEndian is applied to the reader before any version check, and the nested
			// entry loads receive that same reader.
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
			// Unlike unpack, load does not range-check iMailCount, and the count does not limit
			// the loop below. All 100 slots are loaded, so a count of 2 still consumes 100
			// entries.
			iRet = srcBuf.readInt32( ref this.iMailCount);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			// An array shorter than 100 is replaced with 100 new entries, so the loop below can
			// index every slot up to 99.
			if( this.astMailList.Length < 100)
			{
				this.astMailList = new CSMailDetail[100];
				for (int i = 0; i < 100; i++){
				    this.astMailList[i] = new CSMailDetail();
				}
			}
			for (int i=0; i < 100; ++i)
			{
				iRet = this.astMailList[i].load( ref srcBuf, cutVer);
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
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "iMailCount" +"]", "{0:d}", this.iMailCount);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The 0..100 check runs after both scalars are printed, so an out-of-range count
			// returns an error with those two lines already in the buffer.
			if( 0 > this.iMailCount)
			{
			    return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if( 100 < this.iMailCount)
			{
			    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for(int i=0; i<this.iMailCount; i++)
			{
				if(null == this.astMailList[i])
				{
					continue;
				}

				// Each non-null counted entry gets an [astMailList] heading with its index,
				// followed by its own fields.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "astMailList"+"]", i, true);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

				// A negative indent is passed to the entries unchanged, so -1 stays -1. Otherwise
				// entries go one level deeper, so 2 becomes 3.
				if(0 > indent)
				{
					iRet = this.astMailList[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = this.astMailList[i].visualize(ref destBuf, indent+1, separator);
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
			// Checks only the array length. The overload it calls returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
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
