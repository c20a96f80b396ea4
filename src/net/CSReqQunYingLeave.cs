/*
 * Converts a request holding one 32-bit integer, iReserved, to and from bytes through the Tdr
 * buffer types. The array-based overloads check their input, wrap it in a TdrWriteBuf or
 * TdrReadBuf and call the buffer-based overload, where cutVer is clamped and the field is written
 * or read. pack pairs with unpack; load reads the same four-byte field after calling disableEndian
 * on the reader; visualize prints the field as labeled text. Results are returned as
 * TdrError.ErrorType codes, and iReserved is the only state the methods share.
 */
namespace net
{
	public class CSReqQunYingLeave : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public CSReqQunYingLeave()
		{
		}

		/// <summary>
		/// Version bounds for cutVer; with both set to 1 there is a single layout holding just
		/// iReserved.
		/// </summary>
		public static readonly uint BASEVERSION = 1U;

		public static readonly uint CURRVERSION = 1U;

		/// <summary>
		/// The one field the request carries, read and written as a 32-bit integer.
		/// </summary>
		public int iReserved;

		/// <summary>
		/// Returns TDR_NO_ERROR without changing iReserved.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType error_type = TdrError.ErrorType.TDR_NO_ERROR;
			return error_type;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Input is refused when the array is null or empty or when size exceeds its length.
			if ((buffer == null || buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrError.ErrorType error_type;
			TdrWriteBuf tdrWriteBuf = new TdrWriteBuf(ref buffer, size);
			error_type = this.pack(ref tdrWriteBuf, cutVer);
			// The caller's buffer and usedSize are overwritten only after a successful pack.
			if (error_type == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = tdrWriteBuf.getBeginPtr();
				usedSize = tdrWriteBuf.getUsedSize();
			}
			return error_type;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error_type;
			TdrError.ErrorType error_type1 = TdrError.ErrorType.TDR_NO_ERROR;
			// cutVer 0 selects CURRVERSION, and so does any value above it. Example: cutVer 3 is
			// lowered to 1, then 1 is at least BASEVERSION, so iReserved is written.
			if (cutVer == 0 || CSReqQunYingLeave.CURRVERSION < cutVer)
			{
				cutVer = CSReqQunYingLeave.CURRVERSION;
			}
			if (CSReqQunYingLeave.BASEVERSION <= cutVer)
			{
				error_type1 = destBuf.writeInt32(this.iReserved);
				if (error_type1 == TdrError.ErrorType.TDR_NO_ERROR)
				{
					error_type = error_type1;
				}
				else
				{
					error_type = error_type1;
				}
			}
			else
			{
				error_type = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			return error_type;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType error_type;
			if ((buffer == null || buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf tdrReadBuf = new TdrReadBuf(ref buffer, size);
			error_type = this.unpack(ref tdrReadBuf, cutVer);
			// usedSize is updated from the reader regardless of whether unpacking succeeded.
			usedSize = tdrReadBuf.getUsedSize();
			return error_type;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType error_type;
			TdrError.ErrorType error_type1 = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CSReqQunYingLeave.CURRVERSION < cutVer)
			{
				cutVer = CSReqQunYingLeave.CURRVERSION;
			}
			if (CSReqQunYingLeave.BASEVERSION <= cutVer)
			{
				error_type1 = srcBuf.readInt32(ref this.iReserved);
				if (error_type1 == TdrError.ErrorType.TDR_NO_ERROR)
				{
					error_type = error_type1;
				}
				else
				{
					error_type = error_type1;
				}
			}
			else
			{
				error_type = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			return error_type;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType error_type;
			if ((buffer == null || buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf tdrReadBuf = new TdrReadBuf(ref buffer, size);
			error_type = this.load(ref tdrReadBuf, cutVer);
			usedSize = tdrReadBuf.getUsedSize();
			return error_type;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType error_type;
			// Because srcBuf is passed by ref, disableEndian changes the caller's reader and that
			// change stays after the call; apart from it, load reads exactly what unpack reads.
			srcBuf.disableEndian();
			TdrError.ErrorType error_type1 = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CSReqQunYingLeave.CURRVERSION < cutVer)
			{
				cutVer = CSReqQunYingLeave.CURRVERSION;
			}
			if (CSReqQunYingLeave.BASEVERSION <= cutVer)
			{
				error_type1 = srcBuf.readInt32(ref this.iReserved);
				if (error_type1 == TdrError.ErrorType.TDR_NO_ERROR)
				{
					error_type = error_type1;
				}
				else
				{
					error_type = error_type1;
				}
			}
			else
			{
				error_type = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			return error_type;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrError.ErrorType error_type;
			TdrVisualBuf tdrVisualBuf = new TdrVisualBuf();
			error_type = this.visualize(ref tdrVisualBuf, indent, separator);
			// The text is handed back even if the print step reported an error.
			buffer = tdrVisualBuf.getVisualBuf();
			return error_type;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType error_type;
			TdrError.ErrorType error_type1 = TdrError.ErrorType.TDR_NO_ERROR;
			// Emits iReserved in decimal after the [iReserved] label, using the given indent and
			// separator.
			error_type1 = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReserved]", "{0:d}", new object[] { this.iReserved });
			if (error_type1 == TdrError.ErrorType.TDR_NO_ERROR)
			{
				error_type = error_type1;
			}
			else
			{
				error_type = error_type1;
			}
			return error_type;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			TdrError.ErrorType error_type;
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf tdrReadBuf = new TdrReadBuf(ref buffer, size);
			error_type = this.getSizeInfo(tdrReadBuf, ref sizeInfo);
			return error_type;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and reads nothing from srcBuf, leaving
			// sizeInfo unchanged.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
