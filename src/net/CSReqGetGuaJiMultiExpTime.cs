/*
 * Converts a request whose only content is the 32-bit iReserve field to and from bytes. Callers
 * holding a raw array use the byte[] overloads, which validate it, build a reader or writer over
 * the first size bytes, and delegate. The buffer-object overloads clamp cutVer into the supported
 * range and transfer the field with writeInt32 or readInt32. visualize formats the value as text,
 * and getSizeInfo is present but reports that no size information exists.
 */
namespace net
{
	public class CSReqGetGuaJiMultiExpTime : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1u;

		public static readonly uint CURRVERSION = 1u;

		/// <summary>
		/// The one serialised field. Its value is written and read verbatim, with no range check on
		/// either side.
		/// </summary>
		public int iReserve;

		public CSReqGetGuaJiMultiExpTime()
		{
		}

		public TdrError.ErrorType construct()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType result;
			// The buffer is rejected when it is null, has length 0, or is shorter than size; a
			// size of 4 with a 10-byte array passes.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				result = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrWriteBuf tdrWriteBuf = new TdrWriteBuf(ref buffer, size);
				TdrError.ErrorType errorType = this.pack(ref tdrWriteBuf, cutVer);
				if (errorType == TdrError.ErrorType.TDR_NO_ERROR)
				{
					// The caller's buffer reference and usedSize change only after a successful
					// pack; an error leaves both as they were.
					buffer = tdrWriteBuf.getBeginPtr();
					usedSize = tdrWriteBuf.getUsedSize();
				}
				result = errorType;
			}
			return result;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			// The effective version is fixed here. Zero, or a value above CURRVERSION, is replaced
			// by CURRVERSION, so with both constants at 1 every call proceeds as version 1.
			if (cutVer == 0u || CSReqGetGuaJiMultiExpTime.CURRVERSION < cutVer)
			{
				cutVer = CSReqGetGuaJiMultiExpTime.CURRVERSION;
			}
			TdrError.ErrorType result;
			if (CSReqGetGuaJiMultiExpTime.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				// Writes the field as a 32-bit integer through the writer. Any error code from
				// writeInt32 is returned unchanged as the method's result.
				errorType = destBuf.writeInt32(this.iReserve);
				if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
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
				TdrReadBuf tdrReadBuf = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType result2 = this.unpack(ref tdrReadBuf, cutVer);
				// usedSize is assigned even if unpack failed, so the count reflects the reader's
				// state rather than a confirmed success.
				usedSize = tdrReadBuf.getUsedSize();
				result = result2;
			}
			return result;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CSReqGetGuaJiMultiExpTime.CURRVERSION < cutVer)
			{
				cutVer = CSReqGetGuaJiMultiExpTime.CURRVERSION;
			}
			TdrError.ErrorType result;
			if (CSReqGetGuaJiMultiExpTime.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				errorType = srcBuf.readInt32(ref this.iReserve);
				if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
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
				TdrReadBuf tdrReadBuf = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType result2 = this.load(ref tdrReadBuf, cutVer);
				usedSize = tdrReadBuf.getUsedSize();
				result = result2;
			}
			return result;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Called before the version logic, and the only step load adds over unpack; the field
			// is then read with the same readInt32 call.
			srcBuf.disableEndian();
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CSReqGetGuaJiMultiExpTime.CURRVERSION < cutVer)
			{
				cutVer = CSReqGetGuaJiMultiExpTime.CURRVERSION;
			}
			TdrError.ErrorType result;
			if (CSReqGetGuaJiMultiExpTime.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				errorType = srcBuf.readInt32(ref this.iReserve);
				if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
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
			TdrVisualBuf tdrVisualBuf = new TdrVisualBuf();
			TdrError.ErrorType result = this.visualize(ref tdrVisualBuf, indent, separator);
			// The string is filled from the visual buffer regardless of the returned code, so a
			// failed print can still overwrite the caller's string.
			buffer = tdrVisualBuf.getVisualBuf();
			return result;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			// Prints the label [iReserve] and the value formatted as a decimal integer through
			// {0:d}.
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReserve]", "{0:d}", new object[]
			{
				this.iReserve
			});
			TdrError.ErrorType result;
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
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
				TdrError.ErrorType result2 = this.getSizeInfo(srcBuf, ref sizeInfo);
				result = result2;
			}
			return result;
		}

		/// <summary>
		/// Ignores both arguments and reports that no size information is defined for this type.
		/// sizeInfo keeps whatever value the caller passed.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
