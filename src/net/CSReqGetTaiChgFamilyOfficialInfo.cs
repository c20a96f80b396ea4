/*
 * Defines a request message whose whole wire body is one 32-bit integer, iReserve, and moves it
 * between that field and a byte buffer. The byte-array overloads of pack, unpack and load check
 * the array and wrap it in a TdrWriteBuf or TdrReadBuf. They then hand off to the buffer
 * overloads, which settle the version and write or read the single field. load differs from unpack
 * only in calling disableEndian on the read buffer first. visualize renders the field as text, and
 * getSizeInfo has no size field to report.
 */
namespace net
{
	public class CSReqGetTaiChgFamilyOfficialInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Both version bounds are 1, so version 1 is the only version this message packs or reads.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int iReserve;


		/// <summary>
		/// Nothing needs setting up here; it returns TDR_NO_ERROR and leaves iReserve as it is.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}


		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before wrapping it. On
		/// failure buffer and usedSize stay as passed in. On success usedSize becomes the number of
		/// bytes written, which is 4 for this message.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType rc = this.pack(ref destBuf, cutVer);
			if (rc != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return rc;
			}
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
			return rc;
		}


		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0, or one above CURRVERSION, is replaced by CURRVERSION, so 0 and 7 both
			// become 1.
			if (cutVer == 0 || cutVer > CSReqGetTaiChgFamilyOfficialInfo.CURRVERSION)
			{
				cutVer = CSReqGetTaiChgFamilyOfficialInfo.CURRVERSION;
			}

			if (cutVer < CSReqGetTaiChgFamilyOfficialInfo.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = destBuf.writeInt32(iReserve);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}


			return ret;
		}


		/// <summary>
		/// Unlike pack, this sets usedSize even when reading fails, so it shows how far the read
		/// got.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType RC = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return RC;
		}


		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CSReqGetTaiChgFamilyOfficialInfo.CURRVERSION)
			{
				cutVer = CSReqGetTaiChgFamilyOfficialInfo.CURRVERSION;
			}

			if (cutVer < CSReqGetTaiChgFamilyOfficialInfo.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readInt32(ref iReserve);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}


			return ret;
		}


		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType RC = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return RC;
		}


		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// load is the only read path that calls disableEndian on the buffer; apart from that
			// it reads the same single field as unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CSReqGetTaiChgFamilyOfficialInfo.CURRVERSION)
			{
				cutVer = CSReqGetTaiChgFamilyOfficialInfo.CURRVERSION;
			}

			if (cutVer < CSReqGetTaiChgFamilyOfficialInfo.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readInt32(ref iReserve);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}


			return ret;
		}


		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf srcBuf = new TdrVisualBuf();
			TdrError.ErrorType RC = this.visualize(ref srcBuf, indent, separator);
			buffer = srcBuf.getVisualBuf();
			return RC;
		}


		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// Prints iReserve in decimal under the label [iReserve].
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReserve]", "{0:d}", new object[] { this.iReserve });
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}



			return ret;
		}


		/// <summary>
		/// Wraps the buffer only to pass it on; the overload below always returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is never set.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}


		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
