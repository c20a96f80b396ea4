/*
 * Encodes and decodes a message made of one 32-bit integer, iReserved, using the Tdr buffer types.
 * Each byte-array entry point validates the array, wraps it in a TdrWriteBuf or TdrReadBuf and
 * forwards to the overload of the same name, which clamps cutVer and then moves the single field.
 * pack and unpack are the matching pair, load reads the same field after calling disableEndian on
 * the reader, and visualize renders it as labeled text. iReserved is the only instance state, and
 * every outcome comes back as a TdrError.ErrorType value.
 */
namespace net
{
	public class CSNotifyQunYingLeaveOption : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public CSNotifyQunYingLeaveOption()
		{
		}

		/// <summary>
		/// BASEVERSION and CURRVERSION bound the cutVer values that the encode and decode overloads
		/// act on; both are 1 here.
		/// </summary>
		public static readonly uint BASEVERSION = 1U;

		public static readonly uint CURRVERSION = 1U;

		/// <summary>
		/// The single field of the message, moved as a 32-bit integer by the pack, unpack and load
		/// paths alike.
		/// </summary>
		public int iReserved;

		/// <summary>
		/// Has nothing to set up and returns TDR_NO_ERROR; iReserved keeps whatever value it
		/// already holds.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType error_type = TdrError.ErrorType.TDR_NO_ERROR;
			return error_type;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size past the array's end, is rejected before any writer
			// is built.
			if ((buffer == null || buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrError.ErrorType error_type;
			TdrWriteBuf tdrWriteBuf = new TdrWriteBuf(ref buffer, size);
			error_type = this.pack(ref tdrWriteBuf, cutVer);
			// buffer and usedSize are replaced only on success, so after an error the caller's
			// variables are left as they were.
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
			// A cutVer of 0, or one above CURRVERSION, is clamped to CURRVERSION. Example: cutVer
			// 0 or 7 becomes 1, which passes the BASEVERSION test and writes iReserved.
			if (cutVer == 0 || CSNotifyQunYingLeaveOption.CURRVERSION < cutVer)
			{
				cutVer = CSNotifyQunYingLeaveOption.CURRVERSION;
			}
			if (CSNotifyQunYingLeaveOption.BASEVERSION <= cutVer)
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
			TdrError.ErrorType error_type = TdrError.ErrorType.TDR_NO_ERROR;
			if ((buffer == null || buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf tdrReadBuf = new TdrReadBuf(ref buffer, size);
			error_type = this.unpack(ref tdrReadBuf, cutVer);
			// usedSize is taken from the reader even when the decode failed.
			usedSize = tdrReadBuf.getUsedSize();
			return error_type;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType error_type;
			TdrError.ErrorType error_type1 = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CSNotifyQunYingLeaveOption.CURRVERSION < cutVer)
			{
				cutVer = CSNotifyQunYingLeaveOption.CURRVERSION;
			}
			if (CSNotifyQunYingLeaveOption.BASEVERSION <= cutVer)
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
			if ((buffer == null || buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrError.ErrorType error_type;
			TdrReadBuf tdrReadBuf = new TdrReadBuf(ref buffer, size);
			error_type = this.load(ref tdrReadBuf, cutVer);
			usedSize = tdrReadBuf.getUsedSize();
			return error_type;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType error_type;
			// The reader is passed by ref, so the disableEndian call stays on the caller's reader
			// after load returns; it is the only step that sets load apart from unpack here.
			srcBuf.disableEndian();
			TdrError.ErrorType error_type1 = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CSNotifyQunYingLeaveOption.CURRVERSION < cutVer)
			{
				cutVer = CSNotifyQunYingLeaveOption.CURRVERSION;
			}
			if (CSNotifyQunYingLeaveOption.BASEVERSION <= cutVer)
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
			// The rendered text is copied out even when printing failed.
			buffer = tdrVisualBuf.getVisualBuf();
			return error_type;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType error_type;
			TdrError.ErrorType error_type1 = TdrError.ErrorType.TDR_NO_ERROR;
			// Prints the value in decimal under the label [iReserved]; for example 5 is rendered
			// as 5 after the label.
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
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrError.ErrorType error_type;
			TdrReadBuf tdrReadBuf = new TdrReadBuf(ref buffer, size);
			error_type = this.getSizeInfo(tdrReadBuf, ref sizeInfo);
			return error_type;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, so sizeInfo keeps the
			// value the caller passed in.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
