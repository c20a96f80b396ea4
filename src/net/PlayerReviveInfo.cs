/*
 * Serialises one UInt8 and six Int32 fields to and from byte buffers. The last two fields exist
 * only from layout version 9. pack, unpack and load clamp cutVer to CURRVERSION, then write or
 * read those two fields only when cutVer is at least 9. When reading an older layout, they are set
 * to 0 instead. load differs from unpack only by disabling endian handling first, and visualize
 * prints all seven fields whatever version they came from.
 */
namespace net
{
	public class PlayerReviveInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{

	/// <summary>
	/// Declared in wire order. iSpecialReviveID is a byte and travels as a single UInt8; the other
	/// fields travel as Int32.
	/// </summary>
	public byte iSpecialReviveID;
	public int iInstanceReviveCnt;
	public int iFreeInstanceCnt;
	public int iPefectReviveCnt;
	public int iFreePefectCnt;
	/// <summary>
	/// These two are in the layout only when cutVer reaches VERSION_iYuanDiMapStaticID and
	/// VERSION_iYuanDiCnt.
	/// </summary>
	public int iYuanDiMapStaticID;
	public int iYuanDiCnt;
		public PlayerReviveInfo()
		{
		}
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// With BASEVERSION 1 and CURRVERSION 9, callers can request layouts 1 through 9. Both
		/// per-field versions are 9, so versions 1 to 8 share the five-field layout and only
		/// version 9 adds the two extra Int32 fields.
		/// </summary>
		public static readonly uint CURRVERSION = 9;
		public static readonly uint VERSION_iYuanDiMapStaticID = 9;
		public static readonly uint VERSION_iYuanDiCnt = 9;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size beyond it. On any failure, buffer and
			// usedSize are left as the caller passed them.
			if (buffer == null ||
				buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			
			TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			if (ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();	
				usedSize = destBuf.getUsedSize();
			}
			
			return ret;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// For example, cutVer 0 or 12 becomes 9 and all seven fields are written. cutVer 8
			// stays 8, and the last two fields are left out.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
				
			ret = destBuf.writeUInt8(this.iSpecialReviveID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(this.iInstanceReviveCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(this.iFreeInstanceCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(this.iPefectReviveCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(this.iFreePefectCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The version guard means a request for layouts 1 to 8 gets only the first five
			// fields, so the output has two fewer Int32 values.
			if(VERSION_iYuanDiMapStaticID <= cutVer)
			{
	
				ret = destBuf.writeInt32(this.iYuanDiMapStaticID);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			// This has its own threshold constant. While both thresholds are 9, the two fields are
			// either both written or both left out.
			if(VERSION_iYuanDiCnt <= cutVer)
			{
	
				ret = destBuf.writeInt32(this.iYuanDiCnt);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			return ret;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			
			// usedSize reflects srcBuf even after a failed unpack.
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			ret = srcBuf.readUInt8(ref this.iSpecialReviveID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iInstanceReviveCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iFreeInstanceCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iPefectReviveCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iFreePefectCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// This mirrors pack. For cutVer 9 the value comes from srcBuf. For cutVer 1 to 8
			// nothing is read and the field is reset to 0, so an earlier value does not survive.
			if(VERSION_iYuanDiMapStaticID <= cutVer)
			{
	
				ret = srcBuf.readInt32(ref this.iYuanDiMapStaticID);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			else{
				this.iYuanDiMapStaticID = 0;
			}
			// Same rule as the field above: it is read only at version 9, otherwise it is set to
			// 0.
			if(VERSION_iYuanDiCnt <= cutVer)
			{
	
				ret = srcBuf.readInt32(ref this.iYuanDiCnt);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			else{
				this.iYuanDiCnt = 0;
			}
			return ret;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();

			return ret;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Endian handling is disabled on srcBuf before reading. Apart from that, load follows
			// the same versioned steps as unpack, including the reset to 0 for older layouts.
			srcBuf.disableEndian();

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			ret = srcBuf.readUInt8(ref this.iSpecialReviveID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iInstanceReviveCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iFreeInstanceCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iPefectReviveCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iFreePefectCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if(VERSION_iYuanDiMapStaticID <= cutVer)
			{
	
				ret = srcBuf.readInt32(ref this.iYuanDiMapStaticID);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			else{
				this.iYuanDiMapStaticID = 0;
			}
			if(VERSION_iYuanDiCnt <= cutVer)
			{
	
				ret = srcBuf.readInt32(ref this.iYuanDiCnt);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			else{
				this.iYuanDiCnt = 0;
			}
			return ret;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			// Returns whatever text was built, even when visualize fails part way.
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// iSpecialReviveID is printed as two-digit hex, and every other field in decimal.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iSpecialReviveID]",
				"0x{0:x2}", this.iSpecialReviveID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iInstanceReviveCnt]",
				"{0:d}", this.iInstanceReviveCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iFreeInstanceCnt]",
				"{0:d}", this.iFreeInstanceCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iPefectReviveCnt]",
				"{0:d}", this.iPefectReviveCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iFreePefectCnt]",
				"{0:d}", this.iFreePefectCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// There is no version check here. After reading a layout older than 9, these two show
			// the 0 that unpack or load stored.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iYuanDiMapStaticID]",
				"{0:d}", this.iYuanDiMapStaticID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iYuanDiCnt]",
				"{0:d}", this.iYuanDiCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Only the array length and size are checked. The overload below always returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is never set.
			if (buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
