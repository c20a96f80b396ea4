/*
 * Converts a request holding a single byte, bReserve, to and from a TDR buffer, and prints it as
 * text. The byte-array overloads validate the array, wrap it in a reader or writer and hand off to
 * the buffer overloads. Those overloads clamp the version and then read or write that one byte.
 * load matches unpack, except that it first calls disableEndian on the reader.
 */
namespace net
{
	public class CSReqGetSgzKingHist : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1u;

		public static readonly uint CURRVERSION = 1u;

		public byte bReserve;

		/// <summary>
		/// Leaves bReserve as it is and reports success.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null array, an empty array, or a size beyond the array's length yields
			// TDR_ERR_INVALID_BUFFER_PARAMETER before anything is written.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType errorType = this.pack(ref destBuf, cutVer);
			if (errorType == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// buffer and usedSize change only on success; on error the caller's values stay as
				// they were.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return errorType;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			// cutVer 0 or any value above CURRVERSION becomes CURRVERSION, so 0 and 3 both turn
			// into 1, and the BASEVERSION test then passes.
			if (cutVer == 0u || CSReqGetSgzKingHist.CURRVERSION < cutVer)
			{
				cutVer = CSReqGetSgzKingHist.CURRVERSION;
			}
			if (CSReqGetSgzKingHist.BASEVERSION > cutVer)
			{
				errorType = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				return errorType;
			}
			errorType = destBuf.writeUInt8(this.bReserve);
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
			// usedSize is taken from the reader even when unpacking failed, unlike the pack
			// wrapper.
			usedSize = srcBuf.getUsedSize();
			return errorType;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CSReqGetSgzKingHist.CURRVERSION < cutVer)
			{
				cutVer = CSReqGetSgzKingHist.CURRVERSION;
			}
			if (CSReqGetSgzKingHist.BASEVERSION > cutVer)
			{
				errorType = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				return errorType;
			}
			errorType = srcBuf.readUInt8(ref this.bReserve);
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
			// disableEndian runs before the version clamp, so it takes effect on the reader even
			// when the version check returns an error.
			srcBuf.disableEndian();
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CSReqGetSgzKingHist.CURRVERSION < cutVer)
			{
				cutVer = CSReqGetSgzKingHist.CURRVERSION;
			}
			if (CSReqGetSgzKingHist.BASEVERSION > cutVer)
			{
				errorType = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				return errorType;
			}
			errorType = srcBuf.readUInt8(ref this.bReserve);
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
			// The byte prints in decimal, so 5 shows as 5 rather than in hex.
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "{0:d}", new object[]
			{
				this.bReserve
			});
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Validates length and size like pack, then only builds a reader for the overload
			// below.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			return this.getSizeInfo(srcBuf, ref sizeInfo);
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO whatever the input and leaves sizeInfo as
			// passed.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
