
/*
 * Carries a request whose only content is one unsigned byte, iReserve, so each packed form is a
 * single byte. The byte[] overloads check the array and wrap it in a reader or writer before
 * calling the stream overloads. Those clamp the cut version and then write or read the byte. load
 * differs from unpack only by switching off endian handling first, and visualize prints the byte
 * under its name.
 */
namespace net
{
	public class CSReqOpenMall : IPackable, IUnpackable, tsf4g_csharp_interface
	{

		/// <summary>
		/// Smallest cut version allowed after the requested one is clamped.
		/// </summary>
		public static readonly uint BASEVERSION = 1;

		/// <summary>
		/// Version the byte is written and read at; 0 or anything larger selects it.
		/// </summary>
		public static readonly uint CURRVERSION = 1;

		public byte iReserve;

		public CSReqOpenMall()
		{
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType eErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			return eErrorType;
		}

		/// <summary>
		/// Refuses a null or empty array or an oversized size; the caller's buffer and usedSize are
		/// only replaced when the write succeeds.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf tdrWriteBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType eErrorType = pack(ref tdrWriteBuf, cutVer);
			if (eErrorType == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = tdrWriteBuf.getBeginPtr();
				usedSize = tdrWriteBuf.getUsedSize();
			}
			return eErrorType;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType eErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			// Normalises the version: cutVer 0 or 2 becomes 1, and 1 is kept.
			if (cutVer == 0 || (ulong)CSReqOpenMall.CURRVERSION < (ulong)((long)cutVer))
			{
				cutVer = CSReqOpenMall.CURRVERSION;
			}
			if ((ulong)cutVer < (ulong)CSReqOpenMall.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The single byte is the whole payload, so a successful pack leaves usedSize at 1.
			eErrorType = destBuf.writeUInt8(this.iReserve);
			if (eErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return eErrorType;
			}
			return eErrorType;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf tdrReadBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType eErrorType = this.unpack(ref tdrReadBuf, cutVer);
			// Reports how many bytes the reader consumed, set on both success and failure.
			usedSize = tdrReadBuf.getUsedSize();
			return eErrorType;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType eErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || (ulong)CSReqOpenMall.CURRVERSION < (ulong)((long)cutVer))
			{
				cutVer = CSReqOpenMall.CURRVERSION;
			}
			if ((ulong)cutVer < (ulong)CSReqOpenMall.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			eErrorType = srcBuf.readUInt8(ref this.iReserve);
			if (eErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return eErrorType;
			}
			return eErrorType;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf tdrReadBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType eErrorType = this.load(ref tdrReadBuf, cutVer);
			usedSize = tdrReadBuf.getUsedSize();
			return eErrorType;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Disables endian handling on srcBuf before the version check and the read.
			srcBuf.disableEndian();
			TdrError.ErrorType eErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || (ulong)CSReqOpenMall.CURRVERSION < (ulong)((long)cutVer))
			{
				cutVer = CSReqOpenMall.CURRVERSION;
			}
			if ((ulong)cutVer < (ulong)CSReqOpenMall.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			eErrorType = srcBuf.readUInt8(ref this.iReserve);
			if (eErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return eErrorType;
			}
			return eErrorType;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf tdrVisualBuf = new TdrVisualBuf();
			TdrError.ErrorType eErrorType = this.visualize(ref tdrVisualBuf, indent, separator);
			buffer = tdrVisualBuf.getVisualBuf();
			return eErrorType;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType eErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			// Writes "[iReserve]" with its decimal value; indent and separator pass through
			// unchanged.
			eErrorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReserve]", "{0:d}", new object[]
			{
				this.iReserve
			});
			if (eErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return eErrorType;
			}
			return eErrorType;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf tdrReadBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType eErrorType = this.getSizeInfo(tdrReadBuf, ref sizeInfo);
			return eErrorType;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always answers that no size info is set; sizeInfo is not written.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
