/*
 * Carries one signed 32-bit rate, iSalaryRate, between an object and a byte buffer, and renders it
 * as decimal text. The byte-array overloads validate the array and size and wrap the array in a
 * tss buffer. They then pass it to the buffer overloads, which clamp cutVer and write or read the
 * single field. load is unpack with a disableEndian call on the read buffer first. getSizeInfo
 * always reports that no size info is set.
 */
namespace net
{
	public class CSReqWithdrawCountrySilver : tss.IPackable, tss.IUnpackable, tss.tsf4g_csharp_interface
	{
		/// <summary>
		/// With BASEVERSION and CURRVERSION both 1, a cutVer of 0 or 9 is treated as 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Sole field, handled as a signed 32-bit value by writeInt32 and readInt32.
		/// </summary>
		public int iSalaryRate;
		public CSReqWithdrawCountrySilver()
		{
		}
		public tss.TdrError.ErrorType construct()
		{
			return tss.TdrError.ErrorType.TDR_NO_ERROR;
		}
		/// <summary>
		/// Validation refuses a null or empty array or a size past its end. buffer and usedSize
		/// change only after a successful pack.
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
			// 0 stands for the current version, and anything above CURRVERSION is capped to it.
			if (((cutVer == 0u) || (net.CSReqWithdrawCountrySilver.CURRVERSION < cutVer)))
			{
				cutVer = net.CSReqWithdrawCountrySilver.CURRVERSION;
			}
			if ((net.CSReqWithdrawCountrySilver.BASEVERSION > cutVer))
			{
				return tss.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			errorType = destBuf.writeInt32(this.iSalaryRate);
			if ((errorType != tss.TdrError.ErrorType.TDR_NO_ERROR))
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Sets usedSize from the read buffer even when the inner unpack returns an error.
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
			if (((cutVer == 0u) || (net.CSReqWithdrawCountrySilver.CURRVERSION < cutVer)))
			{
				cutVer = net.CSReqWithdrawCountrySilver.CURRVERSION;
			}
			if ((net.CSReqWithdrawCountrySilver.BASEVERSION > cutVer))
			{
				return tss.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			errorType = srcBuf.readInt32(ref this.iSalaryRate);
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
			// Runs before the version check and the read, which are otherwise the same as in
			// unpack.
			srcBuf.disableEndian();
			tss.TdrError.ErrorType errorType = tss.TdrError.ErrorType.TDR_NO_ERROR;
			if (((cutVer == 0u) || (net.CSReqWithdrawCountrySilver.CURRVERSION < cutVer)))
			{
				cutVer = net.CSReqWithdrawCountrySilver.CURRVERSION;
			}
			if ((net.CSReqWithdrawCountrySilver.BASEVERSION > cutVer))
			{
				return tss.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			errorType = srcBuf.readInt32(ref this.iSalaryRate);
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
			// Prints iSalaryRate in decimal under the label [iSalaryRate], so 15 shows as 15.
			errorType = tss.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSalaryRate]", "{0:d}", new object[]
							{
								this.iSalaryRate
							});
			if ((errorType != tss.TdrError.ErrorType.TDR_NO_ERROR))
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Past the buffer checks, the result is the overload's TDR_ERR_HAVE_NOT_SET_SIZEINFO, and
		/// sizeInfo is never set.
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
			return tss.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
