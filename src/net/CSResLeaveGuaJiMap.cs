/*
 * Serialises a response whose body is the single 32-bit int iResult. Public byte[] overloads
 * validate the array and size, then build a TdrWriteBuf or TdrReadBuf and call the overload that
 * works on that object. Those overloads normalise cutVer and write or read the field. load repeats
 * unpack after disabling the reader's byte-order handling, visualize prints the value, and
 * getSizeInfo always reports that no size information is set.
 */
namespace net
{
	public class CSResLeaveGuaJiMap : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1u;

		public static readonly uint CURRVERSION = 1u;

		/// <summary>
		/// The whole payload of the message. Its value is passed through as an int without
		/// interpretation by any method here.
		/// </summary>
		public int iResult;

		public CSResLeaveGuaJiMap()
		{
		}

		public TdrError.ErrorType construct()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType result;
			// An invalid array, meaning null, empty, or shorter than size, is refused with
			// TDR_ERR_INVALID_BUFFER_PARAMETER before a writer exists.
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
					// Only a successful pack updates the caller's buffer and usedSize; an error
					// returns with both unchanged.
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
			// Clamps the version: 0 or anything above CURRVERSION becomes CURRVERSION. For example
			// cutVer 2 becomes 1, and version 1 is never below BASEVERSION.
			if (cutVer == 0u || CSResLeaveGuaJiMap.CURRVERSION < cutVer)
			{
				cutVer = CSResLeaveGuaJiMap.CURRVERSION;
			}
			TdrError.ErrorType result;
			if (CSResLeaveGuaJiMap.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				// The single write of the method; its result is what pack returns, whether it
				// succeeded or failed.
				errorType = destBuf.writeInt32(this.iResult);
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
				// Assigned after the read regardless of its outcome, so a failed unpack still
				// reports a usedSize.
				usedSize = tdrReadBuf.getUsedSize();
				result = result2;
			}
			return result;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CSResLeaveGuaJiMap.CURRVERSION < cutVer)
			{
				cutVer = CSResLeaveGuaJiMap.CURRVERSION;
			}
			TdrError.ErrorType result;
			if (CSResLeaveGuaJiMap.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				// Reads iResult back under the same version handling as pack, so a value packed
				// here unpacks to the same int.
				errorType = srcBuf.readInt32(ref this.iResult);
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
			// Byte-order handling on the reader is turned off before reading; nothing else
			// distinguishes load from unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CSResLeaveGuaJiMap.CURRVERSION < cutVer)
			{
				cutVer = CSResLeaveGuaJiMap.CURRVERSION;
			}
			TdrError.ErrorType result;
			if (CSResLeaveGuaJiMap.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				errorType = srcBuf.readInt32(ref this.iResult);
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
			// The caller's string receives the visual buffer's contents even if formatting
			// reported an error.
			buffer = tdrVisualBuf.getVisualBuf();
			return result;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			// Writes the [iResult] label and the value in decimal, using the supplied indent and
			// separator.
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", new object[]
			{
				this.iResult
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
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
