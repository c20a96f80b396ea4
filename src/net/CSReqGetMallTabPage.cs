
/*
 * Carries a two-byte request, iTabID and bPageNO, each one unsigned byte, and turns it to and from
 * a byte stream. The byte[] overloads of pack, unpack and load check the buffer and wrap it in a
 * TdrWriteBuf or TdrReadBuf. They then hand off to the stream overloads, which clamp the cut
 * version and move the fields in declared order. visualize renders the fields as text, and
 * getSizeInfo only reports that no size info is set.
 */
namespace net
{
	public class CSReqGetMallTabPage : IPackable, IUnpackable, tsf4g_csharp_interface
	{

		/// <summary>
		/// Oldest layout version accepted; a cut version that still falls below it after clamping
		/// is rejected with TDR_ERR_CUTVER_TOO_SMALL.
		/// </summary>
		public static readonly uint BASEVERSION = 1;

		/// <summary>
		/// Layout version used for every field; a requested cut version of 0 or above it is
		/// replaced by this value.
		/// </summary>
		public static readonly uint CURRVERSION = 1;

		public byte iTabID;

		public byte bPageNO;

		public CSReqGetMallTabPage()
		{
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType eErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			return eErrorType;
		}

		/// <summary>
		/// Rejects a null or empty buffer, or a size larger than the array, before writing. buffer
		/// and usedSize change only when packing succeeds, so after an error usedSize keeps the
		/// caller's value.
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
			// Clamps the requested version: cutVer 0 or 7 becomes 1 here, and cutVer 1 stays 1.
			if (cutVer == 0 || (ulong)CSReqGetMallTabPage.CURRVERSION < (ulong)((long)cutVer))
			{
				cutVer = CSReqGetMallTabPage.CURRVERSION;
			}
			if ((ulong)cutVer < (ulong)CSReqGetMallTabPage.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Fields go out in a fixed order, iTabID then bPageNO, one byte each, so a packed
			// request takes 2 bytes; unpack and load must read in the same order.
			eErrorType = destBuf.writeUInt8(this.iTabID);
			if (eErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return eErrorType;
			}
			eErrorType = destBuf.writeUInt8(this.bPageNO);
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
			// usedSize is set even when unpacking fails, so it then shows how far reading got
			// before the error.
			usedSize = tdrReadBuf.getUsedSize();
			return eErrorType;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType eErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || (ulong)CSReqGetMallTabPage.CURRVERSION < (ulong)((long)cutVer))
			{
				cutVer = CSReqGetMallTabPage.CURRVERSION;
			}
			if ((ulong)cutVer < (ulong)CSReqGetMallTabPage.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			eErrorType = srcBuf.readUInt8(ref this.iTabID);
			if (eErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return eErrorType;
			}
			eErrorType = srcBuf.readUInt8(ref this.bPageNO);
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
			// Endian handling is switched off on srcBuf before any read, which sets load apart
			// from unpack; the field order and checks are otherwise the same.
			srcBuf.disableEndian();
			TdrError.ErrorType eErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || (ulong)CSReqGetMallTabPage.CURRVERSION < (ulong)((long)cutVer))
			{
				cutVer = CSReqGetMallTabPage.CURRVERSION;
			}
			if ((ulong)cutVer < (ulong)CSReqGetMallTabPage.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			eErrorType = srcBuf.readUInt8(ref this.iTabID);
			if (eErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return eErrorType;
			}
			eErrorType = srcBuf.readUInt8(ref this.bPageNO);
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
			// Each field is printed under its bracketed name with the "{0:d}" format, and the
			// first failing print ends the output with that error.
			eErrorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTabID]", "{0:d}", new object[]
			{
				this.iTabID
			});
			if (eErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return eErrorType;
			}
			eErrorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPageNO]", "{0:d}", new object[]
			{
				this.bPageNO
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
			// Always reports that size info is not set and leaves sizeInfo untouched, whatever the
			// buffer holds.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
