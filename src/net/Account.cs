/*
 * Holds a signed platform byte and a zero-terminated byte string of up to 127 characters, and
 * moves them between the object and a byte buffer. pack and unpack write or read a 4-byte length
 * prefix ahead of the string bytes. load instead reads a fixed 128-byte string slot with no
 * prefix, and visualize prints both fields as text. Each byte[] entry point checks the array,
 * wraps it in a TdrWriteBuf or TdrReadBuf and forwards to the buffer overload. That overload
 * clamps cutVer, then handles chPlat before szOpenID, and returns the first error at once, so any
 * fields already read stay overwritten.
 */
namespace net
{
	public class Account : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Both versions are 1, so the clamp in pack, unpack and load turns any cutVer into 1; for
		/// example, 0 or 5 both become 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Capacity of szOpenID including its terminator: pack accepts at most 127 characters, and
		/// unpack accepts a length field of at most this many bytes.
		/// </summary>
		public static readonly uint LENGTH_szOpenID = 128;
		
		#region Defines
		public sbyte chPlat;
		/// <summary>
		/// The text ends at the first zero byte, and bytes after it are never packed.
		/// </summary>
		public byte[] szOpenID;
		#endregion

		#region Builder/Finalizer
		public Account()
		{
			this.szOpenID = new byte[128];
		}
		
		#endregion

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		/// <summary>
		/// The array must be non-null and non-empty, and size must not exceed its length. buffer
		/// and usedSize change only when packing succeeds; on any error they keep the caller's
		/// values.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((null == buffer) || (0 == buffer.GetLength(0))) || (size > buffer.GetLength(0)))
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
			
			
			// Maps 0, meaning no version given, and any version newer than this type knows, to the
			// current version.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = destBuf.writeInt8(this.chPlat);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// Remembers where the 4-byte length slot begins so it can be filled in after the
			// string is written, once its length is known.
			int iUsedSizeSzOpenID = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			int iBeginPosSzOpenID = destBuf.getUsedSize();
			// For example, "abc" gives 3. A count of 128 or more leaves no room for the terminator
			// within the 128-byte capacity, so packing stops.
			int iActualCount = TdrTypeUtil.cstrlen(this.szOpenID);
			if (128 <= iActualCount)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			iRet = destBuf.writeCString(this.szOpenID, iActualCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			// The terminator is written explicitly because writeCString is given only the
			// character count.
			iRet = destBuf.writeUInt8((byte)0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// The count covers the string plus its terminator; "abc" gives 4, so the whole record
			// is 1 + 4 + 4 = 9 bytes.
			int iUsedSzOpenID = destBuf.getUsedSize()-iBeginPosSzOpenID;
			
			// Passes the offset saved before reserve, so the length lands in the reserved slot
			// rather than at the end.
			iRet = destBuf.writeUInt32((uint)iUsedSzOpenID, iUsedSizeSzOpenID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((null == buffer) || (0 == buffer.GetLength(0))) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			
			// usedSize is reported even when unpack failed, showing how far reading got.
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readInt8(ref this.chPlat);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			uint iUsedSzOpenID = 0;
			iRet = srcBuf.readUInt32(ref iUsedSzOpenID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The declared length must fit in the unread bytes. If it exceeds the current array,
			// it may not exceed 128, and the array is then replaced by one of exactly that length.
			if (iUsedSzOpenID > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if (iUsedSzOpenID > this.szOpenID.GetLength(0))
			{
				if ((int)iUsedSzOpenID <= (int)(LENGTH_szOpenID))
				{
					this.szOpenID = new byte[(int)iUsedSzOpenID];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}
			// A length of 0 is rejected because at least the terminator must be present.
			if (1 > iUsedSzOpenID)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref this.szOpenID, (int)iUsedSzOpenID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// The last declared byte must be zero, and cstrlen + 1 must equal the length, so an
			// earlier zero fails too. For example, length 4 with bytes 'a','b',0,0 gives 2 + 1 =
			// 3, which is not 4.
			if (0 != this.szOpenID[iUsedSzOpenID-1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			int nBytesActualSzOpenID = TdrTypeUtil.cstrlen(this.szOpenID)+1;
			
			if (iUsedSzOpenID != nBytesActualSzOpenID)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((null == buffer) || (0 == buffer.GetLength(0))) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Unlike unpack, calls disableEndian on the reader before any field is read.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readInt8(ref this.chPlat);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// Reads exactly 128 string bytes with no length prefix or terminator check, first
			// swapping in a 128-byte array if a caller set a shorter one.
			int szOpenID_count = 128;
			if (this.szOpenID.GetLength(0) < szOpenID_count)
			{
				this.szOpenID = new byte[(int)LENGTH_szOpenID];
			}
			iRet = srcBuf.readCString(ref this.szOpenID, szOpenID_count);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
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
			
			
			// chPlat prints as two hex digits; for example, 10 prints as 0x0a.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chPlat]", "0x{0:x2}", new object[] {this.chPlat});
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenID]", this.szOpenID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		}
		
		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading, so sizeInfo is never set, and the
		/// byte[] overload above ends with this error whenever its buffer check passes.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
