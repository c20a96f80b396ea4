/*
 * Carries one signed 32-bit count, iNum, between an object and a byte buffer, and formats it as
 * decimal text. Each byte-array overload of pack, unpack and load checks the array and size, wraps
 * the array in a tss buffer, and delegates to the matching buffer overload. That overload clamps
 * cutVer and then writes or reads the single field. load differs from unpack only by calling
 * disableEndian on the read buffer before reading. getSizeInfo always reports that no size info is
 * set.
 */
namespace net
{
	public class CSReqDepositCountrySilver : tss.IPackable, tss.IUnpackable, tss.tsf4g_csharp_interface
	{
		/// <summary>
		/// With both versions at 1, any cutVer passed in ends up as 1: 0 and 4 are clamped to it.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// The only field, written by writeInt32 and read by readInt32 as a signed 32-bit value.
		/// </summary>
		public int iNum;
		public CSReqDepositCountrySilver()
		{
		}
		public tss.TdrError.ErrorType construct()
		{
			return tss.TdrError.ErrorType.TDR_NO_ERROR;
		}
		/// <summary>
		/// Refuses a null or empty array, or a size past its end. buffer and usedSize are updated
		/// only when packing succeeds.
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
			// cutVer 0 means the current version, and a newer value is lowered to CURRVERSION
			// before the BASEVERSION check.
			if (((cutVer == 0u) || (net.CSReqDepositCountrySilver.CURRVERSION < cutVer)))
			{
				cutVer = net.CSReqDepositCountrySilver.CURRVERSION;
			}
			if ((net.CSReqDepositCountrySilver.BASEVERSION > cutVer))
			{
				return tss.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			errorType = destBuf.writeInt32(this.iNum);
			if ((errorType != tss.TdrError.ErrorType.TDR_NO_ERROR))
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// usedSize is taken from the read buffer whether or not unpacking succeeded, so a caller
		/// can see how far reading got.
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
			if (((cutVer == 0u) || (net.CSReqDepositCountrySilver.CURRVERSION < cutVer)))
			{
				cutVer = net.CSReqDepositCountrySilver.CURRVERSION;
			}
			if ((net.CSReqDepositCountrySilver.BASEVERSION > cutVer))
			{
				return tss.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			errorType = srcBuf.readInt32(ref this.iNum);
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
			// The only step unpack lacks; the version handling and the read of iNum that follow
			// are the same.
			srcBuf.disableEndian();
			tss.TdrError.ErrorType errorType = tss.TdrError.ErrorType.TDR_NO_ERROR;
			if (((cutVer == 0u) || (net.CSReqDepositCountrySilver.CURRVERSION < cutVer)))
			{
				cutVer = net.CSReqDepositCountrySilver.CURRVERSION;
			}
			if ((net.CSReqDepositCountrySilver.BASEVERSION > cutVer))
			{
				return tss.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			errorType = srcBuf.readInt32(ref this.iNum);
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
			// {0:d} prints iNum in plain decimal, so -5 shows as -5 and 1200 as 1200.
			errorType = tss.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNum]", "{0:d}", new object[]
							{
								this.iNum
							});
			if ((errorType != tss.TdrError.ErrorType.TDR_NO_ERROR))
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// After the buffer checks, this passes on the overload's result, which is always
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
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
