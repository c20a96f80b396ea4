/*
 * Carries the four int fields iCurRound, iTotalRound, iCurTaskID and iNextTaskID between an object
 * and a byte buffer, and renders them as text. Each byte-array entry point checks the buffer,
 * wraps it in a TdrWriteBuf or TdrReadBuf and hands off to the overload that does the work. pack,
 * unpack and load all move the fields in one fixed order, so that order must stay the same in all
 * three for the bytes to line up. cutVer is normalised the same way in every serialising method
 * before any field is touched, and getSizeInfo only reports that no size information is defined.
 */
namespace net
{

public class CSNotifyPlantRoundTaskProgress : IPackable, IUnpackable, tsf4g_csharp_interface
{
		/// <summary>
		/// The four fields are written and read in declaration order, each as a 4-byte int32, so a
		/// packed message is 16 bytes.
		/// </summary>
		public int iCurRound;
		public int iTotalRound;
		public int iCurTaskID;
		public int iNextTaskID;

		public CSNotifyPlantRoundTaskProgress()
		{
		}
		/// <summary>
		/// Both versions are 1, so after the clamp in pack, unpack and load cutVer always ends as 1
		/// and the too-small error cannot be returned.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// There is nothing to initialise, so this always reports success.
		/// </summary>
		public  TdrError.ErrorType construct()
		{
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before writing anything.
		/// buffer and usedSize are updated only on success, so a failed pack leaves usedSize as the
		/// caller passed it; a successful one leaves it at 16.
		/// </summary>
		public  TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((null == buffer) || (0 == buffer.GetLength(0))) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			 TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or one newer than CURRVERSION, is treated as CURRVERSION; for example
			// 0 becomes 1 and 7 becomes 1.
			if ((0 == cutVer) || (CSNotifyPlantRoundTaskProgress.CURRVERSION < cutVer))
			{
				cutVer = CSNotifyPlantRoundTaskProgress.CURRVERSION;
			}
			if (CSNotifyPlantRoundTaskProgress.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Each write returns its error at the first failure, leaving the fields before it
			// already in the buffer.
			iRet = destBuf.writeInt32(this.iCurRound);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(this.iTotalRound);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(this.iCurTaskID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(this.iNextTaskID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}
		/// <summary>
		/// Unlike pack, usedSize is set whether or not the read succeeded, so after a failure it
		/// shows how far reading got.
		/// </summary>
		public  TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((null == buffer) || (0 == buffer.GetLength(0))) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CSNotifyPlantRoundTaskProgress.CURRVERSION < cutVer))
			{
				cutVer = CSNotifyPlantRoundTaskProgress.CURRVERSION;
			}
			if (CSNotifyPlantRoundTaskProgress.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Fields are read in the same order pack wrote them, stopping at the first read error.
			iRet = srcBuf.readInt32(ref this.iCurRound);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iTotalRound);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iCurTaskID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iNextTaskID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}
		public  TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((null == buffer) || (0 == buffer.GetLength(0))) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// Reads the same layout as unpack, but first calls disableEndian on the buffer; that call
		/// is the only difference between the two here.
		/// </summary>
		public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CSNotifyPlantRoundTaskProgress.CURRVERSION < cutVer))
			{
				cutVer = CSNotifyPlantRoundTaskProgress.CURRVERSION;
			}
			if (CSNotifyPlantRoundTaskProgress.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref this.iCurRound);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iTotalRound);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iCurTaskID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iNextTaskID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}
		/// <summary>
		/// Builds the text in a fresh TdrVisualBuf and returns it as a string even if printing
		/// stopped part way.
		/// </summary>
		public  TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();
			return iRet;
		}
		public  TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Each field is printed under its bracketed name with the {0:d} decimal format,
			// stopping at the first error.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCurRound]", "{0:d}", new object[] {this.iCurRound});
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotalRound]", "{0:d}", new object[] {this.iTotalRound});
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCurTaskID]", "{0:d}", new object[] {this.iCurTaskID});
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNextTaskID]", "{0:d}", new object[] {this.iNextTaskID});
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		/// <summary>
		/// Checks only that the buffer is non-empty and that size fits within it; the result comes
		/// from the overload below.
		/// </summary>
		public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			 TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, because this
		/// message has no size field.
		/// </summary>
		public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			return iRet;
		}
}
}
