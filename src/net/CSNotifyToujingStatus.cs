/*
 * Carries two single-byte values, bCountryID then bToujingStatus, between an object and a byte
 * buffer, and renders them as text. Each byte-array entry point validates the array and size,
 * wraps the array in a tss read or write buffer, and hands off to the overload that does the field
 * work. pack writes the two fields in order, and unpack and load read them back in that same
 * order. load also calls disableEndian on the read buffer first. visualize prints both fields as
 * hex, and getSizeInfo reports that no size info is set.
 */
namespace net
{
	public class CSNotifyToujingStatus : tss.IPackable, tss.IUnpackable, tss.tsf4g_csharp_interface
	{
		/// <summary>
		/// BASEVERSION and CURRVERSION bound the cutVer that pack, unpack and load accept; with
		/// both at 1, a cutVer of 0 or 3 is treated as 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Sent as one unsigned byte ahead of bToujingStatus, and this order has to be the same in
		/// pack, unpack and load.
		/// </summary>
		public byte bCountryID;
		public byte bToujingStatus;
		public CSNotifyToujingStatus()
		{
		}
		public tss.TdrError.ErrorType construct()
		{
			return tss.TdrError.ErrorType.TDR_NO_ERROR;
		}
		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before wrapping it. On
		/// success buffer is replaced by the write buffer's begin pointer and usedSize is set to
		/// the bytes written; on failure both are left as they were passed in.
		/// </summary>
		public tss.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
			{
				return tss.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tss.TdrWriteBuf destBuf = new tss.TdrWriteBuf(ref buffer, size);
			tss.TdrError.ErrorType errorType = this.pack(ref destBuf, cutVer);
			if (errorType == tss.TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return errorType;
		}
		public tss.TdrError.ErrorType pack(ref tss.TdrWriteBuf destBuf, uint cutVer)
		{
			tss.TdrError.ErrorType errorType = tss.TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or one newer than CURRVERSION, is taken as CURRVERSION, and anything
			// still below BASEVERSION is refused before any byte is written.
			if (((cutVer == 0u) || (net.CSNotifyToujingStatus.CURRVERSION < cutVer)))
			{
				cutVer = net.CSNotifyToujingStatus.CURRVERSION;
			}
			if ((net.CSNotifyToujingStatus.BASEVERSION > cutVer))
			{
				return tss.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The method stops at the first write that fails, and any earlier field stays in
			// destBuf.
			errorType = destBuf.writeUInt8(this.bCountryID);
			if ((errorType != tss.TdrError.ErrorType.TDR_NO_ERROR))
			{
				return errorType;
			}
			errorType = destBuf.writeUInt8(this.bToujingStatus);
			if ((errorType != tss.TdrError.ErrorType.TDR_NO_ERROR))
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Unlike pack, this sets usedSize even when unpacking fails, so it shows how far the read
		/// buffer advanced before the error.
		/// </summary>
		public tss.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
			{
				return tss.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tss.TdrReadBuf srcBuf = new tss.TdrReadBuf(ref buffer, size);
			tss.TdrError.ErrorType errorType = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return errorType;
		}
		public tss.TdrError.ErrorType unpack(ref tss.TdrReadBuf srcBuf, uint cutVer)
		{
			tss.TdrError.ErrorType errorType = tss.TdrError.ErrorType.TDR_NO_ERROR;
			if (((cutVer == 0u) || (net.CSNotifyToujingStatus.CURRVERSION < cutVer)))
			{
				cutVer = net.CSNotifyToujingStatus.CURRVERSION;
			}
			if ((net.CSNotifyToujingStatus.BASEVERSION > cutVer))
			{
				return tss.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Reads in the order pack writes; if the buffer runs out on the second read,
			// bCountryID has already been overwritten.
			errorType = srcBuf.readUInt8(ref this.bCountryID);
			if ((errorType != tss.TdrError.ErrorType.TDR_NO_ERROR))
			{
				return errorType;
			}
			errorType = srcBuf.readUInt8(ref this.bToujingStatus);
			if ((errorType != tss.TdrError.ErrorType.TDR_NO_ERROR))
			{
				return errorType;
			}
			return errorType;
		}
		public tss.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
			{
				return tss.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tss.TdrReadBuf srcBuf = new tss.TdrReadBuf(ref buffer, size);
			tss.TdrError.ErrorType errorType = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return errorType;
		}
		public tss.TdrError.ErrorType load(ref tss.TdrReadBuf srcBuf, uint cutVer)
		{
			// load follows unpack step for step, apart from this call on the read buffer before
			// anything is read.
			srcBuf.disableEndian();
			tss.TdrError.ErrorType errorType = tss.TdrError.ErrorType.TDR_NO_ERROR;
			if (((cutVer == 0u) || (net.CSNotifyToujingStatus.CURRVERSION < cutVer)))
			{
				cutVer = net.CSNotifyToujingStatus.CURRVERSION;
			}
			if ((net.CSNotifyToujingStatus.BASEVERSION > cutVer))
			{
				return tss.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			errorType = srcBuf.readUInt8(ref this.bCountryID);
			if ((errorType != tss.TdrError.ErrorType.TDR_NO_ERROR))
			{
				return errorType;
			}
			errorType = srcBuf.readUInt8(ref this.bToujingStatus);
			if ((errorType != tss.TdrError.ErrorType.TDR_NO_ERROR))
			{
				return errorType;
			}
			return errorType;
		}
		public tss.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tss.TdrVisualBuf destBuf = new tss.TdrVisualBuf();
			tss.TdrError.ErrorType result = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return result;
		}
		public tss.TdrError.ErrorType visualize(ref tss.TdrVisualBuf destBuf, int indent, char separator)
		{
			tss.TdrError.ErrorType errorType = tss.TdrError.ErrorType.TDR_NO_ERROR;
			// Each byte prints as 0x plus two lowercase hex digits, so 10 appears as 0x0a.
			errorType = tss.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "0x{0:x2}", new object[]
							{
								this.bCountryID
							});
			if ((errorType != tss.TdrError.ErrorType.TDR_NO_ERROR))
			{
				return errorType;
			}
			errorType = tss.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bToujingStatus]", "0x{0:x2}", new object[]
							{
								this.bToujingStatus
							});
			if ((errorType != tss.TdrError.ErrorType.TDR_NO_ERROR))
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Once the buffer checks pass, the result is whatever the overload below returns.
		/// </summary>
		public tss.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return tss.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tss.TdrReadBuf srcBuf = new tss.TdrReadBuf(ref buffer, size);
			tss.TdrError.ErrorType sizeInfo2 = this.getSizeInfo(srcBuf, ref sizeInfo);
			return sizeInfo2;
		}
		public tss.TdrError.ErrorType getSizeInfo(tss.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
			return tss.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
