/*
 * Carries a single byte, bActID, and converts it to and from a TDR byte stream, with a readable
 * dump as well. The byte[] overloads validate the array and delegate to the TdrWriteBuf and
 * TdrReadBuf overloads, which clamp cutVer to the class version and then write or read that one
 * byte. load reads the same byte as unpack, but calls disableEndian on the buffer first.
 * getSizeInfo only reports that no size information is set.
 */
namespace net
{
	public class CSReqFinishOneActkill : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Both version constants are 1, so after clamping every cutVer passed to the serializers
		/// becomes 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1u;

		public static readonly uint CURRVERSION = 1u;
		public byte bActID;

		public CSReqFinishOneActkill()
		{
		}

		public TdrError.ErrorType construct()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType result;
			// An invalid array or an oversize size returns an error before a TdrWriteBuf is built,
			// leaving buffer and usedSize as they were.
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
					// Only a successful pack updates the caller's array reference and usedSize.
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
			// A cutVer of 0 or above CURRVERSION is replaced by CURRVERSION; for example 3 becomes
			// 1.
			if (cutVer == 0u || net.CSReqFinishOneActkill.CURRVERSION < cutVer)
			{
				cutVer = net.CSReqFinishOneActkill.CURRVERSION;
			}
			TdrError.ErrorType result;
			if (net.CSReqFinishOneActkill.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				// With one field, both branches return the write's own code; there are no later
				// fields to skip.
				errorType = destBuf.writeUInt8(this.bActID);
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
				// Assigned whether or not the read succeeded, so a failure still reports how many
				// bytes were consumed.
				usedSize = srcBuf.getUsedSize();
				result = errorType;
			}
			return result;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || net.CSReqFinishOneActkill.CURRVERSION < cutVer)
			{
				cutVer = net.CSReqFinishOneActkill.CURRVERSION;
			}
			TdrError.ErrorType result;
			if (net.CSReqFinishOneActkill.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				errorType = srcBuf.readUInt8(ref this.bActID);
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
			// disableEndian is called on the caller's read buffer before the byte is read; apart
			// from this the method matches unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || net.CSReqFinishOneActkill.CURRVERSION < cutVer)
			{
				cutVer = net.CSReqFinishOneActkill.CURRVERSION;
			}
			TdrError.ErrorType result;
			if (net.CSReqFinishOneActkill.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				errorType = srcBuf.readUInt8(ref this.bActID);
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
			// The byte prints as two-digit lowercase hex, so 10 shows as 0x0a.
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bActID]", "0x{0:x2}", new object[]
			{
				this.bActID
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
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is left unchanged.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
