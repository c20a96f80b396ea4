/*
 * Converts a record to and from TDR byte buffers and renders it as labelled text. The record is an
 * unsigned 64-bit ID followed by one zero-terminated byte string of up to 32 bytes. pack writes
 * the string as a 4-byte byte count, its content and a zero byte, and unpack reads that form back,
 * checking the count against the terminator. load instead reads the string as a fixed 32-byte
 * slot, after calling disableEndian on the reader. The byte-array overloads check the array and
 * pass it to the buffer-based ones, and any step's error is returned immediately.
 */
namespace net
{
	public class SgzManorRobBattleInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public ulong ullOpponentLegionGID;
		/// <summary>
		/// Room for 32 bytes including the terminator, so pack accepts at most 31 content bytes.
		/// unpack and load may replace this array.
		/// </summary>
		public byte[] szOpponentLegionName; 

		/// <summary>
		/// A new instance has an all-zero name. Packing it gives 8 ID bytes, a count of 1 and one
		/// zero byte, 13 bytes in all.
		/// </summary>
		public SgzManorRobBattleInfo()
		{
			this.szOpponentLegionName = new byte[32];
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public static readonly uint LENGTH_szOpponentLegionName = 32;


		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret_val = TdrError.ErrorType.TDR_NO_ERROR;
			return ret_val;
		}

		public TdrError.ErrorType pack(
				 ref byte[] buffer
				,int size
				,ref int usedSize
				,uint cutVer
				)
		{
			// A null or empty array, or a size larger than the array, is rejected before any
			// writer is built.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret_val = pack(ref destBuf, cutVer);
			// buffer and usedSize change only on success.
			if (TdrError.ErrorType.TDR_NO_ERROR == ret_val)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret_val;
		}

		public TdrError.ErrorType pack(
				 ref TdrWriteBuf destBuf
				,uint cutVer
				)
		{
			TdrError.ErrorType ret_val = TdrError.ErrorType.TDR_NO_ERROR;
			// A cut version of 0 or above CURRVERSION is clamped to CURRVERSION, so 0 becomes 1.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			ret_val = destBuf.writeUInt64(ullOpponentLegionGID);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}

			int byteCount_szOpponentLegionName;
			// Reserves the count slot before the string and remembers its position, because the
			// count is back-filled once the string is written.
			int iPos001 = destBuf.getUsedSize();
			ret_val = destBuf.reserve(4);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}
			int iPos002 = destBuf.getUsedSize(); 
			int iRealInfoLen001_szOpponentLegionName = TdrTypeUtil.cstrlen(szOpponentLegionName);
			// A length of 32 or more leaves no room for the terminator, so it is rejected.
			if (iRealInfoLen001_szOpponentLegionName >= 32)
			{ 
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			ret_val = destBuf.writeCString(szOpponentLegionName, iRealInfoLen001_szOpponentLegionName);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{ 
				return ret_val;
			}
			ret_val = destBuf.writeUInt8(0);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}
			// The count covers the content plus the terminator, so a 5-byte name gives 6.
			byteCount_szOpponentLegionName = destBuf.getUsedSize() - iPos002;
			ret_val = destBuf.writeUInt32((uint)byteCount_szOpponentLegionName, iPos001);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}



			return ret_val;
		}

		public TdrError.ErrorType unpack(
				 ref byte[] buffer
				,int size
				,ref int usedSize
				,uint cutVer
				)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret_val = unpack(ref srcBuf, cutVer);
			// usedSize is set even when reading failed, reporting how far the reader got.
			usedSize = srcBuf.getUsedSize();
			return ret_val;
		}

		public TdrError.ErrorType unpack(
				 ref TdrReadBuf srcBuf
				,uint cutVer
				)
		{
			TdrError.ErrorType ret_val = TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			ret_val = srcBuf.readUInt64(ref this.ullOpponentLegionGID);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}

			 
			uint byteCount_szOpponentLegionName = 0;
 
			// The count read here includes the terminator.
			ret_val = srcBuf.readUInt32(ref byteCount_szOpponentLegionName);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			} 
			// A count larger than the unread bytes fails before anything is copied.
			if (byteCount_szOpponentLegionName > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			// The array is replaced only when the count exceeds its length. A count up to 32 gets
			// an exact-size array, and a larger count fails.
			if (byteCount_szOpponentLegionName > szOpponentLegionName.GetLength(0)) 
			{
				if (byteCount_szOpponentLegionName <= LENGTH_szOpponentLegionName)
				{
					szOpponentLegionName = new byte[byteCount_szOpponentLegionName];
				}
				else
				{ 
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				} 
			}
			// A count of 0 is rejected because the terminator needs one byte. This also keeps the
			// index below from wrapping around.
			if (1 > byteCount_szOpponentLegionName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			} 
			ret_val = srcBuf.readCString(ref szOpponentLegionName, (int)byteCount_szOpponentLegionName);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{ 
				return ret_val;
			}

			// The last byte read must be zero, and the first zero must be that byte. For a, 0, b,
			// 0, the result is 2 against a count of 4, which is a conflict.
			if (0 != szOpponentLegionName[byteCount_szOpponentLegionName - 1])
			{ 
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int iRealInfoLen001_szOpponentLegionName = TdrTypeUtil.cstrlen(szOpponentLegionName) + 1;
			if (byteCount_szOpponentLegionName != iRealInfoLen001_szOpponentLegionName)
			{ 
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}



			return ret_val;
		}

		public TdrError.ErrorType load(
				 ref byte[] buffer
				,int size
				,ref int usedSize
				,uint cutVer
				)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret_val = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret_val;
		}

		public TdrError.ErrorType load(
				 ref TdrReadBuf srcBuf
				,uint cutVer
				)
		{
			// Unlike unpack, this turns off endian handling on the reader and reads the string as
			// a fixed 32-byte slot with no count.
			srcBuf.disableEndian();
			TdrError.ErrorType ret_val = TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			ret_val = srcBuf.readUInt64(ref this.ullOpponentLegionGID);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}

			int count_szOpponentLegionName = 32;
 
			// The array is reallocated at full capacity only if it is shorter than 32 bytes, for
			// example after unpack shrank it.
			if (szOpponentLegionName.GetLength(0) < count_szOpponentLegionName)
			{
					szOpponentLegionName = new byte[LENGTH_szOpponentLegionName];
			} 
			ret_val = srcBuf.readCString(ref szOpponentLegionName,count_szOpponentLegionName);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{ 
				return ret_val;
			}		


			return ret_val;
		}

		public TdrError.ErrorType visualize(
				 ref string buffer
				,int indent
				,char separator
				)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret_val = visualize(ref destBuf, indent, separator);
			// The text is copied out even when printing failed.
			buffer = destBuf.getVisualBuf();
			return ret_val;
		}

		public TdrError.ErrorType visualize(
				 ref TdrVisualBuf destBuf
				,int indent
				,char separator
				)
		{

			TdrError.ErrorType ret_val = TdrError.ErrorType.TDR_NO_ERROR;
			// Fields are printed in wire order, and the first error stops output.
			ret_val = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[ullOpponentLegionGID]", "{0:d}", ullOpponentLegionGID);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}
			ret_val = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpponentLegionName]",  szOpponentLegionName);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}

			return ret_val;
		}

		public TdrError.ErrorType getSizeInfo(
				 byte[] buffer
				,int size
				,ref uint sizeInfo
				)
		{
			// Passes the data on to the overload below, which does not read it.
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret_val = getSizeInfo(srcBuf, ref sizeInfo);
			return ret_val;
		}

		public TdrError.ErrorType getSizeInfo(
				 TdrReadBuf srcBuf
				,ref uint sizeInfo
				)
		{
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
