/*
 * Carries one signed 32-bit value, iMultiExpTime, as the complete body of this response. The
 * byte[] overloads check the array against size, wrap it in a TdrWriteBuf or TdrReadBuf, and
 * delegate to the buffer-object overloads. Those overloads normalise cutVer and transfer the
 * single field. visualize turns the value into a labelled text line, and getSizeInfo reports that
 * size information is not set.
 */
namespace net
{
	public class CSResGetGuaJiMultiExpTime : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1u;

		public static readonly uint CURRVERSION = 1u;

		/// <summary>
		/// The only serialised field, read from or written to the buffer as a 32-bit integer with
		/// no range check.
		/// </summary>
		public int iMultiExpTime;

		public CSResGetGuaJiMultiExpTime()
		{
		}

		public TdrError.ErrorType construct()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType result;
			// Refuses a null or empty array and any size that exceeds the array length; equal
			// sizes are allowed, as with size 4 on a 4-byte array.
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
					// These two outputs are assigned only on success; after a failed pack the
					// caller's buffer and usedSize are left as they were.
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
			// An unspecified cutVer (0) or one newer than CURRVERSION is replaced by CURRVERSION.
			// With both constants at 1, every input is treated as version 1.
			if (cutVer == 0u || CSResGetGuaJiMultiExpTime.CURRVERSION < cutVer)
			{
				cutVer = CSResGetGuaJiMultiExpTime.CURRVERSION;
			}
			TdrError.ErrorType result;
			if (CSResGetGuaJiMultiExpTime.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				// Writes iMultiExpTime as a 32-bit integer; the writer's error code becomes the
				// method's result unchanged.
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
				// usedSize is updated unconditionally here, including after a failed read, which
				// differs from the pack wrapper.
				usedSize = tdrReadBuf.getUsedSize();
				result = result2;
			}
			return result;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CSResGetGuaJiMultiExpTime.CURRVERSION < cutVer)
			{
				cutVer = CSResGetGuaJiMultiExpTime.CURRVERSION;
			}
			TdrError.ErrorType result;
			if (CSResGetGuaJiMultiExpTime.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				// Fills iMultiExpTime from the reader. A failing readInt32 makes the whole unpack
				// return that error code.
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
			// Disabling the reader's byte-order handling is the single step load performs beyond
			// what unpack does.
			srcBuf.disableEndian();
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CSResGetGuaJiMultiExpTime.CURRVERSION < cutVer)
			{
				cutVer = CSResGetGuaJiMultiExpTime.CURRVERSION;
			}
			TdrError.ErrorType result;
			if (CSResGetGuaJiMultiExpTime.BASEVERSION > cutVer)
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
			// buffer is replaced with the visual text even when the inner visualize returned an
			// error.
			buffer = tdrVisualBuf.getVisualBuf();
			return result;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			// Produces the [iMultiExpTime] label with the value printed in decimal via {0:d}.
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
				TdrError.ErrorType result2 = this.getSizeInfo(srcBuf, ref sizeInfo);
				result = result2;
			}
			return result;
		}

		/// <summary>
		/// Unconditionally reports TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is never written, so the
		/// caller's value survives.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
