/*
 * Converts a response carrying one signed 32-bit value, iResult, to and from a TDR buffer, and
 * prints it as text. The byte-array overloads check the array, wrap it in a TdrWriteBuf or
 * TdrReadBuf and delegate to the buffer overloads. Those overloads clamp the version and then
 * handle the single int. load is unpack preceded by a disableEndian call on the reader.
 */
namespace net
{
	public class CSResSgzTransfer : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1u;

		public static readonly uint CURRVERSION = 1u;

		public int iResult;

		/// <summary>
		/// Leaves iResult unchanged and returns success.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size larger than the array, returns
			// TDR_ERR_INVALID_BUFFER_PARAMETER with nothing written.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType errorType = this.pack(ref destBuf, cutVer);
			if (errorType == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// Assigned only when packing succeeded; after an error the caller's buffer
				// reference and usedSize are left alone.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return errorType;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or one above CURRVERSION, is replaced by CURRVERSION, so 0 and 4 both
			// end as 1 and pass the BASEVERSION test.
			if (cutVer == 0u || CSResSgzTransfer.CURRVERSION < cutVer)
			{
				cutVer = CSResSgzTransfer.CURRVERSION;
			}
			if (CSResSgzTransfer.BASEVERSION > cutVer)
			{
				errorType = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				return errorType;
			}
			// Signed write, matched by the readInt32 calls in unpack and load, so negative values
			// come back intact.
			errorType = destBuf.writeInt32(this.iResult);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType errorType = this.unpack(ref srcBuf, cutVer);
			// usedSize comes from the reader even when an error is returned.
			usedSize = srcBuf.getUsedSize();
			return errorType;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CSResSgzTransfer.CURRVERSION < cutVer)
			{
				cutVer = CSResSgzTransfer.CURRVERSION;
			}
			if (CSResSgzTransfer.BASEVERSION > cutVer)
			{
				errorType = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				return errorType;
			}
			errorType = srcBuf.readInt32(ref this.iResult);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType errorType = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return errorType;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian runs before the version clamp, so it applies even when the version
			// check fails.
			srcBuf.disableEndian();
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CSResSgzTransfer.CURRVERSION < cutVer)
			{
				cutVer = CSResSgzTransfer.CURRVERSION;
			}
			if (CSResSgzTransfer.BASEVERSION > cutVer)
			{
				errorType = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				return errorType;
			}
			errorType = srcBuf.readInt32(ref this.iResult);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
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
			// iResult prints in decimal, so a negative result shows its minus sign.
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", new object[]
			{
				this.iResult
			});
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Validates like pack, then builds a reader only to hand it to the overload below.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			return this.getSizeInfo(srcBuf, ref sizeInfo);
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input, leaving sizeInfo unchanged.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
