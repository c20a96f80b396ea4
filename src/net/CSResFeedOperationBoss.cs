/*
 * Carries a result code and an unsigned growth percentage through the TDR binary protocol, always
 * in that order. The byte[] overloads of pack, unpack and load validate the array and delegate to
 * the buffer overloads. Those overloads clamp the version, handle iResult before
 * dwBossGrowthPercent, and stop at the first failing step. visualize prints both fields in decimal
 * in the same order, and getSizeInfo never yields a size.
 */
using tsf4g_tdr_csharp;
namespace net
{
	public class CSResFeedOperationBoss : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Written and read first, as a signed 32-bit integer.
		/// </summary>
		public int iResult;
		/// <summary>
		/// Follows iResult as an unsigned 32-bit value; nothing here limits it to a 0 to 100 range.
		/// </summary>
		public uint dwBossGrowthPercent;
		public CSResFeedOperationBoss()
		{
		}
		public static readonly uint BASEVERSION = 1u;
		public static readonly uint CURRVERSION = 1u;
		public TdrError.ErrorType construct()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType result;
			// A null, empty or too-short array is rejected before any TdrWriteBuf is created, and
			// buffer and usedSize are left unchanged.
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
					// buffer and usedSize are updated only when both fields were written.
					buffer = destBuf.getBeginPtr();
					usedSize = destBuf.getUsedSize();
				}
			}
			return result;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION (1), so the too-small
			// check below always passes with these values.
			if (cutVer == 0u || net.CSResFeedOperationBoss.CURRVERSION < cutVer)
			{
				cutVer = net.CSResFeedOperationBoss.CURRVERSION;
			}
			if (net.CSResFeedOperationBoss.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				result = destBuf.writeInt32(this.iResult);
				// The second field is written only if the first succeeded, so the wire order is
				// always iResult then dwBossGrowthPercent, and the result is the first error that
				// occurs.
				if (result == TdrError.ErrorType.TDR_NO_ERROR)
				{
					result = destBuf.writeUInt32(this.dwBossGrowthPercent);
				}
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
				// usedSize is taken from the read buffer even when unpacking failed.
				usedSize = srcBuf.getUsedSize();
			}
			return result;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || net.CSResFeedOperationBoss.CURRVERSION < cutVer)
			{
				cutVer = net.CSResFeedOperationBoss.CURRVERSION;
			}
			if (net.CSResFeedOperationBoss.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				result = srcBuf.readInt32(ref this.iResult);
				// Mirrors the pack order; if reading iResult fails, dwBossGrowthPercent is not
				// read.
				if (result == TdrError.ErrorType.TDR_NO_ERROR)
				{
					result = srcBuf.readUInt32(ref this.dwBossGrowthPercent);
				}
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
			// load runs the same steps as unpack, except that it first calls disableEndian on the
			// read buffer.
			srcBuf.disableEndian();
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || net.CSResFeedOperationBoss.CURRVERSION < cutVer)
			{
				cutVer = net.CSResFeedOperationBoss.CURRVERSION;
			}
			if (net.CSResFeedOperationBoss.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				result = srcBuf.readInt32(ref this.iResult);
				if (result == TdrError.ErrorType.TDR_NO_ERROR)
				{
					result = srcBuf.readUInt32(ref this.dwBossGrowthPercent);
				}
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
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", new object[]
			{
				this.iResult
			});
			// dwBossGrowthPercent is printed only after iResult was printed successfully.
			if (result == TdrError.ErrorType.TDR_NO_ERROR)
			{
				result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBossGrowthPercent]", "{0:d}", new object[]
				{
					this.dwBossGrowthPercent
				});
			}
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
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so neither overload ever fills
			// sizeInfo.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
