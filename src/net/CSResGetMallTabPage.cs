
/*
 * Wraps a single MallPageInfo, stTabPageItemInfo, as a response, and serialises it by delegating
 * to that object's own pack, unpack, load and visualize methods. The byte[] overloads validate the
 * array and set up a reader or writer. The stream overloads resolve the cut version once and pass
 * it on to the nested object, so both levels work at the same version. getSizeInfo reports that no
 * size info is set.
 */
namespace net
{
	public class CSResGetMallTabPage : IPackable, IUnpackable, tsf4g_csharp_interface
	{

		/// <summary>
		/// Minimum cut version accepted after clamping; requests resolving below it return
		/// TDR_ERR_CUTVER_TOO_SMALL.
		/// </summary>
		public static readonly uint BASEVERSION = 1;

		/// <summary>
		/// Current layout version; this is the value handed to the nested MallPageInfo once a
		/// request of 0 or above it is clamped.
		/// </summary>
		public static readonly uint CURRVERSION = 1;

		public MallPageInfo stTabPageItemInfo;

		/// <summary>
		/// Creates the nested object up front, so the stream methods can call into it without first
		/// allocating one.
		/// </summary>
		public CSResGetMallTabPage()
		{
			this.stTabPageItemInfo = new MallPageInfo();
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType eErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			return eErrorType;
		}

		/// <summary>
		/// Checks for a null or empty array and a size larger than it; buffer and usedSize are
		/// copied back only on success.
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
			// Resolves the version before delegating: cutVer 0 or 4 becomes 1, and the nested pack
			// gets that value.
			if (cutVer == 0 || (ulong)CSResGetMallTabPage.CURRVERSION < (ulong)((long)cutVer))
			{
				cutVer = CSResGetMallTabPage.CURRVERSION;
			}
			if ((ulong)cutVer < (ulong)CSResGetMallTabPage.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// All bytes of the response come from the nested object; whatever size it writes is
			// the whole packed size.
			eErrorType = this.stTabPageItemInfo.pack(ref destBuf, cutVer);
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
			// usedSize reflects the bytes read even when the nested unpack failed part way.
			usedSize = tdrReadBuf.getUsedSize();
			return eErrorType;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType eErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || (ulong)CSResGetMallTabPage.CURRVERSION < (ulong)((long)cutVer))
			{
				cutVer = CSResGetMallTabPage.CURRVERSION;
			}
			if ((ulong)cutVer < (ulong)CSResGetMallTabPage.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Reads straight into the existing nested instance, overwriting its fields.
			eErrorType = this.stTabPageItemInfo.unpack(ref srcBuf, cutVer);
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
			// Switches off endian handling on srcBuf before delegating, and then calls the nested
			// load rather than its unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType eErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || (ulong)CSResGetMallTabPage.CURRVERSION < (ulong)((long)cutVer))
			{
				cutVer = CSResGetMallTabPage.CURRVERSION;
			}
			if ((ulong)cutVer < (ulong)CSResGetMallTabPage.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			eErrorType = this.stTabPageItemInfo.load(ref srcBuf, cutVer);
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
			// Prints the bracketed field name as a header line before the nested object's own
			// fields.
			eErrorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTabPageItemInfo]", true);
			if (eErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return eErrorType;
			}
			// A negative indent is passed on unchanged; otherwise the nested fields print one
			// level deeper, so indent 2 becomes 3.
			if (indent < 0)
			{
				eErrorType = this.stTabPageItemInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				eErrorType = this.stTabPageItemInfo.visualize(ref destBuf, indent + 1, separator);
			}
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
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO on every call without writing sizeInfo.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
