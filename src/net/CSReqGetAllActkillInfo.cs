/*
 * Encodes a request whose only content is the signed 32-bit iReserve, converting it to and from a
 * TDR byte stream and to a text dump. The byte[] overloads of pack, unpack and load validate the
 * array and forward to the buffer overloads. Those overloads clamp cutVer to the class version and
 * then move the single value. load differs from unpack only by calling disableEndian on the buffer
 * before reading. getSizeInfo reports that no size information is set.
 */
namespace net
{
	public class CSReqGetAllActkillInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Both version constants are 1, so every cutVer used by the serializers ends up as 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1u;

		public static readonly uint CURRVERSION = 1u;

		/// <summary>
		/// Packed with writeInt32 and read back with readInt32, so both directions treat it as a
		/// signed value.
		/// </summary>
		public int iReserve;

		public CSReqGetAllActkillInfo()
		{
		}

		public TdrError.ErrorType construct()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType result;
			// Null, empty or undersized arrays are rejected before a write buffer is created.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				result = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
				TdrError.ErrorType errorType = this.pack(ref destBuf, cutVer);
				if (errorType == TdrError.ErrorType.TDR_NO_ERROR)
				{
					// Copied back only when pack succeeds; on failure the caller keeps its
					// original array reference and usedSize.
					buffer = destBuf.getBeginPtr();
					usedSize = destBuf.getUsedSize();
				}
				result = errorType;
			}
			return result;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 selects the current version, and values above it are clamped, so 0 and
			// 9 both become 1.
			if (cutVer == 0u || net.CSReqGetAllActkillInfo.CURRVERSION < cutVer)
			{
				cutVer = net.CSReqGetAllActkillInfo.CURRVERSION;
			}
			TdrError.ErrorType result;
			if (net.CSReqGetAllActkillInfo.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				// The whole payload is this one value; the write's code is returned whether it
				// succeeded or failed.
				errorType = destBuf.writeInt32(this.iReserve);
				if (errorType > TdrError.ErrorType.TDR_NO_ERROR)
				{
					result = errorType;
				}
				else
				{
					result = errorType;
				}
			}
			return result;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType result;
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				result = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType errorType = this.unpack(ref srcBuf, cutVer);
				// Set regardless of the result, so the caller learns how much input was consumed
				// even after an error.
				usedSize = srcBuf.getUsedSize();
				result = errorType;
			}
			return result;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || net.CSReqGetAllActkillInfo.CURRVERSION < cutVer)
			{
				cutVer = net.CSReqGetAllActkillInfo.CURRVERSION;
			}
			TdrError.ErrorType result;
			if (net.CSReqGetAllActkillInfo.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				errorType = srcBuf.readInt32(ref this.iReserve);
				if (errorType > TdrError.ErrorType.TDR_NO_ERROR)
				{
					result = errorType;
				}
				else
				{
					result = errorType;
				}
			}
			return result;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType result;
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				result = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType errorType = this.load(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();
				result = errorType;
			}
			return result;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called on the caller's read buffer before iReserve is read;
			// otherwise this matches unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || net.CSReqGetAllActkillInfo.CURRVERSION < cutVer)
			{
				cutVer = net.CSReqGetAllActkillInfo.CURRVERSION;
			}
			TdrError.ErrorType result;
			if (net.CSReqGetAllActkillInfo.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				errorType = srcBuf.readInt32(ref this.iReserve);
				if (errorType > TdrError.ErrorType.TDR_NO_ERROR)
				{
					result = errorType;
				}
				else
				{
					result = errorType;
				}
			}
			return result;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType errorType = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return errorType;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			// {0:d} prints the signed value in decimal, so -1 shows as -1 and 42 as 42.
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReserve]", "{0:d}", new object[]
			{
				this.iReserve
			});
			TdrError.ErrorType result;
			if (errorType > TdrError.ErrorType.TDR_NO_ERROR)
			{
				result = errorType;
			}
			else
			{
				result = errorType;
			}
			return result;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			TdrError.ErrorType result;
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				result = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType errorType = this.getSizeInfo(srcBuf, ref sizeInfo);
				result = errorType;
			}
			return result;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
