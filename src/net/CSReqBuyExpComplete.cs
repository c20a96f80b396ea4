/*
 * Moves two 32-bit integers, iType then iNeedPay, between this object and a TDR buffer. pack
 * writes them in that order, and unpack and load read them back in the same order. visualize
 * writes each one as a labelled decimal line. Each byte[] overload checks the array, wraps it in a
 * read or write buffer, and delegates to the wrapper overload. That overload clamps cutVer against
 * the version constants and stops at the first field that fails.
 */
namespace net
{

	public class CSReqBuyExpComplete : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// This is the first value on the wire, a signed 32-bit integer.
		/// </summary>
		public int iType;
		/// <summary>
		/// This value comes second, also as a signed 32-bit integer, so unpack must read iType
		/// before it.
		/// </summary>
		public int iNeedPay;
		public CSReqBuyExpComplete()
		{
		}
		/// <summary>
		/// Both versions are 1, so every cutVer that passes the checks ends up as 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1u;
		public static readonly uint CURRVERSION = 1u;
		/// <summary>
		/// There is nothing to initialise, so this only returns success.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			// The caller's buffer and usedSize are updated only when every field was written.
			if (0 == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// cutVer values of 0 and 7 both become CURRVERSION, which is 1, so callers can pass 0
			// for "current".
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// If writing iType fails, the method returns before iNeedPay is written, and that
			// error code is passed up.
			iRet = destBuf.writeInt32(iType);
			if (0 != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iNeedPay);
			if (0 != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// The byte count is reported whether or not the read succeeded, so after a partial
			// read it reflects only what was consumed.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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
			iRet = srcBuf.readInt32(ref iType);
			if (0 != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iNeedPay);
			if (0 != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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
			// Calling disableEndian on the reader is the one step that sets load apart from
			// unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref iType);
			if (0 != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iNeedPay);
			if (0 != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();
			return iRet;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Each field is printed with the "{0:d}" format under its bracketed name, and printing
			// stops at the first error.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "{0:d}", new object[]{iType});
			if (0 != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNeedPay]", "{0:d}", new object[]{iNeedPay});
			if (0 != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// This type defines no size field, so the result is always
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO, whatever the buffer holds.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}

}
