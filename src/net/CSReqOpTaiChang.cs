/*
 * Carries a map id, a one-byte op value and a 64-bit family id between an object and a byte
 * buffer, and renders them as text. The byte-array overloads of pack, unpack and load validate the
 * array and wrap it in a tss buffer, then call the buffer overloads. The buffer overloads clamp
 * cutVer and handle the three fields in one fixed order. load matches unpack except that it calls
 * disableEndian on the read buffer first. visualize prints each field, and getSizeInfo reports
 * that no size info is set.
 */
namespace net
{
	public class CSReqOpTaiChang : tss.IPackable, tss.IUnpackable, tss.tsf4g_csharp_interface
	{
		/// <summary>
		/// Both versions are 1, so a cutVer of 0 or 2 is handled as 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// First on the wire, followed by bOpVal and then ullFamilyGID. All of pack, unpack and
		/// load rely on that order.
		/// </summary>
		public int iMapID;
		public byte bOpVal;
		public ulong ullFamilyGID;
		public CSReqOpTaiChang()
		{
		}
		public tss.TdrError.ErrorType construct()
		{
			return tss.TdrError.ErrorType.TDR_NO_ERROR;
		}
		/// <summary>
		/// Rejects a null or empty array or a size beyond its length. Only a successful pack
		/// replaces buffer and usedSize.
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
			// A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION before it is compared
			// with BASEVERSION.
			if (((cutVer == 0u) || (net.CSReqOpTaiChang.CURRVERSION < cutVer)))
			{
				cutVer = net.CSReqOpTaiChang.CURRVERSION;
			}
			if ((net.CSReqOpTaiChang.BASEVERSION > cutVer))
			{
				return tss.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// These writes set the wire order. If one field is moved here but not in unpack and
			// load, every later field is read from the wrong bytes.
			errorType = destBuf.writeInt32(this.iMapID);
			if ((errorType != tss.TdrError.ErrorType.TDR_NO_ERROR))
			{
				return errorType;
			}
			errorType = destBuf.writeUInt8(this.bOpVal);
			if ((errorType != tss.TdrError.ErrorType.TDR_NO_ERROR))
			{
				return errorType;
			}
			errorType = destBuf.writeUInt64(this.ullFamilyGID);
			if ((errorType != tss.TdrError.ErrorType.TDR_NO_ERROR))
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// usedSize is set from the read buffer even when unpacking fails.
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
		/// <summary>
		/// Reads stop at the first error. Fields read before it keep their new values, and later
		/// ones keep their old values.
		/// </summary>
		public tss.TdrError.ErrorType unpack(ref tss.TdrReadBuf srcBuf, uint cutVer)
		{
			tss.TdrError.ErrorType errorType = tss.TdrError.ErrorType.TDR_NO_ERROR;
			if (((cutVer == 0u) || (net.CSReqOpTaiChang.CURRVERSION < cutVer)))
			{
				cutVer = net.CSReqOpTaiChang.CURRVERSION;
			}
			if ((net.CSReqOpTaiChang.BASEVERSION > cutVer))
			{
				return tss.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			errorType = srcBuf.readInt32(ref this.iMapID);
			if ((errorType != tss.TdrError.ErrorType.TDR_NO_ERROR))
			{
				return errorType;
			}
			errorType = srcBuf.readUInt8(ref this.bOpVal);
			if ((errorType != tss.TdrError.ErrorType.TDR_NO_ERROR))
			{
				return errorType;
			}
			errorType = srcBuf.readUInt64(ref this.ullFamilyGID);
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
			// Called before any field is read; the rest is the same as unpack.
			srcBuf.disableEndian();
			tss.TdrError.ErrorType errorType = tss.TdrError.ErrorType.TDR_NO_ERROR;
			if (((cutVer == 0u) || (net.CSReqOpTaiChang.CURRVERSION < cutVer)))
			{
				cutVer = net.CSReqOpTaiChang.CURRVERSION;
			}
			if ((net.CSReqOpTaiChang.BASEVERSION > cutVer))
			{
				return tss.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			errorType = srcBuf.readInt32(ref this.iMapID);
			if ((errorType != tss.TdrError.ErrorType.TDR_NO_ERROR))
			{
				return errorType;
			}
			errorType = srcBuf.readUInt8(ref this.bOpVal);
			if ((errorType != tss.TdrError.ErrorType.TDR_NO_ERROR))
			{
				return errorType;
			}
			errorType = srcBuf.readUInt64(ref this.ullFamilyGID);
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
			// iMapID and ullFamilyGID print in decimal, while bOpVal prints as 0x plus two hex
			// digits, so 255 shows as 0xff.
			errorType = tss.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMapID]", "{0:d}", new object[]
							{
								this.iMapID
							});
			if ((errorType != tss.TdrError.ErrorType.TDR_NO_ERROR))
			{
				return errorType;
			}
			errorType = tss.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOpVal]", "0x{0:x2}", new object[]
							{
								this.bOpVal
							});
			if ((errorType != tss.TdrError.ErrorType.TDR_NO_ERROR))
			{
				return errorType;
			}
			errorType = tss.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFamilyGID]", "{0:d}", new object[]
							{
								this.ullFamilyGID
							});
			if ((errorType != tss.TdrError.ErrorType.TDR_NO_ERROR))
			{
				return errorType;
			}
			return errorType;
		}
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
		/// <summary>
		/// Always TDR_ERR_HAVE_NOT_SET_SIZEINFO, with sizeInfo left as passed in.
		/// </summary>
		public tss.TdrError.ErrorType getSizeInfo(tss.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return tss.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
