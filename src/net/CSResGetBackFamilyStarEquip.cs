/*
 * Moves a single int32 field, iResult, between an object and a byte buffer, and prints it as text.
 * The byte-array overloads check and wrap the buffer, then hand off to the TdrWriteBuf and
 * TdrReadBuf overloads, which clamp cutVer and read or write the field, giving a 4-byte message.
 * load matches unpack except that it calls disableEndian on the buffer first.
 */
namespace net
{

public class CSResGetBackFamilyStarEquip : IPackable, IUnpackable, tsf4g_csharp_interface
{
		/// <summary>
		/// The only field on the wire, stored as a 4-byte signed integer; any value is accepted.
		/// </summary>
		public int iResult;

		public CSResGetBackFamilyStarEquip()
		{
		}
		/// <summary>
		/// Both equal 1, so cutVer always ends as 1 and the too-small branch is never taken.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public  TdrError.ErrorType construct()
		{
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// Checks the buffer and size first; buffer and usedSize change only on success, so a
		/// failed pack leaves usedSize as it was passed in.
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
			// For example a cutVer of 0 or 3 becomes 1.
			if ((0 == cutVer) || (CSResGetBackFamilyStarEquip.CURRVERSION < cutVer))
			{
				cutVer = CSResGetBackFamilyStarEquip.CURRVERSION;
			}
			if (CSResGetBackFamilyStarEquip.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = destBuf.writeInt32(this.iResult);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}
		/// <summary>
		/// Sets usedSize from the reader whether the read worked or not.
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
			if ((0 == cutVer) || (CSResGetBackFamilyStarEquip.CURRVERSION < cutVer))
			{
				cutVer = CSResGetBackFamilyStarEquip.CURRVERSION;
			}
			if (CSResGetBackFamilyStarEquip.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Reads back the 4 bytes pack wrote; a read failure is returned unchanged.
			iRet = srcBuf.readInt32(ref this.iResult);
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
		public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Changes the buffer's endian setting before any check, so it stays changed if load
			// then fails.
			srcBuf.disableEndian();
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CSResGetBackFamilyStarEquip.CURRVERSION < cutVer))
			{
				cutVer = CSResGetBackFamilyStarEquip.CURRVERSION;
			}
			if (CSResGetBackFamilyStarEquip.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref this.iResult);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}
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
			// Printed in decimal with the {0:d} format under the label [iResult].
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", new object[] {this.iResult});
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Only emptiness and the size bound are checked here before delegating.
			if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			 TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			 // There is no size field, so this always returns the not-set error and leaves
			 // sizeInfo alone.
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			return iRet;
		}
}
}
