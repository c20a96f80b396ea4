
/*
 * Carries a purchase request of three signed 32-bit fields, iProductID, iItemID and iBuyCnt, and
 * converts it to and from a byte stream. The byte[] overloads validate the array and delegate to
 * the stream overloads, which resolve the cut version before touching any field. pack writes the
 * fields and unpack or load reads them back in the same order, while visualize prints them as
 * text. getSizeInfo never yields a size.
 */
namespace net
{
	public class CSReqMallBuy : IPackable, IUnpackable, tsf4g_csharp_interface
	{

		/// <summary>
		/// Lowest cut version the stream methods accept once the requested version has been
		/// clamped.
		/// </summary>
		public static readonly uint BASEVERSION = 1;

		/// <summary>
		/// Version the fields are packed and read at; both 0 and any larger request map to it.
		/// </summary>
		public static readonly uint CURRVERSION = 1;

		public int iProductID;

		public int iItemID;

		public int iBuyCnt;

		public CSReqMallBuy()
		{
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType eErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			return eErrorType;
		}

		/// <summary>
		/// Fails fast on a null or empty array, or on a size beyond its length. On success the
		/// caller gets back the writer's start buffer and the byte count in usedSize; on error
		/// neither out value is touched.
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
			// A request of 0 means the current version, and a request newer than CURRVERSION is
			// lowered to it, so cutVer 3 packs as version 1.
			if (cutVer == 0 || (ulong)CSReqMallBuy.CURRVERSION < (ulong)((long)cutVer))
			{
				cutVer = CSReqMallBuy.CURRVERSION;
			}
			if ((ulong)cutVer < (ulong)CSReqMallBuy.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Writes 4 bytes per field in the order product, item, count, so a full request is 12
			// bytes; negative values are written as they stand since the fields are signed.
			eErrorType = destBuf.writeInt32(this.iProductID);
			if (eErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return eErrorType;
			}
			eErrorType = destBuf.writeInt32(this.iItemID);
			if (eErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return eErrorType;
			}
			eErrorType = destBuf.writeInt32(this.iBuyCnt);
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
			// usedSize is copied from the reader whether or not unpacking worked.
			usedSize = tdrReadBuf.getUsedSize();
			return eErrorType;
		}

		/// <summary>
		/// Fields are filled one at a time, so when a read fails the fields before it already hold
		/// new values and the rest keep their old ones.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType eErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || (ulong)CSReqMallBuy.CURRVERSION < (ulong)((long)cutVer))
			{
				cutVer = CSReqMallBuy.CURRVERSION;
			}
			if ((ulong)cutVer < (ulong)CSReqMallBuy.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			eErrorType = srcBuf.readInt32(ref this.iProductID);
			if (eErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return eErrorType;
			}
			eErrorType = srcBuf.readInt32(ref this.iItemID);
			if (eErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return eErrorType;
			}
			eErrorType = srcBuf.readInt32(ref this.iBuyCnt);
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
			// Turns off endian handling on the reader first; apart from that, load follows unpack
			// step for step.
			srcBuf.disableEndian();
			TdrError.ErrorType eErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || (ulong)CSReqMallBuy.CURRVERSION < (ulong)((long)cutVer))
			{
				cutVer = CSReqMallBuy.CURRVERSION;
			}
			if ((ulong)cutVer < (ulong)CSReqMallBuy.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			eErrorType = srcBuf.readInt32(ref this.iProductID);
			if (eErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return eErrorType;
			}
			eErrorType = srcBuf.readInt32(ref this.iItemID);
			if (eErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return eErrorType;
			}
			eErrorType = srcBuf.readInt32(ref this.iBuyCnt);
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
			// Prints one line per field in declared order; a failure on any field returns at once
			// and drops the fields after it.
			eErrorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProductID]", "{0:d}", new object[]
			{
				this.iProductID
			});
			if (eErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return eErrorType;
			}
			eErrorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemID]", "{0:d}", new object[]
			{
				this.iItemID
			});
			if (eErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return eErrorType;
			}
			eErrorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuyCnt]", "{0:d}", new object[]
			{
				this.iBuyCnt
			});
			if (eErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return eErrorType;
			}
			return eErrorType;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Validates length and size before making a reader; no null check is made on the array
			// here, unlike the other wrappers.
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
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO on every call, leaving sizeInfo as passed.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
