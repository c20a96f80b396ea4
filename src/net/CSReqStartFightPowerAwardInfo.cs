/*
 * Carries a single signed 64-bit value, llFightPower, through the TDR binary protocol. The byte[]
 * overloads of pack, unpack and load validate the array and size, wrap it in a TdrWriteBuf or
 * TdrReadBuf, and call the buffer overloads. Those overloads clamp the version and write or read
 * the one field. visualize prints the value in decimal, and getSizeInfo always ends in a not-set
 * error.
 */
using tsf4g_tdr_csharp;
namespace net
{
	public class CSReqStartFightPowerAwardInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// The sole payload field, written by writeInt64 and read by readInt64 as a signed 64-bit
		/// integer.
		/// </summary>
		public long llFightPower;
		public CSReqStartFightPowerAwardInfo()
		{
		}
		/// <summary>
		/// Both versions are 1, so every cutVer becomes 1 after clamping and
		/// TDR_ERR_CUTVER_TOO_SMALL is never returned with these values.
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
			// Rejects a null or empty array, or a size larger than the array; such calls return
			// the error and change no output argument.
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
					// Only a successful pack replaces buffer with the write buffer's start and
					// reports the number of bytes used.
					buffer = destBuf.getBeginPtr();
					usedSize = destBuf.getUsedSize();
				}
			}
			return result;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 means "use the current version"; any value above CURRVERSION is also
			// lowered to it.
			if (cutVer == 0u || net.CSReqStartFightPowerAwardInfo.CURRVERSION < cutVer)
			{
				cutVer = net.CSReqStartFightPowerAwardInfo.CURRVERSION;
			}
			if (net.CSReqStartFightPowerAwardInfo.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				result = destBuf.writeInt64(this.llFightPower);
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
				// The used size is reported whether or not the read succeeded.
				usedSize = srcBuf.getUsedSize();
			}
			return result;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || net.CSReqStartFightPowerAwardInfo.CURRVERSION < cutVer)
			{
				cutVer = net.CSReqStartFightPowerAwardInfo.CURRVERSION;
			}
			if (net.CSReqStartFightPowerAwardInfo.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				result = srcBuf.readInt64(ref this.llFightPower);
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
			// This disableEndian call on the read buffer, made before reading, is the only step
			// that sets load apart from unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || net.CSReqStartFightPowerAwardInfo.CURRVERSION < cutVer)
			{
				cutVer = net.CSReqStartFightPowerAwardInfo.CURRVERSION;
			}
			if (net.CSReqStartFightPowerAwardInfo.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				result = srcBuf.readInt64(ref this.llFightPower);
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
			// The {0:d} format prints a plain decimal integer, so a fight power of 1200 appears as
			// 1200.
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llFightPower]", "{0:d}", new object[]
			{
				this.llFightPower
			});
			return result;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			TdrError.ErrorType result;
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
			// Always fails with TDR_ERR_HAVE_NOT_SET_SIZEINFO, whatever the buffer holds; the
			// byte[] overload reaches this only after its length checks pass.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
