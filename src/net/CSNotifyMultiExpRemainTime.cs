/*
 * Moves one signed 32-bit count, iMultiExpTime, between this object and a byte buffer. The byte[]
 * overloads of pack, unpack and load check the array, wrap it in a TdrWriteBuf or TdrReadBuf
 * limited to size bytes, and hand off to the buffer-object overloads. Those overloads normalise
 * cutVer and then write or read the single field. visualize renders the field as labelled text,
 * and getSizeInfo never yields a size.
 */
namespace net
{
	public class CSNotifyMultiExpRemainTime : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1u;

		public static readonly uint CURRVERSION = 1u;

		/// <summary>
		/// The only field that pack writes and unpack or load read. It holds 0 after construction,
		/// because neither the constructor nor construct assigns it.
		/// </summary>
		public int iMultiExpTime;

		public CSNotifyMultiExpRemainTime()
		{
		}

		public TdrError.ErrorType construct()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before any writer is
		/// built. A size smaller than the array is accepted and caps how many bytes the writer may
		/// use.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType result;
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
					// buffer and usedSize are overwritten only on success. After a failed pack,
					// usedSize still holds whatever value the caller passed in.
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
			// Normalises the requested version: 0, or anything above CURRVERSION, becomes
			// CURRVERSION. With both constants at 1, cutVer 0 gives 1 and cutVer 7 gives 1, so
			// every input passes the BASEVERSION check below.
			if (cutVer == 0u || CSNotifyMultiExpRemainTime.CURRVERSION < cutVer)
			{
				cutVer = CSNotifyMultiExpRemainTime.CURRVERSION;
			}
			TdrError.ErrorType result;
			if (CSNotifyMultiExpRemainTime.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				errorType = destBuf.writeInt32(this.iMultiExpTime);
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
				// Unlike pack, this sets usedSize even when the read fails, so the returned code
				// must be checked before the count is trusted.
				usedSize = tdrReadBuf.getUsedSize();
				result = result2;
			}
			return result;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CSNotifyMultiExpRemainTime.CURRVERSION < cutVer)
			{
				cutVer = CSNotifyMultiExpRemainTime.CURRVERSION;
			}
			TdrError.ErrorType result;
			if (CSNotifyMultiExpRemainTime.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				errorType = srcBuf.readInt32(ref this.iMultiExpTime);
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
			// This call is the only difference between load and unpack; the version handling and
			// the single readInt32 that follow are identical.
			srcBuf.disableEndian();
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CSNotifyMultiExpRemainTime.CURRVERSION < cutVer)
			{
				cutVer = CSNotifyMultiExpRemainTime.CURRVERSION;
			}
			TdrError.ErrorType result;
			if (CSNotifyMultiExpRemainTime.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				errorType = srcBuf.readInt32(ref this.iMultiExpTime);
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
			// The text is taken from the fresh TdrVisualBuf whatever printVariable returned, so
			// buffer is replaced even when an error code comes back.
			buffer = tdrVisualBuf.getVisualBuf();
			return result;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			// Emits the label [iMultiExpTime] followed by the value in decimal, using the {0:d}
			// format.
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMultiExpTime]", "{0:d}", new object[]
			{
				this.iMultiExpTime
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
				// The overload called here returns TDR_ERR_HAVE_NOT_SET_SIZEINFO unconditionally
				// and leaves sizeInfo untouched, so even a valid buffer never produces a size.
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
