/*
 * Serializes a message that holds one reserved byte, bReserve, for the TDR binary protocol. The
 * byte[] overloads of pack, unpack and load check the array, wrap it in a TdrWriteBuf or
 * TdrReadBuf, and call the buffer overloads. Those overloads clamp the version and then write or
 * read that single byte. visualize renders the field as text, and getSizeInfo reports that no size
 * information is set.
 */
using tsf4g_tdr_csharp;
namespace net
{
	public class CSReqFeedOperationBoss : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// The only serialized field; it is written and read as one unsigned byte, and visualize
		/// shows it in hex.
		/// </summary>
		public byte bReserve;
		public CSReqFeedOperationBoss()
		{
		}
		/// <summary>
		/// Both versions are 1, so the clamping in pack, unpack and load always ends at 1, and the
		/// TDR_ERR_CUTVER_TOO_SMALL branch cannot be reached with these values.
		/// </summary>
		public static readonly uint BASEVERSION = 1u;
		public static readonly uint CURRVERSION = 1u;
		public TdrError.ErrorType construct()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType result;
			// Rejects a null or empty array, or a size larger than the array, and returns the
			// error without touching buffer or usedSize.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				result = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
				result = this.pack(ref destBuf, cutVer);
				if (result == TdrError.ErrorType.TDR_NO_ERROR)
				{
					// buffer and usedSize are written back only on success; after an error the
					// caller's values stay as they were.
					buffer = destBuf.getBeginPtr();
					usedSize = destBuf.getUsedSize();
				}
			}
			return result;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or one above CURRVERSION, is clamped to CURRVERSION; for example,
			// both 0 and 5 become 1.
			if (cutVer == 0u || net.CSReqFeedOperationBoss.CURRVERSION < cutVer)
			{
				cutVer = net.CSReqFeedOperationBoss.CURRVERSION;
			}
			if (net.CSReqFeedOperationBoss.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				result = destBuf.writeUInt8(this.bReserve);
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
				result = this.unpack(ref srcBuf, cutVer);
				// usedSize is taken from the read buffer whether or not unpacking succeeded.
				usedSize = srcBuf.getUsedSize();
			}
			return result;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || net.CSReqFeedOperationBoss.CURRVERSION < cutVer)
			{
				cutVer = net.CSReqFeedOperationBoss.CURRVERSION;
			}
			if (net.CSReqFeedOperationBoss.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				result = srcBuf.readUInt8(ref this.bReserve);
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
				result = this.load(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();
			}
			return result;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// load differs from unpack only by this disableEndian call on the read buffer, made
			// before anything is read.
			srcBuf.disableEndian();
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || net.CSReqFeedOperationBoss.CURRVERSION < cutVer)
			{
				cutVer = net.CSReqFeedOperationBoss.CURRVERSION;
			}
			if (net.CSReqFeedOperationBoss.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				result = srcBuf.readUInt8(ref this.bReserve);
			}
			return result;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType result = this.visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();
			return result;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			// The byte is printed as two hex digits, so a value of 7 appears as 0x07.
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "0x{0:x2}", new object[]
			{
				this.bReserve
			});
			return result;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			TdrError.ErrorType result;
			// This overload checks only the array length and then delegates, but the buffer
			// overload always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so no call yields a size.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				result = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				result = this.getSizeInfo(srcBuf, ref sizeInfo);
			}
			return result;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
