/*
 * Serialises one signed 32-bit field, iReserve, which is the whole body of this request. Each
 * public byte[] entry point validates the array, wraps it in a TdrWriteBuf or TdrReadBuf limited
 * to size bytes, and hands off to its buffer-object twin. The twins fix up cutVer and move the
 * single field. Text output comes from visualize, and a size lookup through getSizeInfo always
 * fails.
 */
namespace net
{
	public class CSReqEnterGuaJiMap : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1u;

		public static readonly uint CURRVERSION = 1u;

		/// <summary>
		/// The sole payload field. pack sends its current value unchanged, so a caller that never
		/// assigns it sends 0.
		/// </summary>
		public int iReserve;

		public CSReqEnterGuaJiMap()
		{
		}

		/// <summary>
		/// Performs no initialisation and always reports success; iReserve keeps its default of 0.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType result;
			// Three cases share one error code: a null array, an empty array, or a size beyond the
			// array length. For example, size 8 with a 4-byte array fails here before anything is
			// written.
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
					// buffer is reassigned to the writer's begin pointer, and usedSize to its
					// count, only when pack succeeded. On failure both keep the caller's values.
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
			// A cutVer of 0 is replaced by CURRVERSION, and any value above CURRVERSION is capped
			// to it. With CURRVERSION at 1, requests for 0, 1 or 9 all pack as version 1.
			if (cutVer == 0u || CSReqEnterGuaJiMap.CURRVERSION < cutVer)
			{
				cutVer = CSReqEnterGuaJiMap.CURRVERSION;
			}
			TdrError.ErrorType result;
			// Reached only when the normalised cutVer is still below BASEVERSION. With both
			// constants at 1 no input gets here; raising BASEVERSION above 1 would make this
			// branch reachable.
			if (CSReqEnterGuaJiMap.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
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
				// usedSize is written whatever the read returned, unlike in pack, so callers must
				// check the result before relying on the count.
				usedSize = tdrReadBuf.getUsedSize();
				result = result2;
			}
			return result;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CSReqEnterGuaJiMap.CURRVERSION < cutVer)
			{
				cutVer = CSReqEnterGuaJiMap.CURRVERSION;
			}
			TdrError.ErrorType result;
			if (CSReqEnterGuaJiMap.BASEVERSION > cutVer)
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
			// Switching off byte-order handling on the reader is what separates load from unpack;
			// everything after this line matches unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CSReqEnterGuaJiMap.CURRVERSION < cutVer)
			{
				cutVer = CSReqEnterGuaJiMap.CURRVERSION;
			}
			TdrError.ErrorType result;
			if (CSReqEnterGuaJiMap.BASEVERSION > cutVer)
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
			buffer = tdrVisualBuf.getVisualBuf();
			return result;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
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
				// For any buffer that passes the check above, this ends with
				// TDR_ERR_HAVE_NOT_SET_SIZEINFO, because the called overload returns that code
				// without assigning sizeInfo.
				TdrError.ErrorType result2 = this.getSizeInfo(srcBuf, ref sizeInfo);
				result = result2;
			}
			return result;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
