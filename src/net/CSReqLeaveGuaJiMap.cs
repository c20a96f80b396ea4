/*
 * Packs and unpacks a request body made of the single int iReserve. Raw-array calls go through the
 * byte[] overloads, which check the array and size, wrap the data in a TdrWriteBuf or TdrReadBuf,
 * and call the matching overload on that object. The version is normalised before the one 32-bit
 * value is written or read. load does the same read as unpack after turning off byte-order
 * handling, and getSizeInfo reports that no size information is set.
 */
namespace net
{
	public class CSReqLeaveGuaJiMap : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1u;

		public static readonly uint CURRVERSION = 1u;

		/// <summary>
		/// The entire payload; nothing else is written or read, so the packed body holds exactly
		/// this one int.
		/// </summary>
		public int iReserve;

		public CSReqLeaveGuaJiMap()
		{
		}

		/// <summary>
		/// Returns success without touching iReserve, which therefore remains 0 until assigned or
		/// read.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType result;
			// Guards the writer: a null or zero-length array, or a size greater than the array
			// length, yields TDR_ERR_INVALID_BUFFER_PARAMETER without any write.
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
					// Takes buffer back from the writer and records the bytes used, but only when
					// the inner pack returned TDR_NO_ERROR.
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
			// Version 0 and versions newer than CURRVERSION both collapse to CURRVERSION. For
			// example cutVer 3 becomes 1, which then passes the BASEVERSION test.
			if (cutVer == 0u || CSReqLeaveGuaJiMap.CURRVERSION < cutVer)
			{
				cutVer = CSReqLeaveGuaJiMap.CURRVERSION;
			}
			TdrError.ErrorType result;
			if (CSReqLeaveGuaJiMap.BASEVERSION > cutVer)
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
				// Runs after the read whether or not it succeeded, so usedSize is set even on
				// error; only pack withholds it on failure.
				usedSize = tdrReadBuf.getUsedSize();
				result = result2;
			}
			return result;
		}

		/// <summary>
		/// Reads the field back under the same version rules as pack, so the data read matches what
		/// pack writes for any cutVer.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CSReqLeaveGuaJiMap.CURRVERSION < cutVer)
			{
				cutVer = CSReqLeaveGuaJiMap.CURRVERSION;
			}
			TdrError.ErrorType result;
			if (CSReqLeaveGuaJiMap.BASEVERSION > cutVer)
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
			// The reader's byte-order handling is disabled first; apart from this call, load is
			// the same as unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CSReqLeaveGuaJiMap.CURRVERSION < cutVer)
			{
				cutVer = CSReqLeaveGuaJiMap.CURRVERSION;
			}
			TdrError.ErrorType result;
			if (CSReqLeaveGuaJiMap.BASEVERSION > cutVer)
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
			// The caller's string receives the visual buffer's contents even if printVariable
			// reported an error.
			return result;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			// Writes the [iReserve] label and the value in decimal form, honouring the given
			// indent and separator.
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
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo, whatever the
		/// reader holds.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
