/*
 * Carries a request holding one signed byte, bType, and converts it to and from a byte buffer or a
 * text dump. The byte-array overloads validate the array and size, wrap the array in a TdrWriteBuf
 * or TdrReadBuf, and delegate to the wrapper overloads. Those overloads normalize cutVer, then
 * write or read the single byte. load matches unpack except that it calls disableEndian on the
 * reader first.
 */
namespace net
{
	public class CSReqFamilyListInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Both versions are 1, so pack, unpack and load always run at version 1 after
		/// normalization.
		/// </summary>
		public static readonly uint BASEVERSION = 1u;
		public static readonly uint CURRVERSION = 1u;
		public sbyte bType;
		public CSReqFamilyListInfo()
		{
		}
		public TdrError.ErrorType construct()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size larger than the array, returns
			// TDR_ERR_INVALID_BUFFER_PARAMETER without touching buffer or usedSize.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf tdrWriteBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType result = this.pack(ref tdrWriteBuf, cutVer);
			// On failure the caller's buffer reference and usedSize are left as they were.
			if (result == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = tdrWriteBuf.getBeginPtr();
				usedSize = tdrWriteBuf.getUsedSize();
			}
			return result;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or one larger than CURRVERSION, is replaced by CURRVERSION. For
			// example, 0 or 9 both become 1.
			if (cutVer == 0u || CSReqFamilyListInfo.CURRVERSION < cutVer)
			{
				cutVer = CSReqFamilyListInfo.CURRVERSION;
			}
			if (CSReqFamilyListInfo.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			result = destBuf.writeInt8(this.bType);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf tdrReadBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = this.unpack(ref tdrReadBuf, cutVer);
			// usedSize is assigned whether or not the read succeeded.
			usedSize = tdrReadBuf.getUsedSize();
			return result;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CSReqFamilyListInfo.CURRVERSION < cutVer)
			{
				cutVer = CSReqFamilyListInfo.CURRVERSION;
			}
			if (CSReqFamilyListInfo.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			result = srcBuf.readInt8(ref this.bType);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf tdrReadBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = this.load(ref tdrReadBuf, cutVer);
			usedSize = tdrReadBuf.getUsedSize();
			return result;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CSReqFamilyListInfo.CURRVERSION < cutVer)
			{
				cutVer = CSReqFamilyListInfo.CURRVERSION;
			}
			if (CSReqFamilyListInfo.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Reads the same one byte as unpack, so a packed request of one byte can go through
			// either reader.
			result = srcBuf.readInt8(ref this.bType);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			// Each call starts from a new TdrVisualBuf, so the output string contains only this
			// request's text.
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType result = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return result;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			// bType is printed as two hex digits under the label [bType].
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "0x{0:x2}", new object[]
			{
				this.bType
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType sizeInfo2 = this.getSizeInfo(srcBuf, ref sizeInfo);
			return sizeInfo2;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// No size information is available for this request. This overload always returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unassigned.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
