/*
 * Converts a message carrying the single byte bType to and from the TDR binary format, and renders
 * it as text. The byte[] overloads of pack, unpack and load reject bad arrays, wrap the array in a
 * TdrWriteBuf or TdrReadBuf, and forward to the stream overloads. Those overloads clamp cutVer to
 * CURRVERSION and then write or read bType, producing a one-byte message.
 */
namespace net
{
	public class CSReqUpgadeTianming : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public readonly static uint BASEVERSION = 1;
		public readonly static uint CURRVERSION = 1;
		/// <summary>
		/// The only field on the wire. It is copied verbatim, so its value is not checked against
		/// any range here.
		/// </summary>
		public byte bType;
		public CSReqUpgadeTianming()
		{
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// Fails with TDR_ERR_INVALID_BUFFER_PARAMETER for a null array, an empty one, or a size
		/// larger than the array. buffer and usedSize change only when packing succeeds.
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

			// For example, cutVer 0 or 9 becomes 1, the value of CURRVERSION, before bType is
			// written.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeUInt8(this.bType);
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
			// Assigned after the read whatever its result, so on failure usedSize shows the bytes
			// consumed up to the error.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Reads bType straight into this object, replacing the previous value when the read
		/// succeeds.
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

			iRet = srcBuf.readUInt8(ref this.bType);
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
			// Because srcBuf is passed by ref, the caller's reader keeps this setting afterwards.
			// The one-byte field reads the same either way.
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

			iRet = srcBuf.readUInt8(ref this.bType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ return iRet; }

			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer,int indent,char separator)
		{
			// A new TdrVisualBuf is built per call, and its contents are returned even after an
			// error.
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// bType prints in two-digit hex, for example 3 as 0x03.
			iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[bType]", "0x{0:x2}", this.bType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ return iRet; }

			return iRet;
		}

		/// <summary>
		/// After the array check, this defers to the stream overload, which returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO without writing sizeInfo.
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
