/*
 * Converts a single unsigned 64-bit field, ullRoleID, to and from a byte buffer and a text dump.
 * The byte-array overloads check the buffer and wrap it, then the TdrWriteBuf and TdrReadBuf
 * overloads clamp cutVer and move the one field, so a packed message is 8 bytes. load differs from
 * unpack only by calling disableEndian on the buffer first.
 */
namespace net
{

public class CSReqGetBackFamilyStarEquip : IPackable, IUnpackable, tsf4g_csharp_interface
{
		/// <summary>
		/// Written and read as an unsigned 64-bit value; it is the only field on the wire.
		/// </summary>
		public ulong ullRoleID;

		public CSReqGetBackFamilyStarEquip()
		{
		}
		/// <summary>
		/// With both versions at 1, every cutVer becomes 1 after the clamp and the too-small check
		/// never triggers.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public  TdrError.ErrorType construct()
		{
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// A null or empty array, or a size beyond its length, returns the invalid-parameter error
		/// before anything is written; usedSize is updated only when packing succeeds.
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
			// 0, or any value above CURRVERSION, is replaced by CURRVERSION.
			if ((0 == cutVer) || (CSReqGetBackFamilyStarEquip.CURRVERSION < cutVer))
			{
				cutVer = CSReqGetBackFamilyStarEquip.CURRVERSION;
			}
			if (CSReqGetBackFamilyStarEquip.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = destBuf.writeUInt64(this.ullRoleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}
		/// <summary>
		/// usedSize reports the bytes consumed even when the read failed.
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
			if ((0 == cutVer) || (CSReqGetBackFamilyStarEquip.CURRVERSION < cutVer))
			{
				cutVer = CSReqGetBackFamilyStarEquip.CURRVERSION;
			}
			if (CSReqGetBackFamilyStarEquip.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Reads back the 8 bytes pack wrote; any read error is returned as it is.
			iRet = srcBuf.readUInt64(ref this.ullRoleID);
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
			// Called before the version check, so the endian setting is changed even when load
			// then fails.
			srcBuf.disableEndian();
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CSReqGetBackFamilyStarEquip.CURRVERSION < cutVer))
			{
				cutVer = CSReqGetBackFamilyStarEquip.CURRVERSION;
			}
			if (CSReqGetBackFamilyStarEquip.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt64(ref this.ullRoleID);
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
			// The value is boxed into an object array and printed in decimal with the {0:d} format
			// under the label [ullRoleID].
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", new object[] {this.ullRoleID});
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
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
		/// Always reports that no size information is set; sizeInfo is not written.
		/// </summary>
		public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			return iRet;
		}
}
}
