/*
 * Converts a message whose whole content is the single byte bReserve to and from the TDR binary
 * format, and renders it as text. It follows the same pattern as the other messages here: the
 * byte[] overloads of pack, unpack and load validate the array and wrap it in a read or write
 * buffer. They then call the stream overloads, which clamp cutVer before touching the byte. A
 * packed message is therefore one byte long.
 */
namespace net
{
	public class CSReqTianmingInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public readonly static uint BASEVERSION = 1;
		public readonly static uint CURRVERSION = 1;
		/// <summary>
		/// The entire payload is this byte, copied as is, so any value from 0 to 255 round-trips
		/// unchanged.
		/// </summary>
		public byte bReserve;
		public CSReqTianmingInfo()
		{
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// A null or empty array, or a size beyond its length, fails with
		/// TDR_ERR_INVALID_BUFFER_PARAMETER. On success, buffer and usedSize are taken from the
		/// write buffer, for example usedSize 1 after bReserve is written into a fresh buffer.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
		{
			if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 or above CURRVERSION becomes CURRVERSION, which is 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeUInt8(this.bReserve);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ return iRet; }

			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
		{
			if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
			// usedSize is set even when unpack fails, so the caller still learns how far reading
			// got.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Overwrites bReserve in place; if the read fails, the old value may remain.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt8(ref this.bReserve);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ return iRet; }

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
		{
			if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// The reader belongs to the caller through ref, so the changed setting persists after
			// this call returns. For a single byte, byte order does not change the value read.
			srcBuf.disableEndian(); // 关闭网络字节序的转换
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt8(ref this.bReserve);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ return iRet; }

			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer,int indent,char separator)
		{
			// The text is returned even if rendering stopped with an error.
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Printed as two-digit hex, so bReserve 255 shows as 0xff.
			iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[bReserve]", "0x{0:x2}", this.bReserve);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ return iRet; }

			return iRet;
		}

		/// <summary>
		/// Only the array is checked. The stream overload returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so
		/// sizeInfo is left unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size,ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(destBuf, ref sizeInfo);
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
